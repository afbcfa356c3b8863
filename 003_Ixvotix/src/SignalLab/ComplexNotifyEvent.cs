/*
 * Turns a native callback carrying three doubles into a .NET event. AddReffInt registers
 * StaticDispatch with a GCHandle to this handler, and StaticDispatch later recovers the handler
 * from that handle and calls mCallBack with a new ComplexNotifyEventArgs. No callback can arrive
 * before AddReffInt has run with a non-zero handle.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;

#endregion

#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Values are fixed at construction: args built from (1.5, -0.5, 2.0) report RealValue 1.5,
	/// ImaginaryValue -0.5 and SpectrumValue 2.0.
	/// </summary>
	public class ComplexNotifyEventArgs : System.EventArgs
	{
		public double RealValue
		{
			get
			{
				return _m_RealValue;
			}
		}
		
		public double ImaginaryValue
		{
			get
			{
				return _m_ImaginaryValue;
			}
		}
		
		public double SpectrumValue
		{
			get
			{
				return _m_SpectrumValue;
			}
		}
		
		double _m_RealValue;
		double _m_ImaginaryValue;
		double _m_SpectrumValue;

		public ComplexNotifyEventArgs( double _a_RealValue, double _a_ImaginaryValue, double _a_SpectrumValue ) 
		{
			_m_RealValue = _a_RealValue;
			_m_ImaginaryValue = _a_ImaginaryValue;
			_m_SpectrumValue = _a_SpectrumValue;
		}
	}

	#region Delphi Bindings
	public abstract class _TSLComplexNotifyEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<ComplexNotifyEvent>
	{
		protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, double P2, double P3, double P4 );
		/// <summary>
		/// Holding the delegate in a field keeps it reachable from this handler while it is
		/// registered; null means nothing is registered.
		/// </summary>
		CallbackDelegateType m_Delegate;
		
    void Dispatch(object P1, double P2, double P3, double P4)
    {
      // P1 is not passed on; only P2 to P4 reach the event args.
      mCallBack( mOwner, new ComplexNotifyEventArgs( P2, P3, P4 ) );
    }

		private static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, double P2, double P3, double P4 )
		{
      // __Instance__ is the GCHandle value that AddReffInt passed to RegisterDelegate, so Target
      // is this handler.
      var handler = (_TSLComplexNotifyEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
			handler.Dispatch( (object)P1, P2, P3, P4 );
		}

		protected override void IntClearDelegate()
		{
			m_Delegate = null;
		}

		protected override void AddReffInt( IntPtr aHandle )
		{
      // Registration happens once: a zero handle or an existing delegate makes this a no-op until
      // IntClearDelegate resets the field.
      if( m_Delegate == null && aHandle != IntPtr.Zero )
			{
				m_Delegate = new CallbackDelegateType( StaticDispatch );
				var xHandle = (IntPtr)GCHandle;
				RegisterDelegate( aHandle, m_Delegate, xHandle );
			}
		}

		protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );

    public _TSLComplexNotifyEvent_EventHandler_( object aOwner ) : base( aOwner )
    {
    }
	}
	#endregion
}

#pragma warning restore 1591
