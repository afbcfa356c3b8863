//DocGen 

using System;
using System.ComponentModel.Design;
using Vcl;
using Ixvotix.BasicLab;
using OpenWire;
using Ixvotix.SignalLab;
using System.Drawing.Design;


namespace Ixvotix
{
namespace SignalLab
{
namespace LocalImports
{
	/// <summary>
	/// Native accessors for the simple filter, each keyed by the native instance handle and saving
	/// the last Win32 error. NumTaps, WindowType and Alpha each have a getter and a setter, while
	/// Taps is only read.
	/// </summary>
	internal class SimpleFilter
	{
		/// <summary>
		/// NumTaps is exchanged as a 32-bit int. No range check happens on the managed side, so any
		/// int value reaches native code as given.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_NumTaps", SetLastError = true)]
		public static extern int SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_NumTaps(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_NumTaps", SetLastError = true)]
		public static extern void SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_NumTaps(System.IntPtr _Instance, int _Value);
		/// <summary>
		/// WindowType crosses the boundary by its underlying value, so the managed enum's member
		/// order has to line up with the native one.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_WindowType", SetLastError = true)]
		public static extern Ixvotix.SignalLab.WindowType SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_WindowType(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_WindowType", SetLastError = true)]
		public static extern void SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_WindowType(System.IntPtr _Instance, Ixvotix.SignalLab.WindowType _Value);
		/// <summary>
		/// Alpha is exchanged as a double in both directions.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_Alpha", SetLastError = true)]
		public static extern double SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_Alpha(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_Alpha", SetLastError = true)]
		public static extern void SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_Alpha(System.IntPtr _Instance, double _Value);
		/// <summary>
		/// Reads a single tap coefficient at a time, selected by Index. Reading every tap therefore
		/// takes one native call per index, and Index is passed to native code without any check
		/// here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_Taps", SetLastError = true)]
		public static extern double SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_Taps(System.IntPtr _Instance, int Index);
	}
}
}
}
