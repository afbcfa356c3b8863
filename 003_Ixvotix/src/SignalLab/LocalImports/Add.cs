/*
 * P/Invoke entry points that read and write the InputPins list of a native TSLAdd object, which is
 * addressed by the instance handle given as the first argument.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	namespace LocalImports
	{
		class Add
		{
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLAdd_o_TSLAdd_o_GetProperty_o_InputPins", SetLastError = true)]
			public static extern OpenWire.Proxy.PinListOwner SLAdd_o_TSLAdd_o_GetProperty_o_InputPins( System.IntPtr _Instance );
		
			/// <summary>
			/// The setter takes the same kind of instance handle as the getter, and SetLastError
			/// lets the caller read the native error code afterwards.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLAdd_o_TSLAdd_o_SetProperty_o_InputPins", SetLastError = true)]
			public static extern void SLAdd_o_TSLAdd_o_SetProperty_o_InputPins( System.IntPtr _Instance, OpenWire.Proxy.PinListOwner _Value );
		
		}
	}
}
