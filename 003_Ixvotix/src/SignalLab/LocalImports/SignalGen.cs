/*
 * Declares the native entry points through which managed code reads and writes the settings of a
 * signal generator object held in the native package library. Every function takes the native
 * instance pointer as its first argument, and each setting has a paired getter and setter except
 * the current phase, which can only be read. Nothing is checked on the managed side, so the
 * pointer must refer to a live native instance of the matching type.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.LocalImports
{
	class SignalGen
	{
		/// <summary>
		/// SetLastError = true lets a caller read the native error code through
		/// Marshal.GetLastWin32Error after any of these calls; SignalType crosses the boundary as
		/// its underlying integer value.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern SignalType SLSignalGen_o_TSLSignalGen_o_GetProperty_o_SignalType( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSignalGen_o_TSLSignalGen_o_SetProperty_o_SignalType( IntPtr _Instance, SignalType _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern double SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Phase( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Phase( IntPtr _Instance, double _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern double SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Amplitude( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Amplitude( IntPtr _Instance, double _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern double SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Frequency( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Frequency( IntPtr _Instance, double _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern double SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Offset( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Offset( IntPtr _Instance, double _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern double SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Asymmetry( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Asymmetry( IntPtr _Instance, double _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern double SLSignalGen_o_TSLSignalGen_o_GetProperty_o_CurrentPhase( IntPtr _Instance );
	}
}
