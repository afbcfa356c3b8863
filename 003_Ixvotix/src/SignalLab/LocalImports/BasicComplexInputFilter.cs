/*
 * P/Invoke declarations for getting and setting a native InputPin, which exchange the pin as a raw
 * IntPtr against the native instance handle; both entry points carry the SLComplexToReal prefix.
 */
namespace Ixvotix.SignalLab.LocalImports
{
    class BasicComplexInputFilter
    {
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLComplexToReal_o_TSLBasicComplexInputFilter_o_GetProperty_o_InputPin", SetLastError = true)]
		public static extern System.IntPtr SLComplexToReal_o_TSLBasicComplexInputFilter_o_GetProperty_o_InputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLComplexToReal_o_TSLBasicComplexInputFilter_o_SetProperty_o_InputPin", SetLastError = true)]
		public static extern void SLComplexToReal_o_TSLBasicComplexInputFilter_o_SetProperty_o_InputPin(System.IntPtr _Instance, System.IntPtr _Value);

    }
}
