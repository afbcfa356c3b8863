/*
 * Binds the native snapshot object to managed code. A nested handler hooks and unhooks the native
 * snapshot notification, and static functions expose the pins, the buffer size and the call that
 * takes a snapshot. The managed Snapshot component calls these with its own native handle, and the
 * generic base handler decides when RegisterDelegate and ClearDelegate run.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.LocalImports
{
	class Snapshot
	{
		/// <summary>
		/// Supplies only the two native calls that differ per event; reference counting, delegate
		/// lifetime and dispatch stay in the generic base handler.
		/// </summary>
		internal class __t_VCL_SnapshotTaken : _TSLSnapshotEvent_EventHandler_
		{
			/// <summary>
			/// The native side receives the callback pointer plus an opaque instance value, which
			/// it passes back on every call so the static dispatcher can find the managed handler
			/// again.
			/// </summary>
			[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] private static extern IntPtr SLSnapshot_o_TSLSnapshot_o_SetProperty_o_OnSnapshot( IntPtr _Instance, _TSLSnapshotEvent_EventHandler_.CallbackDelegateType CallbackFunc, IntPtr CallbackInstance );
			[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] private static extern void SLSnapshot_o_TSLSnapshot_o_ClearProperty_o_OnSnapshot( IntPtr _Instance );

			public __t_VCL_SnapshotTaken( object aOwner ) : base( aOwner )
			{
			}

			protected override void RegisterDelegate( System.IntPtr aVCLHandle, _TSLSnapshotEvent_EventHandler_.CallbackDelegateType aDelegate, System.IntPtr aInstance )
			{
				SLSnapshot_o_TSLSnapshot_o_SetProperty_o_OnSnapshot( aVCLHandle, aDelegate, aInstance );
			}

			protected override void ClearDelegate( System.IntPtr aVCLHandle )
			{
				SLSnapshot_o_TSLSnapshot_o_ClearProperty_o_OnSnapshot( aVCLHandle );
			}
		}

		/// <summary>
		/// Unlike the other two pins, this one crosses the boundary as a SinkPin object rather than
		/// as a raw pointer.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern OpenWire.Proxy.SinkPin SLSnapshot_o_TSLSnapshot_o_GetProperty_o_SnapshotPin( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSnapshot_o_TSLSnapshot_o_SetProperty_o_SnapshotPin( IntPtr _Instance, OpenWire.Proxy.SinkPin _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern IntPtr SLSnapshot_o_TSLSnapshot_o_GetProperty_o_OutputPin( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSnapshot_o_TSLSnapshot_o_SetProperty_o_OutputPin( IntPtr _Instance, IntPtr _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern IntPtr SLSnapshot_o_TSLSnapshot_o_GetProperty_o_InputPin( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSnapshot_o_TSLSnapshot_o_SetProperty_o_InputPin( IntPtr _Instance, IntPtr _Value );

		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern int SLSnapshot_o_TSLSnapshot_o_GetProperty_o_SnapShotSize( IntPtr _Instance );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSnapshot_o_TSLSnapshot_o_SetProperty_o_SnapShotSize( IntPtr _Instance, int _Value );
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)] public static extern void SLSnapshot_o_TSLSnapshot_o_Method_o_TakeSnapshot( IntPtr _Instance );
	}
}
