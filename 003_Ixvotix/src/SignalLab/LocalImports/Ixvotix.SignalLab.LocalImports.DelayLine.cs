/*
 * Declares platform-invoke entry points for getting and setting three properties of a native
 * delay-line instance. Each call takes the instance handle, and pin and DelayValue values cross
 * the boundary as native pointers.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{

	/// <summary>
	/// Holds only static extern methods. Every call needs a valid native instance pointer as
	/// _Instance.
	/// </summary>
	internal class DelayLine
	{
		/// <summary>
		/// SetLastError=true makes the runtime save the native error code after each call, so
		/// Marshal.GetLastWin32Error can read it.
		/// </summary>
		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLDelayLine_o_TSLDelayLine_o_GetProperty_o_OutputPin",
			SetLastError=true
		)]
		public static extern nint SLDelayLine_o_TSLDelayLine_o_GetProperty_o_OutputPin(
			System.IntPtr _Instance
		);

		/// <summary>
		/// The setters pass the new value as a raw IntPtr, so the caller must supply a pointer the
		/// native side accepts.
		/// </summary>
		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLDelayLine_o_TSLDelayLine_o_SetProperty_o_OutputPin",
			SetLastError=true
		)]
		public static extern void SLDelayLine_o_TSLDelayLine_o_SetProperty_o_OutputPin(
			System.IntPtr _Instance, System.IntPtr _Value
		);

		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLDelayLine_o_TSLDelayLine_o_GetProperty_o_InputPin",
			SetLastError=true
		)]
		public static extern nint SLDelayLine_o_TSLDelayLine_o_GetProperty_o_InputPin(
			System.IntPtr _Instance
		);

		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLDelayLine_o_TSLDelayLine_o_SetProperty_o_InputPin",
			SetLastError=true
		)]
		public static extern void SLDelayLine_o_TSLDelayLine_o_SetProperty_o_InputPin(
			System.IntPtr _Instance, System.IntPtr _Value
		);

		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLDelayLine_o_TSLDelayLine_o_GetProperty_o_DelayValue",
			SetLastError=true
		)]
		public static extern nint SLDelayLine_o_TSLDelayLine_o_GetProperty_o_DelayValue(
			System.IntPtr _Instance
		);

		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLDelayLine_o_TSLDelayLine_o_SetProperty_o_DelayValue",
			SetLastError=true
		)]
		public static extern void SLDelayLine_o_TSLDelayLine_o_SetProperty_o_DelayValue(
			System.IntPtr _Instance, System.IntPtr _Value
		);
	}

} // namespace Ixvotix.SignalLab.LocalImports
