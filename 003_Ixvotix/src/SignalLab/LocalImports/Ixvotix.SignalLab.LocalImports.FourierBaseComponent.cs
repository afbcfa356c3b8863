/*
 * Declares the native getters and setters that the FourierBaseComponent Alpha and IgnoreDC
 * properties call once a handle exists. Alpha crosses the boundary as a double and IgnoreDC as a
 * bool.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{

	static class FourierBaseComponent
	{
		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_Alpha",
			SetLastError=true
		)]
		public static extern System.Double SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_Alpha(
			System.IntPtr _Instance
		);

		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_Alpha",
			SetLastError=true
		)]
		public static extern void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_Alpha(
			System.IntPtr _Instance, System.Double _Value
		);

		/// <summary>
		/// With no MarshalAs attribute, the bool return is marshaled by default as a 4-byte Win32
		/// BOOL, where any nonzero value reads as true.
		/// </summary>
		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_IgnoreDC",
			SetLastError=true
		)]
		public static extern bool SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_IgnoreDC(
			System.IntPtr _Instance
		);

		/// <summary>
		/// The bool argument uses the same default 4-byte BOOL marshaling as the getter.
		/// </summary>
		[DllImport
		(
			@"VSSignalLabPkgD16.bpl",
			EntryPoint="SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_IgnoreDC",
			SetLastError=true
		)]
		public static extern void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_IgnoreDC(
			System.IntPtr _Instance, bool _Value
		);
	}

} // namespace Ixvotix.SignalLab.LocalImports
