/*
 * Binds a native progress event into .NET. The registered StaticDispatch gets this handler's
 * GCHandle pointer back as __Instance__ and resolves the handler from it. The handler then raises
 * mCallBack with mOwner as sender and the two 64-bit counts as Current and Total.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;

#endregion

#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	public class SignalProgressEventArgs : System.EventArgs
	{
		public long Current
		{
			get
			{
				return _m_Current;
			}
		}
		
		public long Total
		{
			get
			{
				return _m_Total;
			}
		}
		
		long _m_Current;
		long _m_Total;

		public SignalProgressEventArgs( long _a_Current, long _a_Total ) 
		{
			_m_Current = _a_Current;
			_m_Total = _a_Total;
		}
	}

	#region Delphi Bindings
	public abstract class _TSLSignalProgressEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<SignalProgressEvent>
	{
		/// <summary>
		/// The two counts are long, 64 bits wide, so the native signature has to use 64-bit
		/// integers in the same places.
		/// </summary>
		protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, long P2, long P3 );
		CallbackDelegateType m_Delegate;
		
		void Dispatch(object P1, long P2, long P3)
		{
			mCallBack( mOwner, new SignalProgressEventArgs( P2, P3 ) );
		}

		private static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, long P2, long P3 )
		{
			var handler = (_TSLSignalProgressEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
			handler.Dispatch( (object)P1, P2, P3 );
		}

		protected override void IntClearDelegate()
		{
			m_Delegate = null;
		}

		/// <summary>
		/// Registration happens only for a non-zero handle when no delegate is held; m_Delegate
		/// then keeps the delegate reachable for the native side.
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

		public _TSLSignalProgressEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}
	}
	#endregion
}

#pragma warning restore 1591
