/*
 * Declares the native getter and setter pairs for the input and output pins of the integer-to-real
 * converter component; each takes the native instance handle first and moves the pin as an IntPtr
 * handle.
 */
using System;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{
  internal class IntToReal
  {
    /// <summary>
    /// The managed IntToReal component builds its pins through OpenWire.Proxy constructors by
    /// property name rather than through these functions.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIntToReal_o_TSLIntToReal_o_GetProperty_o_InputPin", SetLastError = true )]
    public static extern System.IntPtr SLIntToReal_o_TSLIntToReal_o_GetProperty_o_InputPin( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIntToReal_o_TSLIntToReal_o_SetProperty_o_InputPin", SetLastError = true )]
    public static extern void SLIntToReal_o_TSLIntToReal_o_SetProperty_o_InputPin( System.IntPtr _Instance, System.IntPtr _Value );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIntToReal_o_TSLIntToReal_o_GetProperty_o_OutputPin", SetLastError = true )]
    public static extern System.IntPtr SLIntToReal_o_TSLIntToReal_o_GetProperty_o_OutputPin( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIntToReal_o_TSLIntToReal_o_SetProperty_o_OutputPin", SetLastError = true )]
    public static extern void SLIntToReal_o_TSLIntToReal_o_SetProperty_o_OutputPin( System.IntPtr _Instance, System.IntPtr _Value );

  }

}
