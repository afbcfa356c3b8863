/*
 * Declares the native getter and setter for the Taps property of the native IIR filter; both take
 * the instance handle first, and the Taps value crosses as an IntPtr handle.
 */
using System;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{
  internal class Iir
  {
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLIir_o_GetProperty_o_Taps", SetLastError = true )]
    public static extern System.IntPtr SLIir_o_TSLIir_o_GetProperty_o_Taps( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLIir_o_SetProperty_o_Taps", SetLastError = true )]
    public static extern void SLIir_o_TSLIir_o_SetProperty_o_Taps( System.IntPtr _Instance, System.IntPtr _Value );

  }

}
