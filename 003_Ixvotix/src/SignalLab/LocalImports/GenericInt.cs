#pragma warning disable 1591

using System;

namespace Ixvotix.SignalLab.LocalImports
{

internal class GenericInt
{
	/// <summary>
	/// SetLastError records the thread's last error code after the call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericInt_o_TSLGenericInt_o_Method_o_SendData_o_ISLIntegerBuffer", SetLastError = true )]
	public static extern void SLGenericInt_o_TSLGenericInt_o_Method_o_SendData_o_ISLIntegerBuffer( IntPtr _Instance, Ixvotix.Imports.ISLIntegerBuffer OutBuffer );
	internal class __t_VCL_OnProcessData : global::Ixvotix.SignalLab._TSLProcessIntegerNotify_EventHandler_
	{
		/// <summary>
		/// Receives the native instance, the callback and the handler's GC handle; RegisterDelegate
		/// ignores the returned handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericInt_o_TSLGenericInt_o_SetProperty_o_OnProcessData", SetLastError = true )]
		private static extern IntPtr /* HANDLE */ SLGenericInt_o_TSLGenericInt_o_SetProperty_o_OnProcessData( IntPtr /* HANDLE */ _Instance, Ixvotix.SignalLab._TSLProcessIntegerNotify_EventHandler_.CallbackDelegateType CallbackFunc, IntPtr /* HANDLE */ CallbackInstance );

		[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericInt_o_TSLGenericInt_o_ClearProperty_o_OnProcessData", SetLastError = true )]
		private static extern void SLGenericInt_o_TSLGenericInt_o_ClearProperty_o_OnProcessData( IntPtr /* HANDLE */ _Instance );

		public __t_VCL_OnProcessData(System.Object aOwner) : base( aOwner )
		{
		}

		protected override void RegisterDelegate( IntPtr aVCLHandle, Ixvotix.SignalLab._TSLProcessIntegerNotify_EventHandler_.CallbackDelegateType aDelegate, IntPtr aInstance )
		{
		SLGenericInt_o_TSLGenericInt_o_SetProperty_o_OnProcessData( aVCLHandle, aDelegate, aInstance );
		}

		/// <summary>
		/// Detaches the callback from the native instance.
		/// </summary>
		protected override void ClearDelegate( IntPtr aVCLHandle )
		{
		SLGenericInt_o_TSLGenericInt_o_ClearProperty_o_OnProcessData( aVCLHandle );
		}
	}
}
}
