// Stand-in for the OpenWire runtime's pin proxies: each pin of a component is an object that
// knows its owner component (and so the owner's native object) and its pin name.
using System;

namespace OpenWire
{
	public class DisposableBase : IDisposable
	{
		bool m_Disposed;

		public bool IsDisposed
		{
			get { return m_Disposed; }
		}

		public void Dispose()
		{
			if( m_Disposed )
				return;

			m_Disposed = true;
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
		}
	}
}

namespace OpenWire.Proxy
{
	public class Pin : DisposableBase
	{
		readonly Vcl.IPinContainer m_Owner;
		readonly string m_Name;
		bool m_Registered;

		// The proxy of the owner's pin of that name; the pin it replaces (other) is released by
		// the owner.
		public Pin( Vcl.IPinContainer owner, string name, Pin other )
		{
			m_Owner = owner;
			m_Name = name;
		}

		public Vcl.IPinContainer Owner
		{
			get { return m_Owner; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		// The owner's native object.
		public IntPtr OwnerHandle
		{
			get { return m_Owner == null ? IntPtr.Zero : m_Owner.Get_Own_Handle(); }
		}

		// Registered while the owner holds the pin as one of its pins.
		public bool Registered
		{
			get { return m_Registered && !IsDisposed; }
		}

		public static void OWPinRegister( Pin pin )
		{
			if( pin != null )
				pin.m_Registered = true;
		}

		public static void OWPinDeleted( Pin pin )
		{
			if( pin != null )
				pin.m_Registered = false;
		}
	}

	public class SourcePin : Pin
	{
		public SourcePin( Vcl.IPinContainer owner, string name ) : base( owner, name, null )
		{
		}

		public SourcePin( Vcl.IPinContainer owner, string name, SourcePin other ) : base( owner, name, other )
		{
		}

		// From now on, each buffer sent on this pin reaches the sink's component.
		public void Connect( SinkPin sink )
		{
			Vcl.Engine.Engine.Connect( this, sink );
		}

		public void Disconnect( SinkPin sink )
		{
			Vcl.Engine.Engine.Disconnect( this, sink );
		}
	}

	public class SinkPin : Pin
	{
		public SinkPin( Vcl.IPinContainer owner, string name ) : base( owner, name, null )
		{
		}

		public SinkPin( Vcl.IPinContainer owner, string name, SinkPin other ) : base( owner, name, other )
		{
		}
	}

	public class StatePin : Pin
	{
		// A pin set up by a designer (the calibration program's plot zoom) before it has an owner.
		public StatePin() : base( null, null, null )
		{
		}

		public StatePin( Vcl.IPinContainer owner, string name ) : base( owner, name, null )
		{
		}

		public StatePin( Vcl.IPinContainer owner, string name, StatePin other ) : base( owner, name, other )
		{
		}
	}

	// The owner of a list of pins of the same role (the inputs of Add, Multiply ...).
	public class PinListOwner : Pin
	{
		public PinListOwner( Vcl.IVclContainer owner, string name ) : base( owner, name, null )
		{
		}

		public PinListOwner( Vcl.IVclContainer owner, string name, PinListOwner other ) : base( owner, name, other )
		{
		}

		readonly System.Collections.Generic.List<SinkPin> m_Pins = new System.Collections.Generic.List<SinkPin>();

		// The index-th input pin of the list (InputPins[0], InputPins[1], ...).
		public SinkPin this[ int index ]
		{
			get
			{
				while( m_Pins.Count <= index )
					m_Pins.Add( new SinkPin( Owner, Name + "[" + m_Pins.Count + "]" ) );

				return m_Pins[ index ];
			}
		}
	}

	public class PinList
	{
	}
}
