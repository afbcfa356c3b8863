/*
 * Declares the native exports behind a polar-to-Cartesian component's three pins: a magnitude
 * input, a phase input and an output. Each pin has a getter and a setter that take the native
 * instance handle first and pass the pin itself as a raw IntPtr. SetLastError lets the caller read
 * the native error code afterwards. No property or event other than these pins is declared here.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab.LocalImports
{
   class PolarToCart
   {
	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPolarToCart_o_TSLPolarToCart_o_GetProperty_o_MagnInputPin")]
	  public static extern IntPtr SLPolarToCart_o_TSLPolarToCart_o_GetProperty_o_MagnInputPin(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPolarToCart_o_TSLPolarToCart_o_SetProperty_o_MagnInputPin")]
	  public static extern void SLPolarToCart_o_TSLPolarToCart_o_SetProperty_o_MagnInputPin(IntPtr _Instance, IntPtr _Value);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPolarToCart_o_TSLPolarToCart_o_GetProperty_o_PhaseInputPin")]
	  public static extern IntPtr SLPolarToCart_o_TSLPolarToCart_o_GetProperty_o_PhaseInputPin(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPolarToCart_o_TSLPolarToCart_o_SetProperty_o_PhaseInputPin")]
	  public static extern void SLPolarToCart_o_TSLPolarToCart_o_SetProperty_o_PhaseInputPin(IntPtr _Instance, IntPtr _Value);

	  /// <summary>
	  /// Although this is the output pin, it is exchanged through the same get/set pair and raw
	  /// IntPtr form as the two inputs.
	  /// </summary>
	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPolarToCart_o_TSLPolarToCart_o_GetProperty_o_OutputPin")]
	  public static extern IntPtr SLPolarToCart_o_TSLPolarToCart_o_GetProperty_o_OutputPin(IntPtr _Instance);

	  [DllImport("VSSignalLabPkgD16.bpl", SetLastError=true, EntryPoint="SLPolarToCart_o_TSLPolarToCart_o_SetProperty_o_OutputPin")]
	  public static extern void SLPolarToCart_o_TSLPolarToCart_o_SetProperty_o_OutputPin(IntPtr _Instance, IntPtr _Value);
   }
}
