/*
 * Declares the native functions behind the managed DualReals wrapper, which holds pairs of A and B
 * double values used as IIR taps. Each takes the native instance handle first. Count is read and
 * written as an int, and single A or B values are reached by an index. Clear, Add, BeginUpdate and
 * EndUpdate act on the whole collection.
 */
using System;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{
  internal class DualReals
  {
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_GetProperty_o_Count", SetLastError = true )]
    public static extern int SLIir_o_TSLDualReals_o_GetProperty_o_Count( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_SetProperty_o_Count", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_SetProperty_o_Count( System.IntPtr _Instance, int _Value );

    /// <summary>
    /// Index goes straight to the native side; the managed wrapper does no range check before this
    /// call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_GetProperty_o_BValues", SetLastError = true )]
    public static extern double SLIir_o_TSLDualReals_o_GetProperty_o_BValues( System.IntPtr _Instance, int Index );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_SetProperty_o_BValues", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_SetProperty_o_BValues( System.IntPtr _Instance, int Index, double _Value );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_GetProperty_o_AValues", SetLastError = true )]
    public static extern double SLIir_o_TSLDualReals_o_GetProperty_o_AValues( System.IntPtr _Instance, int Index );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_SetProperty_o_AValues", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_SetProperty_o_AValues( System.IntPtr _Instance, int Index, double _Value );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_Method_o_Clear", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_Method_o_Clear( System.IntPtr _Instance );

    /// <summary>
    /// The parameter order is A then B, the reverse of the order in which the BValues and AValues
    /// accessors are declared, so callers must not swap them.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_Method_o_Add_o_Real_o_Real", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_Method_o_Add_o_Real_o_Real( System.IntPtr _Instance, double AValue, double BValue );

    /// <summary>
    /// The managed wrapper forwards BeginUpdate and EndUpdate one to one, so pairing the two calls
    /// is left to its callers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_Method_o_BeginUpdate", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_Method_o_BeginUpdate( System.IntPtr _Instance );

    [System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLIir_o_TSLDualReals_o_Method_o_EndUpdate", SetLastError = true )]
    public static extern void SLIir_o_TSLDualReals_o_Method_o_EndUpdate( System.IntPtr _Instance );

  }

}
