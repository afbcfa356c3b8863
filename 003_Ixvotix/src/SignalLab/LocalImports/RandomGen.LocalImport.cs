/*
 * Declares the native getters and setters for the low bound, high bound and seed of the random
 * generator in VSSignalLabPkgD16.bpl. The RandomGen wrapper calls these only when it has a
 * non-zero own handle and no temporary storage, and it passes that handle as _Instance.
 */
namespace Ixvotix.SignalLab.LocalImports
{
	#pragma warning disable 1591

	#region class RandomGen

	internal class RandomGen
	{
		/// <summary>
		/// Low and High cross as double. The wrapper falls back to its defaults of -20000 and 20000
		/// only when there is no native instance to ask.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRandomGen_o_TSLRandomGen_o_GetProperty_o_Low", SetLastError=true)]
		public static extern double SLRandomGen_o_TSLRandomGen_o_GetProperty_o_Low(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRandomGen_o_TSLRandomGen_o_SetProperty_o_Low", SetLastError=true)]
		public static extern void SLRandomGen_o_TSLRandomGen_o_SetProperty_o_Low(System.IntPtr _Instance, double _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRandomGen_o_TSLRandomGen_o_GetProperty_o_High", SetLastError=true)]
		public static extern double SLRandomGen_o_TSLRandomGen_o_GetProperty_o_High(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRandomGen_o_TSLRandomGen_o_SetProperty_o_High", SetLastError=true)]
		public static extern void SLRandomGen_o_TSLRandomGen_o_SetProperty_o_High(System.IntPtr _Instance, double _Value);
		/// <summary>
		/// Seed crosses as an unsigned 32-bit integer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRandomGen_o_TSLRandomGen_o_GetProperty_o_Seed", SetLastError=true)]
		public static extern uint SLRandomGen_o_TSLRandomGen_o_GetProperty_o_Seed(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLRandomGen_o_TSLRandomGen_o_SetProperty_o_Seed", SetLastError=true)]
		public static extern void SLRandomGen_o_TSLRandomGen_o_SetProperty_o_Seed(System.IntPtr _Instance, uint _Value);
	}

	#endregion // class RandomGen


	#pragma warning restore 1591
}
