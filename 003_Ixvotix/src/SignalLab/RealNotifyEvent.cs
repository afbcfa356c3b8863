/*
 * Carries a native event that reports one double into .NET. Native code calls StaticDispatch with
 * the pointer registered by AddReffInt, and StaticDispatch turns that pointer back into this
 * handler. Dispatch then calls mCallBack with mOwner as sender and the double wrapped in
 * RealNotifyEventArgs.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;

#endregion

#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	public class RealNotifyEventArgs : System.EventArgs
	{
		public double Value
		{
			get
			{
				return _m_Value;
			}
		}
		
		double _m_Value;

		public RealNotifyEventArgs( double _a_Value ) 
		{
			_m_Value = _a_Value;
		}
	}

	#region Delphi Bindings
	public abstract class _TSLRealNotifyEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<RealNotifyEvent>
	{
		protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, double P2 );
		/// <summary>
		/// Holding the delegate here keeps it from being collected while native code holds its
		/// function pointer; a non-null value also marks the callback as registered.
		/// </summary>
		CallbackDelegateType m_Delegate;
		
		void Dispatch(object P1, double P2)
		{
			mCallBack( mOwner, new RealNotifyEventArgs( P2 ) );
		}

		private static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, double P2 )
		{
			var handler = (_TSLRealNotifyEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
			handler.Dispatch( (object)P1, P2 );
		}

		protected override void IntClearDelegate()
		{
			m_Delegate = null;
		}

		/// <summary>
		/// Registers at most once: nothing happens when a delegate is already held or the handle is
		/// zero. After IntClearDelegate nulls the delegate, the next call registers again.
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

		public _TSLRealNotifyEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}
	}
	#endregion
}

#pragma warning restore 1591
