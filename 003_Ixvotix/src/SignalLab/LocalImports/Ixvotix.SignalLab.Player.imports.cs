/*
 * Declares the native accessors behind the Player wrapper's FileName, Mode, SamplesCount and
 * CurrentSample properties. FileName goes out as an ANSI null-terminated string but comes back as
 * a raw pointer, which the wrapper turns into a managed string. Mode crosses as the PlayerMode
 * enum and the sample counters as 64-bit integers. SamplesCount has a getter only.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.LocalImports
{
	internal partial class Player
	{
		[DllImport(Global.LibBase)]
		public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_FileName(
			IntPtr _Instance,
			[MarshalAs(UnmanagedType.LPStr)] string _Value);

		[DllImport(Global.LibBase)]
		public static extern IntPtr SLPlayer_o_TSLPlayer_o_GetProperty_o_FileName(
			IntPtr _Instance);

		[DllImport(Global.LibBase)]
		public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_Mode(
			IntPtr _Instance,
			Ixvotix.SignalLab.PlayerMode _Value);

		[DllImport(Global.LibBase)]
		public static extern Ixvotix.SignalLab.PlayerMode SLPlayer_o_TSLPlayer_o_GetProperty_o_Mode(
			IntPtr _Instance);

		[DllImport(Global.LibBase)]
		public static extern Int64 SLPlayer_o_TSLPlayer_o_GetProperty_o_SamplesCount(
			IntPtr _Instance);

		[DllImport(Global.LibBase)]
		public static extern void SLPlayer_o_TSLPlayer_o_SetProperty_o_CurrentSample(
			IntPtr _Instance,
			Int64 _Value);

		[DllImport(Global.LibBase)]
		public static extern Int64 SLPlayer_o_TSLPlayer_o_GetProperty_o_CurrentSample(
			IntPtr _Instance);
	}
}
