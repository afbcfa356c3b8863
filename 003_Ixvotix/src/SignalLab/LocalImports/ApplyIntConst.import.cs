/*
 * Declares the native getter and setter pairs for ApplyIntConst's Value and ApplyOperation. Each
 * takes the instance handle that the component passes only when it is nonzero.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixvotix.SignalLab.LocalImports
{
	internal class ApplyIntConst
	{
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyIntConst_o_TSLApplyIntConst_o_GetProperty_o_Value", SetLastError = true)]
		public static extern int SLApplyIntConst_o_TSLApplyIntConst_o_GetProperty_o_Value(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyIntConst_o_TSLApplyIntConst_o_SetProperty_o_Value", SetLastError = true)]
		public static extern void SLApplyIntConst_o_TSLApplyIntConst_o_SetProperty_o_Value(IntPtr _Instance, int _Value);
		/// <summary>
		/// ApplyOperation is marshaled as the enum's underlying integer, so the member values must
		/// match on the native side.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyIntConst_o_TSLApplyIntConst_o_GetProperty_o_ApplyOperation", SetLastError = true)]
		public static extern IntApplyOperation SLApplyIntConst_o_TSLApplyIntConst_o_GetProperty_o_ApplyOperation(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLApplyIntConst_o_TSLApplyIntConst_o_SetProperty_o_ApplyOperation", SetLastError = true)]
		public static extern void SLApplyIntConst_o_TSLApplyIntConst_o_SetProperty_o_ApplyOperation(IntPtr _Instance, IntApplyOperation _Value);}
}
