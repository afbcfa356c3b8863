/*
 * Bridges two native event callbacks into managed .NET events: one carries harmonic bin results
 * with a writable flag, the other carries noise statistics. Once a native handle exists, each
 * handler class registers a static callback together with an instance value taken from its
 * GCHandle. When native code calls back, the static method turns that value back into the handler
 * object and forwards the wrapped results to subscribers, with the owner as sender. For the
 * bin-mask event the flag makes a round trip, so a subscriber's choice is written back to the
 * native caller.
 */
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// EnableBinMask starts at the value supplied by native code and may be changed by a handler;
	/// Harmonics is read-only.
	/// </summary>
	public class BinMaskOpportunityEventArgs : System.EventArgs
	{
		HarmonicBinResults _m_Harmonics;
		bool _m_EnableBinMask;
		public HarmonicBinResults Harmonics
		{
			get { return _m_Harmonics; }
		}
		public bool EnableBinMask
		{
			get { return _m_EnableBinMask; }
			set { _m_EnableBinMask = value; }
		}
		public BinMaskOpportunityEventArgs(
			HarmonicBinResults _a_Harmonics
			,bool _a_EnableBinMask
		)
		{
			_m_Harmonics = _a_Harmonics;
			_m_EnableBinMask = _a_EnableBinMask;
		}
	}

	public abstract class _TSLBinMaskOpportunityEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<BinMaskOpportunityEvent>
	{
		/// <summary>
		/// The native callback signature carries the handler instance, the registered GCHandle
		/// value, two pointer-sized values and a by-reference flag.
		/// </summary>
		protected delegate void CallbackDelegateType(nint __Handler__Instance__, nint __Instance__, nint P1, nint P2, ref bool P3);

		CallbackDelegateType m_Delegate;
		/// <summary>
		/// Wraps P3 into the event arguments, invokes the subscribers with mOwner as sender, and
		/// copies EnableBinMask back into P3. For example, if native code passes true and a handler
		/// sets false, the caller sees false.
		/// </summary>
		private void Dispatch(object P1, HarmonicBinResults P2, ref bool P3)
		{
			BinMaskOpportunityEventArgs EventParams = new BinMaskOpportunityEventArgs(P2, P3);
			mCallBack.Invoke(mOwner, EventParams);
			P3 = EventParams.EnableBinMask;
		}

		private static void StaticDispatch(nint __Handler__Instance__, nint __Instance__, nint P1, nint P2, ref bool P3)
		{
			// __Instance__ is the value registered in AddReffInt; GCHandle.FromIntPtr recovers the
			// handler object from it, and P2 is wrapped as HarmonicBinResults before dispatch.
			_TSLBinMaskOpportunityEvent_EventHandler_ these = (_TSLBinMaskOpportunityEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr(__Instance__).Target;
			these.Dispatch(P1, new HarmonicBinResults(P2), ref P3);
		}

		/// <summary>
		/// Dropping the delegate lets the next AddReffInt register a fresh callback.
		/// </summary>
		protected override void IntClearDelegate() { m_Delegate = null; }

		protected abstract void RegisterDelegate(nint aVCLHandle, CallbackDelegateType aDelegate, nint aInstance);

		protected override void AddReffInt(nint aHandle)
		{
			// Registers only when no delegate is held and the handle is nonzero. The field keeps
			// the delegate reachable, so the garbage collector does not reclaim it while native
			// code holds the callback.
			if(m_Delegate == null && aHandle != System.IntPtr.Zero)
			{
				m_Delegate = new CallbackDelegateType(StaticDispatch);
				nint p = (nint)GCHandle;
				RegisterDelegate(aHandle, m_Delegate, p);
			}
		}

		public _TSLBinMaskOpportunityEvent_EventHandler_(object aOwner) : base(aOwner) {}
	}
} // Ixvotix.SignalLab

namespace Ixvotix.SignalLab
{
	public class NoiseStatsNotifyEventArgs : System.EventArgs
	{
		NoiseStatResults _m_Stats;
		public NoiseStatResults Stats
		{
			get { return _m_Stats; }
		}
		public NoiseStatsNotifyEventArgs(
			NoiseStatResults _a_Stats
		)
		{
			_m_Stats = _a_Stats;
		}
	}

	public abstract class _TSLNoiseStatsNotifyEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<NoiseStatsNotifyEvent>
	{
		protected delegate void CallbackDelegateType(nint __Handler__Instance__, nint __Instance__, nint P1, nint P2);

		CallbackDelegateType m_Delegate;
		private void Dispatch(object P1, NoiseStatResults P2)
		{
			mCallBack.Invoke(mOwner, new NoiseStatsNotifyEventArgs(P2));
		}

		/// <summary>
		/// Works the same way as the bin-mask callback but returns nothing: the raw stats pointer
		/// is wrapped as NoiseStatResults and passed to subscribers.
		/// </summary>
		private static void StaticDispatch(nint __Handler__Instance__, nint __Instance__, nint P1, nint P2)
		{
			_TSLNoiseStatsNotifyEvent_EventHandler_ these = (_TSLNoiseStatsNotifyEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr(__Instance__).Target;
			these.Dispatch(P1, new NoiseStatResults(P2));
		}

		protected override void IntClearDelegate() { m_Delegate = null; }

		protected abstract void RegisterDelegate(nint aVCLHandle, CallbackDelegateType aDelegate, nint aInstance);

		protected override void AddReffInt(nint aHandle)
		{
			// Uses the same guard as the bin-mask handler: register once, and never with a zero
			// handle.
			if(m_Delegate == null && aHandle != System.IntPtr.Zero)
			{
				m_Delegate = new CallbackDelegateType(StaticDispatch);
				nint p = (nint)GCHandle;
				RegisterDelegate(aHandle, m_Delegate, p);
			}
		}

		public _TSLNoiseStatsNotifyEvent_EventHandler_(object aOwner) : base(aOwner) {}
	}
} // Ixvotix.SignalLab
