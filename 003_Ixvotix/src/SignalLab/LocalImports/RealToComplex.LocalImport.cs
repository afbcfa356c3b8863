/*
 * Declares the native getters and setters for the real input, imaginary input and output pins of
 * the real-to-complex converter in VSSignalLabPkgD16.bpl. Each call takes the native instance
 * pointer as _Instance. Pins are exchanged as raw IntPtr values, so no managed pin object crosses
 * the boundary.
 */
namespace Ixvotix.SignalLab.LocalImports
{
	#pragma warning disable 1591

	#region class RealToComplex

	internal class RealToComplex
	{
		/// <summary>
		/// Getters and setters come in pairs, one pair per pin. The setter sends a pointer for the
		/// named pin of _Instance, and the getter reads one back.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRealToComplex_o_TSLRealToComplex_o_GetProperty_o_RealInputPin", SetLastError=true)]
		public static extern System.IntPtr SLRealToComplex_o_TSLRealToComplex_o_GetProperty_o_RealInputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRealToComplex_o_TSLRealToComplex_o_SetProperty_o_RealInputPin", SetLastError=true)]
		public static extern void SLRealToComplex_o_TSLRealToComplex_o_SetProperty_o_RealInputPin(System.IntPtr _Instance, System.IntPtr _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRealToComplex_o_TSLRealToComplex_o_GetProperty_o_ImagInputPin", SetLastError=true)]
		public static extern System.IntPtr SLRealToComplex_o_TSLRealToComplex_o_GetProperty_o_ImagInputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRealToComplex_o_TSLRealToComplex_o_SetProperty_o_ImagInputPin", SetLastError=true)]
		public static extern void SLRealToComplex_o_TSLRealToComplex_o_SetProperty_o_ImagInputPin(System.IntPtr _Instance, System.IntPtr _Value);
		/// <summary>
		/// The output pin uses the same IntPtr shape as the two inputs, so the pointer type does
		/// not tell a source pin from a sink pin. The caller must pick the right function by name.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRealToComplex_o_TSLRealToComplex_o_GetProperty_o_OutputPin", SetLastError=true)]
		public static extern System.IntPtr SLRealToComplex_o_TSLRealToComplex_o_GetProperty_o_OutputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRealToComplex_o_TSLRealToComplex_o_SetProperty_o_OutputPin", SetLastError=true)]
		public static extern void SLRealToComplex_o_TSLRealToComplex_o_SetProperty_o_OutputPin(System.IntPtr _Instance, System.IntPtr _Value);
	}

	#endregion // class RealToComplex


	#pragma warning restore 1591
}
