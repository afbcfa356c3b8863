#pragma warning disable 1591

using System;

namespace Ixvotix.SignalLab.LocalImports
{

internal class GenericComplex
{
	/// <summary>
	/// SetLastError records the thread's last error code after each call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericComplex_o_TSLGenericComplex_o_Method_o_SendData_o_ISLComplexBuffer", SetLastError = true )]
	public static extern void SLGenericComplex_o_TSLGenericComplex_o_Method_o_SendData_o_ISLComplexBuffer( IntPtr _Instance, Ixvotix.Imports.ISLComplexBuffer OutBuffer );
	internal class __t_VCL_OnProcessData : global::Ixvotix.SignalLab._TSLProcessComplexNotify_EventHandler_
	{
		/// <summary>
		/// Passes the native handle, the callback delegate and the handler's GC handle;
		/// RegisterDelegate discards the returned handle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericComplex_o_TSLGenericComplex_o_SetProperty_o_OnProcessData", SetLastError = true )]
		private static extern IntPtr /* HANDLE */ SLGenericComplex_o_TSLGenericComplex_o_SetProperty_o_OnProcessData( IntPtr /* HANDLE */ _Instance, Ixvotix.SignalLab._TSLProcessComplexNotify_EventHandler_.CallbackDelegateType CallbackFunc, IntPtr /* HANDLE */ CallbackInstance );

		[global::System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLGenericComplex_o_TSLGenericComplex_o_ClearProperty_o_OnProcessData", SetLastError = true )]
		private static extern void SLGenericComplex_o_TSLGenericComplex_o_ClearProperty_o_OnProcessData( IntPtr /* HANDLE */ _Instance );

		public __t_VCL_OnProcessData(System.Object aOwner) : base( aOwner )
		{
		}

		protected override void RegisterDelegate( IntPtr aVCLHandle, Ixvotix.SignalLab._TSLProcessComplexNotify_EventHandler_.CallbackDelegateType aDelegate, IntPtr aInstance )
		{
		SLGenericComplex_o_TSLGenericComplex_o_SetProperty_o_OnProcessData( aVCLHandle, aDelegate, aInstance );
		}

		/// <summary>
		/// Removes the callback from the given native instance.
		/// </summary>
		protected override void ClearDelegate( IntPtr aVCLHandle )
		{
		SLGenericComplex_o_TSLGenericComplex_o_ClearProperty_o_OnProcessData( aVCLHandle );
		}
	}
}
}
