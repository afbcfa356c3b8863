// Stand-in for the native signal package's generators (see README.md): a thread from the
// component's creation until it is disposed, sending a buffer on OutputPin at a fixed sample rate,
// paced in real time.
using System.Diagnostics;
using System.Threading;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	public abstract class Generator : Processor
	{
		// No file sets the size of the buffers nor their sample rate: a buffer every 100 ms.
		public const int BufferSize = 1024;
		public const double SampleRate = 10240;

		Thread m_Thread;
		volatile bool m_Stopped;

		// What Generate answers when it has no buffer to send this time.
		protected static readonly SLBuffer Nothing = new SLGenericBuffer( 0 );

		// The next buffer, Nothing, or null when the generator has finished.
		protected abstract SLBuffer Generate();

		protected internal override void Start()
		{
			m_Thread = new Thread( Run ) { IsBackground = true, Name = Component.Get_Name() };
			m_Thread.Start();
		}

		protected internal override void Stop()
		{
			m_Stopped = true;
			if( m_Thread != null && m_Thread != Thread.CurrentThread )
				m_Thread.Join( 2000 );
		}

		void Run()
		{
			Stopwatch clock = Stopwatch.StartNew();
			for( long sent = 1; !m_Stopped; ++sent )
			{
				SLBuffer buffer;
				lock( this )
				{
					if( m_Stopped )
						break;

					buffer = Generate();
					if( buffer == null )
						break;

					buffer.SetSampleRate( SampleRate );
				}

				if( buffer != Nothing )
					Send( "OutputPin", buffer );
				int wait = (int)( sent * 1000 * BufferSize / SampleRate - clock.ElapsedMilliseconds );
				if( wait > 0 )
					Thread.Sleep( wait );
			}
		}
	}
}
