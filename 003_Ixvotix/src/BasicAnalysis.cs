//DocGen 

using System;
using System.ComponentModel.Design;
using Vcl;
using Ixvotix.BasicLab;
using OpenWire;
using Ixvotix.SignalLab;


namespace Ixvotix
{
namespace SignalLab
{
namespace LocalImports
{
	/// <summary>
	/// Native accessors for the SynchronizeType property. The enum crosses the boundary by its
	/// underlying value, so the member order in SynchronizeType must match what the native side
	/// expects.
	/// </summary>
	internal class BasicAnalysis
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLBasicAnalysis_o_GetProperty_o_SynchronizeType", SetLastError = true)]
		public static extern Ixvotix.SignalLab.SynchronizeType SLBasicAnalysis_o_TSLBasicAnalysis_o_GetProperty_o_SynchronizeType(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLBasicAnalysis_o_SetProperty_o_SynchronizeType", SetLastError = true)]
		public static extern void SLBasicAnalysis_o_TSLBasicAnalysis_o_SetProperty_o_SynchronizeType(System.IntPtr _Instance, Ixvotix.SignalLab.SynchronizeType _Value);
	}
	/// <summary>
	/// The input pin of the typed analysis is exchanged as a raw IntPtr in both directions, with no
	/// wrapping on the managed side.
	/// </summary>
	internal class TypedBasicAnalysis
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLTypedBasicAnalysis_o_GetProperty_o_InputPin", SetLastError = true)]
		public static extern System.IntPtr SLBasicAnalysis_o_TSLTypedBasicAnalysis_o_GetProperty_o_InputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLTypedBasicAnalysis_o_SetProperty_o_InputPin", SetLastError = true)]
		public static extern void SLBasicAnalysis_o_TSLTypedBasicAnalysis_o_SetProperty_o_InputPin(System.IntPtr _Instance, System.IntPtr _Value);
	}
	/// <summary>
	/// The output pin is marshaled as OpenWire.Proxy.SourcePin. The input pin above is marshaled as
	/// a bare IntPtr instead.
	/// </summary>
	internal class BasicRealAnalysis
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLBasicRealAnalysis_o_GetProperty_o_OutputPin", SetLastError = true)]
		public static extern OpenWire.Proxy.SourcePin SLBasicAnalysis_o_TSLBasicRealAnalysis_o_GetProperty_o_OutputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLBasicRealAnalysis_o_SetProperty_o_OutputPin", SetLastError = true)]
		public static extern void SLBasicAnalysis_o_TSLBasicRealAnalysis_o_SetProperty_o_OutputPin(System.IntPtr _Instance, OpenWire.Proxy.SourcePin _Value);
		/// <summary>
		/// Links the OnValueChange event of the native real-analysis object to a managed handler.
		/// It does this by overriding the register and clear hooks of
		/// _TSLRealNotifyEvent_EventHandler_.
		/// </summary>
		internal class __t_VCL_OnValueChange : _TSLRealNotifyEvent_EventHandler_
		{
			/// <summary>
			/// Passes a callback delegate and an instance pointer to native code. The marshaled
			/// function pointer does not keep the delegate reachable by itself, so the delegate
			/// must stay referenced for as long as native code may call it.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLBasicRealAnalysis_o_SetProperty_o_OnValueChange", SetLastError = true)]
			private static extern System.IntPtr SLBasicAnalysis_o_TSLBasicRealAnalysis_o_SetProperty_o_OnValueChange(System.IntPtr _Instance, _TSLRealNotifyEvent_EventHandler_.CallbackDelegateType CallbackFunc, System.IntPtr CallbackInstance);
			/// <summary>
			/// Removes the native OnValueChange binding for the given handle. It takes no callback
			/// argument.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLBasicAnalysis_o_TSLBasicRealAnalysis_o_ClearProperty_o_OnValueChange", SetLastError = true)]
			private static extern void SLBasicAnalysis_o_TSLBasicRealAnalysis_o_ClearProperty_o_OnValueChange(System.IntPtr _Instance);
			/// <summary>
			/// The owner is passed straight to the base handler.
			/// </summary>
			public __t_VCL_OnValueChange(object aOwner) : 
				base(aOwner)
			{
			}
			/// <summary>
			/// Forwards the handle, delegate and instance pointer unchanged to the native setter.
			/// </summary>
			protected override void RegisterDelegate(System.IntPtr aVCLHandle, _TSLRealNotifyEvent_EventHandler_.CallbackDelegateType aDelegate, System.IntPtr aInstance)
			{
				SLBasicAnalysis_o_TSLBasicRealAnalysis_o_SetProperty_o_OnValueChange(aVCLHandle, aDelegate, aInstance);
			}
			/// <summary>
			/// Forwards only the handle to the native clear call.
			/// </summary>
			protected override void ClearDelegate(System.IntPtr aVCLHandle)
			{
				SLBasicAnalysis_o_TSLBasicRealAnalysis_o_ClearProperty_o_OnValueChange(aVCLHandle);
			}
		}
	}
}
}
}
