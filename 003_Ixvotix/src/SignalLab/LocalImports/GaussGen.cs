/*
 * Declares the native entry points that GaussGen's properties call once the component has a
 * handle. Each takes the native instance handle, and the Mean and StdDev values travel as doubles.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;

#pragma warning disable 1591

namespace Ixvotix.SignalLab.LocalImports
{
	internal class GaussGen
	{
		/// <summary>
		/// SetLastError = true makes the runtime capture the thread's last error after each call,
		/// readable through Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern double SLGaussGen_o_TSLGaussGen_o_GetProperty_o_Mean( IntPtr _Instance );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLGaussGen_o_TSLGaussGen_o_SetProperty_o_Mean( IntPtr _Instance, double _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern double SLGaussGen_o_TSLGaussGen_o_GetProperty_o_StdDev( IntPtr _Instance );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLGaussGen_o_TSLGaussGen_o_SetProperty_o_StdDev( IntPtr _Instance, double _Value );

		/// <summary>
		/// Seed crosses as an unsigned 32-bit integer, matching the uint property in the wrapper.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern uint SLGaussGen_o_TSLGaussGen_o_GetProperty_o_Seed( IntPtr _Instance );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLGaussGen_o_TSLGaussGen_o_SetProperty_o_Seed( IntPtr _Instance, uint _Value );
	}
}

#pragma warning restore 1591
