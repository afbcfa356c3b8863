/*
 * Declares the native entry points that ApplyComplexConst uses to get and set RealValue, ImagValue
 * and ApplyOperation. Each function takes the native instance handle as its first argument. The
 * component only calls them when that handle is nonzero and no temporary storage is attached.
 * SetLastError is set on each, so Marshal.GetLastWin32Error can be read right after a call.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixvotix.SignalLab.LocalImports
{
	internal class ApplyComplexConst
	{
		/// <summary>
		/// Doubles pass by value in both directions, so a get returns the stored number directly
		/// and a set needs no buffer.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_RealValue", SetLastError = true)]
		public static extern double SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_RealValue(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_RealValue", SetLastError = true)]
		public static extern void SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_RealValue(IntPtr _Instance, double _Value);
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_ImagValue", SetLastError = true)]
		public static extern double SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_ImagValue(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_ImagValue", SetLastError = true)]
		public static extern void SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_ImagValue(IntPtr _Instance, double _Value);
		/// <summary>
		/// The enum crosses the boundary as its underlying integer, so both sides must agree on the
		/// numeric value of each member.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_ApplyOperation", SetLastError = true)]
		public static extern ComplexApplyOperation SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_ApplyOperation(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_ApplyOperation", SetLastError = true)]
		public static extern void SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_ApplyOperation(IntPtr _Instance, ComplexApplyOperation _Value);}
}
