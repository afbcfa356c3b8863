#pragma warning disable 1591

using System;

namespace Ixvotix.SignalLab.LocalImports
{

internal class GenericComplexGen
{
	internal class __t_VCL_OnGenerate : global::Ixvotix.SignalLab._TSLComplexBufferGenEvent_EventHandler_
	{
		/// <summary>
		/// The handler's GC handle travels alongside the callback so StaticDispatch can find its
		/// object; the returned handle is unused by RegisterDelegate.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericComplexGen_o_TSLGenericComplexGen_o_SetProperty_o_OnGenerate", SetLastError = true )]
		private static extern IntPtr /* HANDLE */ SLGenericComplexGen_o_TSLGenericComplexGen_o_SetProperty_o_OnGenerate( IntPtr /* HANDLE */ _Instance, Ixvotix.SignalLab._TSLComplexBufferGenEvent_EventHandler_.CallbackDelegateType CallbackFunc, IntPtr /* HANDLE */ CallbackInstance );

		[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericComplexGen_o_TSLGenericComplexGen_o_ClearProperty_o_OnGenerate", SetLastError = true )]
		private static extern void SLGenericComplexGen_o_TSLGenericComplexGen_o_ClearProperty_o_OnGenerate( IntPtr /* HANDLE */ _Instance );

		public __t_VCL_OnGenerate(System.Object aOwner) : base( aOwner )
		{
		}

		protected override void RegisterDelegate( IntPtr aVCLHandle, Ixvotix.SignalLab._TSLComplexBufferGenEvent_EventHandler_.CallbackDelegateType aDelegate, IntPtr aInstance )
		{
		SLGenericComplexGen_o_TSLGenericComplexGen_o_SetProperty_o_OnGenerate( aVCLHandle, aDelegate, aInstance );
		}

		/// <summary>
		/// Called with the component's native handle to remove the callback.
		/// </summary>
		protected override void ClearDelegate( IntPtr aVCLHandle )
		{
		SLGenericComplexGen_o_TSLGenericComplexGen_o_ClearProperty_o_OnGenerate( aVCLHandle );
		}
	}
}
}
