/*
 * Uses the same binding pattern as RealNotifyEvent for a native event that reports a range.
 * StaticDispatch resolves __Instance__ through GCHandle.FromIntPtr to the handler. Dispatch then
 * forwards P2 and P3 to mCallBack as Min and Max, with mOwner as sender rather than the native P1.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;

#endregion

#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	public class RealRangeNotifyEventArgs : System.EventArgs
	{
		public double Min
		{
			get
			{
				return _m_Min;
			}
		}
		
		public double Max
		{
			get
			{
				return _m_Max;
			}
		}
		
		double _m_Min;
		double _m_Max;

		public RealRangeNotifyEventArgs( double _a_Min, double _a_Max ) 
		{
			_m_Min = _a_Min;
			_m_Max = _a_Max;
		}
	}

	#region Delphi Bindings
	public abstract class _TSLRealRangeNotifyEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<RealRangeNotifyEvent>
	{
		/// <summary>
		/// The parameter list has to match what native code passes: two doubles after the sender
		/// pointer. A mismatch breaks the call on the native side.
		/// </summary>
		protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, double P2, double P3 );
		CallbackDelegateType m_Delegate;
		
		void Dispatch(object P1, double P2, double P3)
		{
			mCallBack( mOwner, new RealRangeNotifyEventArgs( P2, P3 ) );
		}

		private static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, double P2, double P3 )
		{
			var handler = (_TSLRealRangeNotifyEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
			handler.Dispatch( (object)P1, P2, P3 );
		}

		protected override void IntClearDelegate()
		{
			m_Delegate = null;
		}

		/// <summary>
		/// A zero handle or an already held delegate leaves everything as it is, so repeated calls
		/// register only one callback.
		/// </summary>
		protected override void AddReffInt( IntPtr aHandle )
		{
			if( m_Delegate == null && aHandle != IntPtr.Zero )
			{
				m_Delegate = new CallbackDelegateType( StaticDispatch );
				var xHandle = (IntPtr)GCHandle;
				RegisterDelegate( aHandle, m_Delegate, xHandle );
			}
		}

		protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );

		public _TSLRealRangeNotifyEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}
	}
	#endregion
}

#pragma warning restore 1591
