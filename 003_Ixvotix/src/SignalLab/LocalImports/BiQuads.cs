/*
 * Declares the native entry points for a BiQuads coefficient set reached through an instance
 * handle. They read and write its count, read and write single B and A values addressed by two
 * integer indices, clear it, add one section, and call BeginUpdate and EndUpdate.
 */
using System;
using System.Runtime.InteropServices;
using OpenWire;
using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.SignalLab.LocalImports
{
	internal class BiQuads
	{
		/// <summary>
		/// With SetLastError set, a managed caller can read the native error code with
		/// Marshal.GetLastWin32Error right after any of these calls.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern int SLBiQuadIir_o_TSLBiQuads_o_GetProperty_o_Count(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_SetProperty_o_Count(IntPtr _Instance, int _Value);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern double SLBiQuadIir_o_TSLBiQuads_o_GetProperty_o_BValues(IntPtr _Instance, int Index1, int Index2);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_SetProperty_o_BValues(IntPtr _Instance, int Index1, int Index2, double _Value);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern double SLBiQuadIir_o_TSLBiQuads_o_GetProperty_o_AValues(IntPtr _Instance, int Index1, int Index2);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_SetProperty_o_AValues(IntPtr _Instance, int Index1, int Index2, double _Value);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_Method_o_Clear(IntPtr _Instance);
		/// <summary>
		/// The six doubles are passed in B0, B1, B2, A0, A1, A2 order, matching the six Real
		/// arguments named in the export.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_Method_o_Add_o_Real_o_Real_o_Real_o_Real_o_Real_o_Real(IntPtr _Instance, double B0, double B1, double B2, double A0, double A1, double A2);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_Method_o_BeginUpdate(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public static extern void SLBiQuadIir_o_TSLBiQuads_o_Method_o_EndUpdate(IntPtr _Instance);
	}
}
