// Stand-in for the native signal package's stream components (see README.md): DelayLine, Repack,
// Snapshot, SnippetTrigger and PatternDetector rearrange or pick out the samples of the stream;
// Logger writes the stream to a file and Player plays such a file back.
//
// The file format of Logger and Player (no file names one): the 4 ASCII bytes "SLOG", the sample
// rate of the logged stream as a little-endian double, then the samples as little-endian doubles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// The samples of a buffer of any type as columns of doubles (Values, or Real and Imag), and a
	// buffer of the same type made from such columns.
	static class SampleColumns
	{
		public static double[][] Of( SLBuffer buffer )
		{
			var complex = buffer as SLComplexBuffer;
			if( complex != null )
				return new[] { complex.Real, complex.Imag };

			var integer = buffer as SLIntegerBuffer;
			if( integer != null )
				return new[] { integer.Values.Select( v => (double)v ).ToArray() };

			return new[] { ( (SLGenericBuffer)buffer ).Values };
		}

		public static SLBuffer Make( SLBuffer like, double[][] columns, double sampleRate )
		{
			if( like is SLComplexBuffer )
				return new SLComplexBuffer( columns[ 0 ], columns[ 1 ], sampleRate );

			if( like is SLIntegerBuffer )
				return new SLIntegerBuffer( columns[ 0 ].Select( v => (int)v ).ToArray(), sampleRate );

			return new SLGenericBuffer( columns[ 0 ], sampleRate );
		}

		// A queue of samples per column, for a stream of buffers of the type of the given one.
		public static List<double>[] Queues( List<double>[] queues, double[][] columns )
		{
			return queues != null && queues.Length == columns.Length ? queues : columns.Select( c => new List<double>() ).ToArray();
		}
	}

	// DelayLine: each buffer goes out as the samples DelayValue before it: DelayValue.Time seconds
	// when not zero, else DelayValue.Samples; silence until the stream has filled the delay.
	[Processes( "TSLDelayLine" )]
	class DelayLine : Processor
	{
		List<double>[] m_Queues;

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			IntPtr delay = Sub( "DelayValue" );
			double sampleRate = buffer.GetSampleRate(), time = SLHost.SLHost_GetDouble( delay, "Time" );
			int samples = Math.Max( time != 0 ? (int)Math.Round( time * sampleRate ) : (int)SLHost.SLHost_GetInt( delay, "Samples" ), 0 );
			double[][] input = SampleColumns.Of( buffer );
			m_Queues = SampleColumns.Queues( m_Queues, input );
			var output = new double[ input.Length ][];
			for( int c = 0; c < input.Length; ++c )
			{
				List<double> queue = m_Queues[ c ];
				if( queue.Count > samples )
					queue.RemoveRange( 0, queue.Count - samples );
				else
					queue.InsertRange( 0, new double[ samples - queue.Count ] );

				queue.AddRange( input[ c ] );
				output[ c ] = queue.GetRange( 0, input[ c ].Length ).ToArray();
				queue.RemoveRange( 0, input[ c ].Length );
			}

			Send( "OutputPin", SampleColumns.Make( buffer, output, sampleRate ) );
		}
	}

	// Repack: the stream goes out in buffers of BufferSize samples; the rest waits for the next buffer.
	[Processes( "TSLRepack" )]
	class Repack : Processor
	{
		List<double>[] m_Queues;

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			int size = Math.Max( (int)Int( "BufferSize" ), 1 );
			double[][] input = SampleColumns.Of( buffer );
			m_Queues = SampleColumns.Queues( m_Queues, input );
			for( int c = 0; c < input.Length; ++c )
				m_Queues[ c ].AddRange( input[ c ] );

			while( m_Queues[ 0 ].Count >= size )
			{
				double[][] output = m_Queues.Select( queue => queue.GetRange( 0, size ).ToArray() ).ToArray();
				foreach( List<double> queue in m_Queues )
					queue.RemoveRange( 0, size );

				Send( "OutputPin", SampleColumns.Make( buffer, output, buffer.GetSampleRate() ) );
			}
		}
	}

	// Snapshot: keeps the last SnapShotSize samples of InputPin (the real part of complex ones);
	// TakeSnapshot, or a buffer on SnapshotPin, hands them over in SnapshotTaken and sends them on
	// OutputPin (fewer while fewer have come).
	[Processes( "TSLSnapshot" )]
	class Snapshot : Processor
	{
		readonly List<double> m_Last = new List<double>();
		double m_SampleRate;

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			if( pin == "SnapshotPin" )
			{
				Take();
				return;
			}

			m_SampleRate = buffer.GetSampleRate();
			m_Last.AddRange( SampleColumns.Of( buffer )[ 0 ] );
			int size = Math.Max( (int)Int( "SnapShotSize" ), 0 );
			if( m_Last.Count > size )
				m_Last.RemoveRange( 0, m_Last.Count - size );
		}

		protected internal override void Method( string method, IntPtr arg )
		{
			if( method == "TakeSnapshot" )
				Take();
		}

		void Take()
		{
			var snapshot = new SLGenericBuffer( m_Last.ToArray(), m_SampleRate );
			Raise( "OnSnapshot", snapshot );
			Send( "OutputPin", snapshot );
		}
	}

	// SnippetTrigger: a sample of InputPin triggers when the stream passes Trigger.Level on
	// Trigger.Edge (Rising: from below to at or above it; Falling: from above to at or below it) at
	// least Trigger.MinimalDistance samples after the last trigger. Positions count the samples of
	// InputPin from 0. A trigger raises Triggered with its data (SampleInBuffer: its index in the
	// buffer of InputPin that held it) and sends its position, as a one-sample buffer, on
	// TriggerOutputPin; each value of a buffer on TriggerInputPin is such a position, which triggers
	// externally. Once the stream holds them, the Snippet.Size samples from Snippet.SamplesBefore
	// before the trigger (or from the oldest one kept) leave OutputPin. The samples of the last
	// Trigger.SynchronizeTollerance buffers are kept for the external triggers that come late.
	[Processes( "TSLSnippetTrigger" )]
	class SnippetTrigger : Processor
	{
		readonly List<double> m_Kept = new List<double>();
		readonly List<long[]> m_Snippets = new List<long[]>();
		long m_First, m_BufferStart, m_Last = -1;
		double m_Previous = double.NaN, m_SampleRate;

		long Next
		{
			get { return m_First + m_Kept.Count; }
		}

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			IntPtr trigger = Sub( "Trigger" );
			double[] values = SampleColumns.Of( buffer )[ 0 ];
			if( pin == "TriggerInputPin" )
			{
				foreach( double position in values )
					Trigger( (long)position, true );

				SendSnippets();
				return;
			}

			m_SampleRate = buffer.GetSampleRate();
			m_BufferStart = Next;
			m_Kept.AddRange( values );
			bool rising = SLHost.SLHost_GetInt( trigger, "Edge" ) == 0;
			double level = SLHost.SLHost_GetDouble( trigger, "Level" );
			long distance = SLHost.SLHost_GetInt( trigger, "MinimalDistance" );
			for( int i = 0; i < values.Length; ++i )
			{
				double previous = m_Previous;
				m_Previous = values[ i ];
				bool passes = rising ? previous < level && values[ i ] >= level : previous > level && values[ i ] <= level;
				if( passes && ( m_Last < 0 || m_BufferStart + i - m_Last >= distance ) )
					Trigger( m_BufferStart + i, false );
			}

			SendSnippets();
			long keepFrom = Next - Math.Max( SLHost.SLHost_GetInt( Sub( "Snippet" ), "SamplesBefore" ),
				SLHost.SLHost_GetInt( trigger, "SynchronizeTollerance" ) * values.Length );
			foreach( long[] snippet in m_Snippets )
				keepFrom = Math.Min( keepFrom, snippet[ 0 ] );

			int drop = (int)Math.Max( keepFrom - m_First, 0 );
			m_Kept.RemoveRange( 0, drop );
			m_First += drop;
		}

		void Trigger( long position, bool external )
		{
			IntPtr trigger = Sub( "Trigger" ), snippet = Sub( "Snippet" );
			long from = Math.Max( position - SLHost.SLHost_GetInt( snippet, "SamplesBefore" ), m_First );
			m_Snippets.Add( new[] { from, from + Math.Max( SLHost.SLHost_GetInt( snippet, "Size" ), 0 ) } );
			m_Last = position;

			IntPtr data = SLHost.SLHost_Create( "TSLSnippetTriggerData" );
			SLHost.SLHost_SetInt( data, "Edge", SLHost.SLHost_GetInt( trigger, "Edge" ) );
			SLHost.SLHost_SetDouble( data, "Level", SLHost.SLHost_GetDouble( trigger, "Level" ) );
			SLHost.SLHost_SetInt( data, "SampleInBuffer", position - m_BufferStart );
			SLHost.SLHost_SetInt( data, "SamplesBefore", position - from );
			SLHost.SLHost_SetInt( data, "TriggerPosition", position );
			SLHost.SLHost_SetInt( data, "WasTriggeredExternally", external ? 1 : 0 );
			Raise( "OnTriggered", data );
			SLHost.SLHost_Free( data );
			Send( "TriggerOutputPin", new SLGenericBuffer( new double[] { position }, m_SampleRate ) );
		}

		void SendSnippets()
		{
			foreach( long[] snippet in m_Snippets.ToArray() )
				if( snippet[ 1 ] <= Next )
				{
					m_Snippets.Remove( snippet );
					double[] values = m_Kept.GetRange( (int)( snippet[ 0 ] - m_First ), (int)( snippet[ 1 ] - snippet[ 0 ] ) ).ToArray();
					Send( "OutputPin", new SLGenericBuffer( values, m_SampleRate ) );
				}
		}
	}

	// PatternDetector: the items of Patterns together are the pattern: a buffer matches it when the
	// buffer's sample at each item's Sample position (from the buffer's start) lies between the
	// item's Min and Max. A matching buffer raises PatternDetected, the detected pattern holding an
	// item (Sample, Min, Max) for each of the pattern's, and leaves OutputPin; any other buffer
	// leaves RejectedOutputPin. A pattern without items matches nothing.
	[Processes( "TSLPatternDetector" )]
	class PatternDetector : Processor
	{
		static readonly string[] s_ItemProps = { "Sample", "Min", "Max" };

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] values = ( (SLGenericBuffer)buffer ).Values;
			IntPtr patterns = Sub( "Patterns" );
			var items = new double[ SLHost.SLHost_GetCount( patterns, "Items" ) ][];
			for( int i = 0; i < items.Length; ++i )
			{
				var item = (IntPtr)(long)SLHost.SLHost_GetItem( patterns, "Items", i, 0 );
				items[ i ] = s_ItemProps.Select( prop => SLHost.SLHost_GetDouble( item, prop ) ).ToArray();
			}

			Func<double[], bool> holds = item =>
			{
				int at = (int)Math.Round( item[ 0 ] );
				return at >= 0 && at < values.Length && values[ at ] >= item[ 1 ] && values[ at ] <= item[ 2 ];
			};

			if( items.Length == 0 || !items.All( holds ) )
			{
				Send( "RejectedOutputPin", buffer );
				return;
			}

			IntPtr detected = SLHost.SLHost_Create( "TSLDetectedPattern" );
			var made = new List<IntPtr>();
			for( int i = 0; i < items.Length; ++i )
			{
				IntPtr item = SLHost.SLHost_Create( "TSLDetectedPatternItem" );
				for( int p = 0; p < s_ItemProps.Length; ++p )
					SLHost.SLHost_SetDouble( item, s_ItemProps[ p ], items[ i ][ p ] );

				SLHost.SLHost_SetItem( detected, "Items", i, 0, (long)item );
				made.Add( item );
			}

			Raise( "OnPatternDetected", detected );
			made.ForEach( SLHost.SLHost_Free );
			SLHost.SLHost_Free( detected );
			Send( "OutputPin", buffer );
		}
	}

	// Logger: while Enabled, writes the samples of InputPin (the real part of complex ones) to
	// FileName, made anew at the first buffer and whenever FileName changes, up to Ceiling samples
	// (0: no limit), after which the file closes. Logged counts the samples written; each buffer
	// raises Progress (Logged, Ceiling) and sends Logged on ProgressPin. A file that cannot be made
	// raises Error once for that name. FileClose follows each closing, the Logger's release included.
	[Processes( "TSLLogger" )]
	class Logger : Processor
	{
		internal static readonly byte[] Magic = Encoding.ASCII.GetBytes( "SLOG" );

		string m_Name;
		BinaryWriter m_File;
		long m_Logged;

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			if( !Bool( "Enabled" ) )
				return;

			string name = String( "FileName" ) ?? "";
			if( name != m_Name )
			{
				Close();
				m_Name = name;
				Open( buffer.GetSampleRate() );
			}

			if( m_File == null )
				return;

			double[] values = SampleColumns.Of( buffer )[ 0 ];
			long ceiling = Int( "Ceiling" );
			long count = ceiling > 0 ? Math.Min( values.Length, ceiling - m_Logged ) : values.Length;
			for( int i = 0; i < count; ++i )
				m_File.Write( values[ i ] );

			m_Logged += count;
			Set( "Logged", m_Logged );
			Raise( "OnProgress", m_Logged, ceiling );
			Send( "ProgressPin", new SLGenericBuffer( new double[] { m_Logged }, buffer.GetSampleRate() ) );
			if( ceiling > 0 && m_Logged >= ceiling )
				Close();
		}

		void Open( double sampleRate )
		{
			m_Logged = 0;
			Set( "Logged", 0L );
			try
			{
				m_File = new BinaryWriter( File.Create( m_Name ) );
				m_File.Write( Magic );
				m_File.Write( sampleRate );
			}
			catch( SystemException e )
			{
				Raise( "OnError", e.Message );
			}
		}

		void Close()
		{
			if( m_File == null )
				return;

			m_File.Close();
			m_File = null;
			Raise( "OnFileClose" );
		}

		protected internal override void Stop()
		{
			lock( this )
				Close();
		}
	}

	// Player: plays FileName (as Logger writes it) from CurrentSample on, which follows it and which
	// the user may set to move; SamplesCount is the file's count of samples. At the end of the file,
	// Mode Stop sends nothing more until CurrentSample is moved back or FileName changes, Repeat
	// starts over and Zero sends zeros. Each buffer raises Progress (CurrentSample, SamplesCount). A
	// file that cannot be read raises Error once for that name; with no FileName the player waits.
	// The file's sample rate is not used: the player, a generator, sends at the engine's. ProgressPin,
	// a state pin, carries nothing.
	[Processes( "TSLPlayer" )]
	class Player : Generator
	{
		volatile bool m_Stopping;
		string m_Name = "";
		BinaryReader m_File;
		long m_Count, m_Position;

		protected override SLBuffer Generate()
		{
			while( !m_Stopping )
			{
				string name = String( "FileName" ) ?? "";
				if( name != m_Name )
					Open( name );

				if( m_File != null )
				{
					long current = Int( "CurrentSample" );
					if( current != m_Position )
						m_Position = Math.Min( Math.Max( current, 0 ), m_Count );

					int mode = (int)Int( "Mode" );
					if( m_Position < m_Count || mode == 2 || mode == 1 && m_Count > 0 )
						return Play( mode );
				}

				Thread.Sleep( 10 );
			}

			return null;
		}

		SLBuffer Play( int mode )
		{
			var values = new List<double>();
			m_File.BaseStream.Position = Logger.Magic.Length + 8 * ( m_Position + 1 );
			while( values.Count < BufferSize )
			{
				if( m_Position == m_Count && mode == 1 )
				{
					m_Position = 0;
					m_File.BaseStream.Position = Logger.Magic.Length + 8;
				}

				if( m_Position < m_Count )
				{
					values.Add( m_File.ReadDouble() );
					++m_Position;
				}
				else if( mode == 2 )
					values.Add( 0 );
				else
					break;
			}

			Set( "CurrentSample", m_Position );
			Raise( "OnProgress", m_Position, m_Count );
			return new SLGenericBuffer( values.ToArray(), SampleRate );
		}

		void Open( string name )
		{
			Close();
			m_Name = name;
			m_Count = m_Position = 0;
			if( name.Length > 0 )
				try
				{
					m_File = new BinaryReader( File.OpenRead( name ) );
					if( !m_File.ReadBytes( Logger.Magic.Length ).SequenceEqual( Logger.Magic ) )
						throw new InvalidDataException( "Not a signal file: " + name );

					m_Count = ( m_File.BaseStream.Length - Logger.Magic.Length - 8 ) / 8;
				}
				catch( SystemException e )
				{
					Close();
					Raise( "OnError", e.Message );
				}

			Set( "SamplesCount", m_Count );
			Set( "CurrentSample", 0L );
		}

		void Close()
		{
			if( m_File != null )
				m_File.Close();

			m_File = null;
		}

		protected internal override void Stop()
		{
			m_Stopping = true;
			base.Stop();
			Close();
		}
	}
}
