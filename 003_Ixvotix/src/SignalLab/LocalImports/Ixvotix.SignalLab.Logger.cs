/*
 * Declares the native entry points behind the managed Logger. Property getters and setters take
 * the native instance handle, and there is one dispatcher class per event that attaches or
 * detaches a managed callback on the native object. Every declaration uses the platform's default
 * calling convention and asks the runtime to record the last error, which
 * Marshal.GetLastWin32Error can then read. Logger._VCL_InitializeDefaults creates the dispatcher
 * classes. Each of them overrides RegisterDelegate and ClearDelegate to call its own Set or Clear
 * entry point.
 */
using System;

namespace Ixvotix.SignalLab.LocalImports
{
	internal class Logger
	{
		/// <summary>
		/// Every entry point takes the native instance handle as its first argument. This pair
		/// passes the pin as a raw pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_GetProperty_o_InputPin", SetLastError = true )]
		public static extern System.IntPtr SLLogger_o_TSLLogger_o_GetProperty_o_InputPin( System.IntPtr _Instance );

		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_InputPin", SetLastError = true )]
		public static extern void SLLogger_o_TSLLogger_o_SetProperty_o_InputPin( System.IntPtr _Instance, System.IntPtr _Value );

		/// <summary>
		/// Unlike the InputPin pair, this pair marshals the pin as a managed SourcePin object.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_GetProperty_o_ProgressPin", SetLastError = true )]
		public static extern OpenWire.Proxy.SourcePin SLLogger_o_TSLLogger_o_GetProperty_o_ProgressPin( System.IntPtr _Instance );

		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_ProgressPin", SetLastError = true )]
		public static extern void SLLogger_o_TSLLogger_o_SetProperty_o_ProgressPin( System.IntPtr _Instance, OpenWire.Proxy.SourcePin _Value );

		/// <summary>
		/// Returns a pointer to a native string rather than a managed string. Logger passes that
		/// pointer to VCL_GetStringFromInstance_Release to obtain the value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_GetProperty_o_FileName", SetLastError = true )]
		public static extern System.IntPtr SLLogger_o_TSLLogger_o_GetProperty_o_FileName( System.IntPtr _Instance );

		/// <summary>
		/// The string is marshaled as a null-terminated UTF-16 buffer (LPWStr) that is valid only
		/// for the duration of the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_FileName", SetLastError = true )]
		public static extern void SLLogger_o_TSLLogger_o_SetProperty_o_FileName( System.IntPtr _Instance,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string _Value );

		/// <summary>
		/// bool uses the default P/Invoke marshaling, a 4-byte Win32 BOOL, in which any nonzero
		/// value reads as true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_GetProperty_o_Enabled", SetLastError = true )]
		public static extern bool SLLogger_o_TSLLogger_o_GetProperty_o_Enabled( System.IntPtr _Instance );

		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_Enabled", SetLastError = true )]
		public static extern void SLLogger_o_TSLLogger_o_SetProperty_o_Enabled( System.IntPtr _Instance, bool _Value );

		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_GetProperty_o_Ceiling", SetLastError = true )]
		public static extern long SLLogger_o_TSLLogger_o_GetProperty_o_Ceiling( System.IntPtr _Instance );

		/// <summary>
		/// C# long always marshals as a 64-bit signed integer, whatever the process bitness.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_Ceiling", SetLastError = true )]
		public static extern void SLLogger_o_TSLLogger_o_SetProperty_o_Ceiling( System.IntPtr _Instance, long _Value );

		/// <summary>
		/// There is only a getter entry point for Logged, so the count is read-only from managed
		/// code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_GetProperty_o_Logged", SetLastError = true )]
		public static extern long SLLogger_o_TSLLogger_o_GetProperty_o_Logged( System.IntPtr _Instance );

		#pragma warning disable 67

		/// <summary>
		/// Connects the Progress event to the native object. RegisterDelegate installs the callback
		/// delegate and its instance pointer, and ClearDelegate removes them.
		/// </summary>
		internal class __t_VCL_OnProgress : _TSLSignalProgressEvent_EventHandler_
		{
			[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_OnProgress", SetLastError = true )]
			static extern System.IntPtr SLLogger_o_TSLLogger_o_SetProperty_o_OnProgress( System.IntPtr _Instance, CallbackDelegateType CallbackFunc, System.IntPtr CallbackInstance );

			[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_ClearProperty_o_OnProgress", SetLastError = true )]
			static extern void SLLogger_o_TSLLogger_o_ClearProperty_o_OnProgress( System.IntPtr _Instance );

			public __t_VCL_OnProgress( object aOwner ) : base( aOwner ) { }

			/// <summary>
			/// The marshaler does not keep aDelegate alive after this call returns, so a managed
			/// reference to it must be held for as long as native code may invoke it. The pointer
			/// returned by the Set entry point is discarded.
			/// </summary>
			protected override void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance )
			{
				SLLogger_o_TSLLogger_o_SetProperty_o_OnProgress( aVCLHandle, aDelegate, aInstance );
			}

			protected override void ClearDelegate( System.IntPtr aVCLHandle )
			{
				SLLogger_o_TSLLogger_o_ClearProperty_o_OnProgress(aVCLHandle);
			}
		}

		/// <summary>
		/// FileClose derives from the plain notify-event handler type, while Progress and Error
		/// derive from their own signal-specific handler bases.
		/// </summary>
		internal class __t_VCL_OnFileClose : Vcl._TNotifyEvent_EventHandler_
		{
			[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_OnFileClose", SetLastError = true )]
			static extern System.IntPtr SLLogger_o_TSLLogger_o_SetProperty_o_OnFileClose( System.IntPtr _Instance, CallbackDelegateType CallbackFunc, System.IntPtr CallbackInstance );

			[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_ClearProperty_o_OnFileClose", SetLastError = true )]
			static extern void SLLogger_o_TSLLogger_o_ClearProperty_o_OnFileClose( System.IntPtr _Instance );

			public __t_VCL_OnFileClose( object aOwner ) : base( aOwner ) { }

			/// <summary>
			/// Installs the callback on the native object and ignores the pointer that the Set
			/// entry point returns.
			/// </summary>
			protected override void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance )
			{
				SLLogger_o_TSLLogger_o_SetProperty_o_OnFileClose( aVCLHandle, aDelegate, aInstance );
			}

			protected override void ClearDelegate( System.IntPtr aVCLHandle )
			{
				SLLogger_o_TSLLogger_o_ClearProperty_o_OnFileClose(aVCLHandle);
			}
		}

		/// <summary>
		/// Applies the same Set and Clear pairing to the Error event.
		/// </summary>
		internal class __t_VCL_OnError : _TSLErrorEvent_EventHandler_
		{
			[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_SetProperty_o_OnError", SetLastError = true )]
			static extern System.IntPtr SLLogger_o_TSLLogger_o_SetProperty_o_OnError( System.IntPtr _Instance, CallbackDelegateType CallbackFunc, System.IntPtr CallbackInstance );

			[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, EntryPoint = "SLLogger_o_TSLLogger_o_ClearProperty_o_OnError", SetLastError = true )]
			static extern void SLLogger_o_TSLLogger_o_ClearProperty_o_OnError( System.IntPtr _Instance );

			public __t_VCL_OnError( object aOwner ) : base( aOwner ) { }

			protected override void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance )
			{
				SLLogger_o_TSLLogger_o_SetProperty_o_OnError( aVCLHandle, aDelegate, aInstance );
			}

			/// <summary>
			/// Removes the Error callback from the native object identified by aVCLHandle.
			/// </summary>
			protected override void ClearDelegate( System.IntPtr aVCLHandle )
			{
				SLLogger_o_TSLLogger_o_ClearProperty_o_OnError(aVCLHandle);
			}
		}
	}
}
