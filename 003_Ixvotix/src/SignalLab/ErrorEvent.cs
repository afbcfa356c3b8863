/*
 * Carries native error callbacks into .NET events. A handler registers a static callback with the
 * native side, and each call is routed back to the handler object and raised with an
 * ErrorEventArgs holding the message.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;

#endregion

#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	public class ErrorEventArgs : System.EventArgs
	{
		public string Message
		{
			get
			{
				return _m_Message;
			}
		}
		
		string _m_Message;

		public ErrorEventArgs( string _a_Message ) 
		{
			_m_Message = _a_Message;
		}
	}

	#region Delphi Bindings
	public abstract class _TSLErrorEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<ErrorEvent>
	{
		protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, [MarshalAs( UnmanagedType.LPWStr )] string P2 );
		CallbackDelegateType m_Delegate;
		
		/// <summary>
		/// P1 is not forwarded; the event gets the owner as sender and the string as Message.
		/// </summary>
		void Dispatch(object P1, string P2)
		{
			mCallBack( mOwner, new ErrorEventArgs( P2 ) );
		}

		private static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, [MarshalAs( UnmanagedType.LPWStr )] string P2 )
		{
			// The instance pointer is a GCHandle to this handler, turned back into the object
			// here.
			var handler = (_TSLErrorEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
			handler.Dispatch( (object)P1, P2 );
		}

		protected override void IntClearDelegate()
		{
			m_Delegate = null;
		}

		protected override void AddReffInt( IntPtr aHandle )
		{
			// Created and registered once, and only for a non-zero native handle; holding it in
			// m_Delegate keeps it reachable while native code may call it.
			if( m_Delegate == null && aHandle != IntPtr.Zero )
			{
				m_Delegate = new CallbackDelegateType( StaticDispatch );
				var xHandle = (IntPtr)GCHandle;
				RegisterDelegate( aHandle, m_Delegate, xHandle );
			}
		}

		protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );

		public _TSLErrorEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}
	}
	#endregion
}

#pragma warning restore 1591
