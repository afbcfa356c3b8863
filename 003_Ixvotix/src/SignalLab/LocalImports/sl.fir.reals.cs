/*
 * Declares the native entry points for a list of doubles: its element count, indexed reads and
 * writes, clearing, appending one value and a begin/end update bracket. Each takes the native
 * instance handle first. Ixvotix.SignalLab.Reals calls these with its own handle, and it buffers
 * Count on the managed side before that handle exists.
 */
using System;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{
  // The imports of TSLReals (missing from the generated files), named as DualReals names its own.
  internal class Reals
  {
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_GetProperty_o_Count", SetLastError = true )]
    public static extern int SLFir_o_TSLReals_o_GetProperty_o_Count( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_SetProperty_o_Count", SetLastError = true )]
    public static extern void SLFir_o_TSLReals_o_SetProperty_o_Count( System.IntPtr _Instance, int _Value );

    /// <summary>
    /// Index is passed straight to native code; no range check is made on this side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_GetProperty_o_Values", SetLastError = true )]
    public static extern double SLFir_o_TSLReals_o_GetProperty_o_Values( System.IntPtr _Instance, int Index );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_SetProperty_o_Values", SetLastError = true )]
    public static extern void SLFir_o_TSLReals_o_SetProperty_o_Values( System.IntPtr _Instance, int Index, double _Value );

    /// <summary>
    /// Clear acts at once on the native object, as the other methods here do; Reals calls it even
    /// while its Count is being buffered.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_Method_o_Clear", SetLastError = true )]
    public static extern void SLFir_o_TSLReals_o_Method_o_Clear( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_Method_o_Add_o_Real", SetLastError = true )]
    public static extern void SLFir_o_TSLReals_o_Method_o_Add_o_Real( System.IntPtr _Instance, double AValue );

    /// <summary>
    /// Reals forwards its BeginUpdate and EndUpdate calls here unchanged, so any pairing the native
    /// list expects is the caller's to keep.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_Method_o_BeginUpdate", SetLastError = true )]
    public static extern void SLFir_o_TSLReals_o_Method_o_BeginUpdate( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLReals_o_Method_o_EndUpdate", SetLastError = true )]
    public static extern void SLFir_o_TSLReals_o_Method_o_EndUpdate( System.IntPtr _Instance );

  }

}
