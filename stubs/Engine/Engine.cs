// Stand-in for the work of the native signal package (see README.md): the engine that moves
// buffers from source pins to sink pins and runs each component's processing, keyed by the
// component's native class name. Sending is synchronous: a buffer sent on a source pin is
// processed at once by each connected sink's component, on the sender's thread.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Ixvotix.Imports;
using OpenWire.Proxy;

namespace Vcl.Engine
{
	// Names the native classes (TSLRMSMeter, ...) whose work a Processor does.
	[AttributeUsage( AttributeTargets.Class )]
	public sealed class ProcessesAttribute : Attribute
	{
		public readonly string[] ClassNames;

		public ProcessesAttribute( params string[] classNames )
		{
			ClassNames = classNames;
		}
	}

	public static class Engine
	{
		struct PinKey
		{
			public IPinContainer Owner;
			public string Name;

			public PinKey( Pin pin ) : this( pin.Owner, pin.Name )
			{
			}

			public PinKey( IPinContainer owner, string name )
			{
				Owner = owner;
				Name = name;
			}
		}

		static readonly object s_Lock = new object();
		static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
		static readonly Dictionary<IPinContainer, Processor> s_Processors = new Dictionary<IPinContainer, Processor>();
		static readonly Dictionary<PinKey, List<PinKey>> s_Links = new Dictionary<PinKey, List<PinKey>>();
		static readonly SLHost.MethodHook s_Hook = OnMethod;

		static Engine()
		{
			foreach( Type type in typeof( Engine ).Assembly.GetTypes() )
			{
				var attr = (ProcessesAttribute)Attribute.GetCustomAttribute( type, typeof( ProcessesAttribute ) );
				if( attr != null )
					foreach( string name in attr.ClassNames )
						s_Types[ name ] = type;
			}

			SLHost.SLHost_SetMethodHook( s_Hook );
		}

		// The component's native object exists: its processor is made, and started.
		internal static void Created( VclComponent component )
		{
			Type type;
			Processor processor;
			lock( s_Lock )
			{
				if( s_Processors.ContainsKey( component ) || !s_Types.TryGetValue( component.Get_Name(), out type ) )
					return;

				processor = (Processor)Activator.CreateInstance( type );
				processor.Component = component;
				s_Processors[ component ] = processor;
			}

			processor.Start();
		}

		// The component is released: its processor stops and its pins lose their links.
		internal static void Destroyed( VclComponent component )
		{
			Processor processor;
			lock( s_Lock )
			{
				if( s_Processors.TryGetValue( component, out processor ) )
					s_Processors.Remove( component );

				var gone = new List<PinKey>();
				foreach( KeyValuePair<PinKey, List<PinKey>> link in s_Links )
				{
					link.Value.RemoveAll( sink => sink.Owner == component );
					if( link.Key.Owner == component )
						gone.Add( link.Key );
				}

				foreach( PinKey key in gone )
					s_Links.Remove( key );
			}

			if( processor != null )
			{
				processor.Stop();
				processor.Retire();
			}
		}

		internal static void Connect( SourcePin source, SinkPin sink )
		{
			lock( s_Lock )
			{
				List<PinKey> sinks;
				if( !s_Links.TryGetValue( new PinKey( source ), out sinks ) )
					s_Links[ new PinKey( source ) ] = sinks = new List<PinKey>();

				if( !sinks.Contains( new PinKey( sink ) ) )
					sinks.Add( new PinKey( sink ) );
			}
		}

		internal static void Disconnect( SourcePin source, SinkPin sink )
		{
			lock( s_Lock )
			{
				List<PinKey> sinks;
				if( s_Links.TryGetValue( new PinKey( source ), out sinks ) )
					sinks.Remove( new PinKey( sink ) );
			}
		}

		// The Stop/Start command sent on the owner's source pin: each component downstream of it gets
		// a fresh processor in place of its own, which stops.
		internal static void Restart( IPinContainer owner, string pin )
		{
			var restarted = new List<KeyValuePair<Processor, Processor>>();
			lock( s_Lock )
			{
				var seen = new HashSet<IPinContainer> { owner };
				var pending = new Queue<PinKey>();
				pending.Enqueue( new PinKey( owner, pin ) );
				while( pending.Count > 0 )
				{
					List<PinKey> sinks;
					if( !s_Links.TryGetValue( pending.Dequeue(), out sinks ) )
						continue;

					foreach( PinKey sink in sinks )
					{
						Processor old;
						if( !seen.Add( sink.Owner ) || !s_Processors.TryGetValue( sink.Owner, out old ) )
							continue;

						var fresh = (Processor)Activator.CreateInstance( old.GetType(), true );
						fresh.Component = old.Component;
						s_Processors[ sink.Owner ] = fresh;
						restarted.Add( new KeyValuePair<Processor, Processor>( old, fresh ) );
						foreach( PinKey source in s_Links.Keys )
							if( source.Owner == sink.Owner )
								pending.Enqueue( source );
					}
				}
			}

			foreach( KeyValuePair<Processor, Processor> r in restarted )
			{
				r.Key.Stop();
				r.Key.Retire();
				r.Value.Start();
			}
		}

		// The names of the component's sink pins that a source is connected to.
		internal static List<string> ConnectedInputs( IPinContainer owner )
		{
			var names = new List<string>();
			lock( s_Lock )
				foreach( List<PinKey> sinks in s_Links.Values )
					foreach( PinKey sink in sinks )
						if( sink.Owner == owner && !names.Contains( sink.Name ) )
							names.Add( sink.Name );

			return names;
		}

		// Hands the buffer to the component of each sink connected to the owner's source pin.
		internal static void Send( IPinContainer owner, string pin, SLBuffer buffer )
		{
			var targets = new List<KeyValuePair<Processor, string>>();
			lock( s_Lock )
			{
				List<PinKey> sinks;
				if( !s_Links.TryGetValue( new PinKey( owner, pin ), out sinks ) )
					return;

				foreach( PinKey sink in sinks )
				{
					Processor processor;
					if( s_Processors.TryGetValue( sink.Owner, out processor ) )
						targets.Add( new KeyValuePair<Processor, string>( processor, sink.Name ) );
				}
			}

			foreach( KeyValuePair<Processor, string> target in targets )
				lock( target.Key )
					if( !target.Key.Retired )
						target.Key.Process( target.Value, buffer );
		}

		static Processor Find( IntPtr handle )
		{
			lock( s_Lock )
				foreach( Processor processor in s_Processors.Values )
					if( processor.Handle == handle )
						return processor;

			return null;
		}

		// A method of a native object that its processor carries out (TakeSnapshot, SendData).
		static void OnMethod( IntPtr obj, string method, IntPtr arg )
		{
			Processor processor = Find( obj );
			if( processor != null )
				lock( processor )
					if( !processor.Retired )
						processor.Method( method, arg );
		}
	}

	// The work of one component: what it does with each buffer that reaches one of its input pins.
	// It reads the component's current properties from the native store, sends its results out of
	// its output pins and raises its events through the registered callbacks.
	public abstract class Processor
	{
		public VclComponent Component { get; internal set; }

		// Set once the component is released (or the processor replaced): a buffer still on its way
		// is no longer processed. Taken under the processor's lock, so work in progress ends first.
		internal bool Retired { get; private set; }

		internal void Retire()
		{
			lock( this )
				Retired = true;
		}

		public IntPtr Handle
		{
			get { return Component.Get_Own_Handle(); }
		}

		protected internal virtual void Start()
		{
		}

		protected internal virtual void Stop()
		{
		}

		protected internal virtual void Process( string pin, SLBuffer buffer )
		{
		}

		protected internal virtual void Method( string method, IntPtr arg )
		{
		}

		protected double Double( string prop )
		{
			return SLHost.SLHost_GetDouble( Handle, prop );
		}

		protected long Int( string prop )
		{
			return SLHost.SLHost_GetInt( Handle, prop );
		}

		protected bool Bool( string prop )
		{
			return Int( prop ) != 0;
		}

		protected string String( string prop )
		{
			return SLHost.GetString( Handle, prop );
		}

		// The native object of a sub-object property (Trigger, BiQuads, Taps, ...).
		protected IntPtr Sub( string prop )
		{
			return (IntPtr)Int( prop );
		}

		protected void Set( string prop, double value )
		{
			SLHost.SLHost_SetDouble( Handle, prop, value );
		}

		protected void Set( string prop, long value )
		{
			SLHost.SLHost_SetInt( Handle, prop, value );
		}

		protected List<string> ConnectedInputs()
		{
			return Engine.ConnectedInputs( Component );
		}

		protected void Send( string pin, SLBuffer buffer )
		{
			Engine.Send( Component, pin, buffer );
		}

		// Calls the event's registered callback with (sender, args...); ref and out arguments come
		// back in args. False when no handler is registered.
		protected bool Raise( string eventName, params object[] args )
		{
			IntPtr callback, instance;
			if( SLHost.SLHost_GetEvent( Handle, eventName, out callback, out instance ) == 0 )
				return false;

			var all = new object[ args.Length + 3 ];
			all[ 0 ] = IntPtr.Zero;
			all[ 1 ] = instance;
			all[ 2 ] = Handle;
			Array.Copy( args, 0, all, 3, args.Length );
			try
			{
				// Mono hands back the delegate that was registered, whatever type is asked for.
				Marshal.GetDelegateForFunctionPointer( callback, typeof( Action ) ).DynamicInvoke( all );
			}
			catch( TargetInvocationException e )
			{
				throw e.InnerException;
			}

			Array.Copy( all, 3, args, 0, args.Length );
			return true;
		}
	}
}
