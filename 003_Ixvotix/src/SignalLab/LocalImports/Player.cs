/*
 * Declares the native entry points of the signal-lab package that drive a player component. Static
 * P/Invoke methods read and write its pins, file name, mode and sample position, each taking the
 * native instance handle as the first argument. Two nested event-handler classes override the
 * register and clear hooks of their handler bases, so attaching or detaching a managed callback
 * for OnProgress or OnError is forwarded to the matching native set or clear export. Every
 * declaration sets SetLastError, so the runtime saves the native error code after each call for
 * Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab.LocalImports
{
   class Player
   {
	  /// <summary>
	  /// Pins cross the boundary as raw IntPtr values in both directions, with no marshalling or
	  /// type conversion applied by these declarations.
	  /// </summary>
	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_GetProperty_o_OutputPin")]
	  public static extern IntPtr SLPlayer_o_TSLPlayer_o_GetProperty_o_OutputPin(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_OutputPin")]
	  public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_OutputPin(IntPtr _Instance, IntPtr _Value);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_GetProperty_o_ProgressPin")]
	   public static extern IntPtr SLPlayer_o_TSLPlayer_o_GetProperty_o_ProgressPin(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_ProgressPin")]
	   public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_ProgressPin(IntPtr _Instance, IntPtr _Value);

	  /// <summary>
	  /// The getter returns a raw pointer rather than a string, so callers must convert it
	  /// themselves. The setter below, by contrast, marshals the managed string as a
	  /// null-terminated UTF-16 buffer (LPWStr).
	  /// </summary>
	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_GetProperty_o_FileName")]
	  public static extern IntPtr SLPlayer_o_TSLPlayer_o_GetProperty_o_FileName(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_FileName")]
	  public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_FileName(IntPtr _Instance, [MarshalAs(UnmanagedType.LPWStr)] string _Value);

	  /// <summary>
	  /// Mode is marshalled directly as the PlayerMode enum, so that enum's underlying type and
	  /// values must match what the native export expects on both get and set.
	  /// </summary>
	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_GetProperty_o_Mode")]
		public static extern PlayerMode SLPlayer_o_TSLPlayer_o_GetProperty_o_Mode(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_Mode")]
		public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_Mode(IntPtr _Instance, PlayerMode _Value);

	  /// <summary>
	  /// Sample counts and positions are 64-bit. SamplesCount has only a getter here, whereas
	  /// CurrentSample below can also be written.
	  /// </summary>
	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_GetProperty_o_SamplesCount")]
	  public static extern Int64 SLPlayer_o_TSLPlayer_o_GetProperty_o_SamplesCount(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_GetProperty_o_CurrentSample")]
	  public static extern Int64 SLPlayer_o_TSLPlayer_o_GetProperty_o_CurrentSample(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_CurrentSample")]
	  public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_CurrentSample(IntPtr _Instance, Int64 _Value);

	  /// <summary>
	  /// Binds the OnProgress event to native code. Each override passes its arguments unchanged to
	  /// the matching export: the handle, delegate and instance pointer on register, and only the
	  /// handle on clear.
	  /// </summary>
	  internal class __t_VCL_OnProgress : _TSLSignalProgressEvent_EventHandler_
	  {
			 [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_OnProgress")]
			private static extern global::System.IntPtr SLPlayer_o_TSLPlayer_o_SetProperty_o_OnProgress(global::System.IntPtr _Instance, global::Ixvotix.SignalLab._TSLSignalProgressEvent_EventHandler_.CallbackDelegateType CallbackFunc, global::System.IntPtr CallbackInstance);

			 [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_ClearProperty_o_OnProgress")]
			private static extern void SLPlayer_o_TSLPlayer_o_ClearProperty_o_OnProgress(global::System.IntPtr _Instance);
		  public __t_VCL_OnProgress(object aOwner) : base(aOwner)
		  {
		  }

		  protected override void RegisterDelegate(global::System.IntPtr aVCLHandle, global::Ixvotix.SignalLab._TSLSignalProgressEvent_EventHandler_.CallbackDelegateType aDelegate, global::System.IntPtr aInstance)
		  {
			SLPlayer_o_TSLPlayer_o_SetProperty_o_OnProgress(aVCLHandle, aDelegate, aInstance);
		  }

		  protected override void ClearDelegate(global::System.IntPtr aVCLHandle)
		  {
			SLPlayer_o_TSLPlayer_o_ClearProperty_o_OnProgress(aVCLHandle);
		  }
	  }
	  /// <summary>
	  /// Follows the same pattern as the progress handler, but for OnError, using the error-event
	  /// delegate type and the OnError set and clear exports.
	  /// </summary>
	  internal class __t_VCL_OnError : _TSLErrorEvent_EventHandler_
	  {
		 [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_SetProperty_o_OnError")]
		private static extern global::System.IntPtr SLPlayer_o_TSLPlayer_o_SetProperty_o_OnError(global::System.IntPtr _Instance, global::Ixvotix.SignalLab._TSLErrorEvent_EventHandler_.CallbackDelegateType CallbackFunc, global::System.IntPtr CallbackInstance);

		 [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPlayer_o_TSLPlayer_o_ClearProperty_o_OnError")]
		private static extern void SLPlayer_o_TSLPlayer_o_ClearProperty_o_OnError(global::System.IntPtr _Instance);
		  public __t_VCL_OnError(object aOwner) : base(aOwner)
		  {
		  }

		  protected override void RegisterDelegate(global::System.IntPtr aVCLHandle, global::Ixvotix.SignalLab._TSLErrorEvent_EventHandler_.CallbackDelegateType aDelegate, global::System.IntPtr aInstance)
		  {
			SLPlayer_o_TSLPlayer_o_SetProperty_o_OnError(aVCLHandle, aDelegate, aInstance);
		  }

		  protected override void ClearDelegate(global::System.IntPtr aVCLHandle)
		  {
			SLPlayer_o_TSLPlayer_o_ClearProperty_o_OnError(aVCLHandle);
		  }
	  }
   }
}
