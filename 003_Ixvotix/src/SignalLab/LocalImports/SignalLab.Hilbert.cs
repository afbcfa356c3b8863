/*
 * Declares native entry points that read and write the properties of the Hilbert component in the
 * native signal-processing package: its input pin, output pin, shifted output pin and buffer size.
 * Every function takes the native instance handle as its first argument. Getters return the value,
 * and setters receive it as the last argument. With SetLastError set, the interop layer saves the
 * thread's last Win32 error after each call, so a caller can read it through
 * Marshal.GetLastWin32Error.
 */
using System;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{
  internal class Hilbert
  {
    /// <summary>
    /// Pin properties cross the boundary as pointer-sized IntPtr handles, not as managed objects.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_GetProperty_o_InputPin", SetLastError = true )]
    public static extern System.IntPtr SLHilbert_o_TSLHilbert_o_GetProperty_o_InputPin( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_SetProperty_o_InputPin", SetLastError = true )]
    public static extern void SLHilbert_o_TSLHilbert_o_SetProperty_o_InputPin( System.IntPtr _Instance, System.IntPtr _Value );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_GetProperty_o_OutputPin", SetLastError = true )]
    public static extern System.IntPtr SLHilbert_o_TSLHilbert_o_GetProperty_o_OutputPin( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_SetProperty_o_OutputPin", SetLastError = true )]
    public static extern void SLHilbert_o_TSLHilbert_o_SetProperty_o_OutputPin( System.IntPtr _Instance, System.IntPtr _Value );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_GetProperty_o_ShiftedOutputPin", SetLastError = true )]
    public static extern System.IntPtr SLHilbert_o_TSLHilbert_o_GetProperty_o_ShiftedOutputPin( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_SetProperty_o_ShiftedOutputPin", SetLastError = true )]
    public static extern void SLHilbert_o_TSLHilbert_o_SetProperty_o_ShiftedOutputPin( System.IntPtr _Instance, System.IntPtr _Value );

    /// <summary>
    /// BufferSize is a plain int passed by value in both directions, unlike the pin properties.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_GetProperty_o_BufferSize", SetLastError = true )]
    public static extern int SLHilbert_o_TSLHilbert_o_GetProperty_o_BufferSize( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLHilbert_o_TSLHilbert_o_SetProperty_o_BufferSize", SetLastError = true )]
    public static extern void SLHilbert_o_TSLHilbert_o_SetProperty_o_BufferSize( System.IntPtr _Instance, int _Value );

  }

}
