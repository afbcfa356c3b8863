/*
 * Declares native getters and setters for the OutputPin and ProgressPin properties of a native
 * player instance. Each call takes the instance handle first and resolves against the library
 * named by Global.LibBase.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.LocalImports
{
	internal partial class Player
	{
		[DllImport(Global.LibBase)]
		public static extern IntPtr SLPlayer_o_TSLPlayer_o_GetProperty_o_OutputPin(
			IntPtr _Instance);

		[DllImport(Global.LibBase)]
		public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_OutputPin(
			IntPtr _Instance,
			IntPtr _Value);

		[DllImport(Global.LibBase)]
		public static extern IntPtr SLPlayer_o_TSLPlayer_o_GetProperty_o_ProgressPin(
			IntPtr _Instance);

		[DllImport(Global.LibBase)]
		public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_ProgressPin(
			IntPtr _Instance,
			IntPtr _Value);
	}
}
