/*
 * P/Invoke entry points that get and set the InputPins list of a native TSLAddComplex object,
 * which is addressed through its instance handle.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	namespace LocalImports
	{
		class AddComplex
		{
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLAddComplex_o_TSLAddComplex_o_GetProperty_o_InputPins", SetLastError = true)]
			public static extern OpenWire.Proxy.PinListOwner SLAddComplex_o_TSLAddComplex_o_GetProperty_o_InputPins( System.IntPtr _Instance );
		
			/// <summary>
			/// The setter passes the pin list owner straight through to the native side, and
			/// SetLastError keeps the native error code readable after the call.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLAddComplex_o_TSLAddComplex_o_SetProperty_o_InputPins", SetLastError = true)]
			public static extern void SLAddComplex_o_TSLAddComplex_o_SetProperty_o_InputPins( System.IntPtr _Instance, OpenWire.Proxy.PinListOwner _Value );
		
		}
	}
}
