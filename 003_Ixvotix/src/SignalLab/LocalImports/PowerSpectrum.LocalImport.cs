/*
 * Declares the native entry points that read and write the settings of a power-spectrum component
 * in the VSSignalLabPkgD16.bpl package. Each function takes the native instance pointer as its
 * first argument. Getters return the current value and setters take the new one, so a caller must
 * hold a live native instance before calling any of them. Pins cross the boundary as raw IntPtr
 * values, and the two flags as bool.
 */
namespace Ixvotix.SignalLab.LocalImports
{
	#pragma warning disable 1591

	#region class PowerSpectrum

	/// <summary>
	/// Holds only static extern declarations. SetLastError=true on each one lets a caller read the
	/// native error code through Marshal.GetLastWin32Error right after the call.
	/// </summary>
	internal class PowerSpectrum
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_OutputPin", SetLastError=true)]
		public static extern System.IntPtr SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_OutputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_OutputPin", SetLastError=true)]
		public static extern void SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_OutputPin(System.IntPtr _Instance, System.IntPtr _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_InputPin", SetLastError=true)]
		public static extern System.IntPtr SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_InputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_InputPin", SetLastError=true)]
		public static extern void SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_InputPin(System.IntPtr _Instance, System.IntPtr _Value);
		/// <summary>
		/// With no MarshalAs attribute, the bool result and argument use the default
		/// platform-invoke marshaling for bool, which is a four-byte Win32 BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_ProcessHalf", SetLastError=true)]
		public static extern bool SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_ProcessHalf(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_ProcessHalf", SetLastError=true)]
		public static extern void SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_ProcessHalf(System.IntPtr _Instance, bool _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_Magnitude", SetLastError=true)]
		public static extern bool SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_Magnitude(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_Magnitude", SetLastError=true)]
		public static extern void SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_Magnitude(System.IntPtr _Instance, bool _Value);
	}

	#endregion // class PowerSpectrum


	#pragma warning restore 1591
}
