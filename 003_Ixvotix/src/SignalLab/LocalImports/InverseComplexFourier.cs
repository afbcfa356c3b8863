/*
 * Declares native getter and setter entry points for the inverse FFT component's output pin,
 * passing the pin as a raw pointer together with the instance handle.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;

#pragma warning disable 1591

namespace Ixvotix.SignalLab.LocalImports
{
	internal class InverseComplexFourier
	{
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern IntPtr SLFourier_o_TSLInverseComplexFourier_o_GetProperty_o_OutputPin( IntPtr _Instance );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLFourier_o_TSLInverseComplexFourier_o_SetProperty_o_OutputPin( IntPtr _Instance, IntPtr _Value );
	}
}

#pragma warning restore 1591
