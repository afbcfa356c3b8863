/*
 * Defines the argument type and the generic handler for a native trigger notification. AddReffInt
 * registers StaticDispatch once a nonzero handle exists, native code hands back the GCHandle
 * value, and Dispatch raises the managed delegates with the owning component as sender.
 */
using System;
using OpenWire;
using Ixvotix.Imports;
using Vcl;
using OpenWire.Proxy;

namespace Ixvotix.SignalLab
{
	public class TriggerEventArgs : System.EventArgs
	{
		SnippetTriggerData _m_ATriggerData;
		public SnippetTriggerData TriggerData { get { return _m_ATriggerData; } }

		public TriggerEventArgs( SnippetTriggerData _a_ATriggerData )
		{
			_m_ATriggerData = _a_ATriggerData;
		}
	}

	public abstract class _TSLTriggerEvent_EventHandler_ : _VCLBasicEventHandler_<TriggerEvent>
	{
		protected delegate void CallbackDelegateType( System.IntPtr __Handler__Instance__, System.IntPtr __Instance__, System.IntPtr P1, System.IntPtr P2 );
		CallbackDelegateType m_Delegate = null;

		protected abstract void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance );

		public _TSLTriggerEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}

		void Dispatch( Object P1, SnippetTriggerData P2 )
		{
			mCallBack( mOwner , new TriggerEventArgs( P2 ) );
		}

		/// <summary>
		/// The second native argument is a raw pointer, wrapped in a new SnippetTriggerData for
		/// each notification before it reaches subscribers.
		/// </summary>
		static void StaticDispatch( System.IntPtr __Handler__Instance__, System.IntPtr __Instance__, System.IntPtr P1, System.IntPtr P2 )
		{
			((_TSLTriggerEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr ( __Instance__ ).Target ).Dispatch ( (System.Object)P1, new SnippetTriggerData( P2 ) );
		}

		override protected void IntClearDelegate(  )
		{
			m_Delegate = null;
		}

		override protected void AddReffInt( System.IntPtr aHandle )
		{
			// Keeping m_Delegate referenced stops the garbage collector from freeing the callback
			// that native code still holds.
			if ( m_Delegate == null )
				if( aHandle != System.IntPtr.Zero )
				{
					m_Delegate = new CallbackDelegateType( StaticDispatch );
					System.IntPtr __Instance__ = (System.IntPtr)(GCHandle);
					RegisterDelegate( aHandle, m_Delegate, __Instance__ );
				}
		}
	}
}
