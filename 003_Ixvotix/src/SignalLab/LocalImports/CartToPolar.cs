/*
 * Declares the native getters and setters for the magnitude and phase output pins of a native
 * TSLCartToPolar instance, with each pin passed as a raw handle.
 */
using System;
using System.Runtime.InteropServices;
using OpenWire;
using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.SignalLab.LocalImports
{
	internal class CartToPolar
	{
		/// <summary>
		/// Each import keeps the native last-error code for Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern IntPtr SLCartToPolar_o_TSLCartToPolar_o_GetProperty_o_MagnOutputPin(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLCartToPolar_o_TSLCartToPolar_o_SetProperty_o_MagnOutputPin(IntPtr _Instance, IntPtr _Value);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern IntPtr SLCartToPolar_o_TSLCartToPolar_o_GetProperty_o_PhaseOutputPin(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLCartToPolar_o_TSLCartToPolar_o_SetProperty_o_PhaseOutputPin(IntPtr _Instance, IntPtr _Value);
	}
}
