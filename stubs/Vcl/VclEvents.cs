// Stand-in for the Vcl runtime's event plumbing: the dispatcher that registers one native
// callback for an event while it has handlers, and the plain notify event's dispatcher.
using System;
using System.Runtime.InteropServices;

namespace Vcl
{
	public class BasicDisposable : IDisposable
	{
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
		}
	}

	public class VCLBasicDisposable : BasicDisposable
	{
		GCHandle m_GCHandle;

		// The handle that the native package keeps as the callback's instance.
		public GCHandle GCHandle
		{
			get
			{
				if( !m_GCHandle.IsAllocated )
					m_GCHandle = GCHandle.Alloc( this );

				return m_GCHandle;
			}
		}

		protected void FreeGCHandle()
		{
			if( m_GCHandle.IsAllocated )
				m_GCHandle.Free();
		}

		protected override void Dispose( bool disposing )
		{
			FreeGCHandle();
			base.Dispose( disposing );
		}
	}

	public class VCLBasicEventHandler : VCLBasicDisposable
	{
		public object mOwner;

		public VCLBasicEventHandler( object aOwner )
		{
			mOwner = aOwner;
		}
	}

	public abstract class _VCLBasicEventHandler_<T> : VCLBasicEventHandler where T : class
	{
		protected T mCallBack;

		protected _VCLBasicEventHandler_( object aOwner ) : base( aOwner )
		{
		}

		// A handler was added: the callback is registered once, with the first one.
		public void AddReff( IntPtr aHandle, T aValue )
		{
			mCallBack = aValue;
			if( aValue != null )
				AddReffInt( aHandle );
		}

		// A handler was removed: the callback is cleared with the last one.
		public void RemoveReff( IntPtr aHandle, T aValue )
		{
			mCallBack = aValue;
			if( aValue == null )
				ClearReff( aHandle );
		}

		// The native object now exists: register the callback if there are handlers.
		public void CheckReff( IntPtr aHandle, T aValue )
		{
			mCallBack = aValue;
			if( aValue != null )
				AddReffInt( aHandle );
		}

		public void ClearReff( IntPtr aHandle )
		{
			if( aHandle != IntPtr.Zero )
				ClearDelegate( aHandle );

			IntClearDelegate();
			FreeGCHandle();
		}

		protected abstract void AddReffInt( IntPtr aHandle );
		protected abstract void IntClearDelegate();
		protected abstract void ClearDelegate( IntPtr aVCLHandle );
	}

	public abstract class _TNotifyEvent_EventHandler_ : _VCLBasicEventHandler_<EventHandler>
	{
		protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1 );
		CallbackDelegateType m_Delegate;

		void Dispatch( object P1 )
		{
			mCallBack( mOwner, EventArgs.Empty );
		}

		static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1 )
		{
			( (_TNotifyEvent_EventHandler_)GCHandle.FromIntPtr( __Instance__ ).Target ).Dispatch( P1 );
		}

		protected override void IntClearDelegate()
		{
			m_Delegate = null;
		}

		protected override void AddReffInt( IntPtr aHandle )
		{
			if( m_Delegate == null && aHandle != IntPtr.Zero )
			{
				m_Delegate = new CallbackDelegateType( StaticDispatch );
				RegisterDelegate( aHandle, m_Delegate, (IntPtr)GCHandle );
			}
		}

		protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );

		public _TNotifyEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}
	}
}
