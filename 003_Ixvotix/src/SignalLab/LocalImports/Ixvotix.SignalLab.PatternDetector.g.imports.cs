/*
 * Declares the native entry points that read and write the RejectedOutputPin and Patterns
 * properties of a native pattern detector instance. Each one takes the instance handle first and
 * passes values as IntPtr. SetLastError = true makes the runtime save the OS error code after each
 * call, where Marshal.GetLastWin32Error can read it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.LocalImports
{
	internal partial class PatternDetector
	{
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern IntPtr SLPatternDetector_o_TSLPatternDetector_o_GetProperty_o_RejectedOutputPin(
			IntPtr _Instance);

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLPatternDetector_o_TSLPatternDetector_o_SetProperty_o_RejectedOutputPin(
			IntPtr _Instance,
			IntPtr _Value);

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern IntPtr SLPatternDetector_o_TSLPatternDetector_o_GetProperty_o_Patterns(
			IntPtr _Instance);

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLPatternDetector_o_TSLPatternDetector_o_SetProperty_o_Patterns(
			IntPtr _Instance,
			IntPtr _Value);
	}
}
