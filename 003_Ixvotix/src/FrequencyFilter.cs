//DocGen 

using System;
using System.ComponentModel.Design;
using Vcl;
using Ixvotix.BasicLab;
using OpenWire;
using Ixvotix.SignalLab;


namespace Ixvotix
{
namespace SignalLab
{
namespace LocalImports
{
	/// <summary>
	/// Native getter and setter for the filter's Frequency property, passed as a double. Both calls
	/// take the native instance handle first and save the last Win32 error.
	/// </summary>
	internal class FrequencyFilter
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLFrequencyFilter_o_TSLFrequencyFilter_o_GetProperty_o_Frequency", SetLastError = true)]
		public static extern double SLFrequencyFilter_o_TSLFrequencyFilter_o_GetProperty_o_Frequency(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLFrequencyFilter_o_TSLFrequencyFilter_o_SetProperty_o_Frequency", SetLastError = true)]
		public static extern void SLFrequencyFilter_o_TSLFrequencyFilter_o_SetProperty_o_Frequency(System.IntPtr _Instance, double _Value);
	}
}
}
}
