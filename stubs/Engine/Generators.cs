// Stand-in for the native signal package's generators (see README.md): the signal generator, the
// random generators and the generators whose buffers come from the user's Generate handler.
using System;
using System.Runtime.InteropServices;
using Ixvotix.Imports;
using MathNet.Numerics.Distributions;
using MathNet.Numerics.Random;

namespace Vcl.Engine
{
	// SignalType (Tone, Triangle, Square, Dc, Jaehne, SawToothUp, SawToothDown) of Amplitude around
	// Offset at Frequency. Phase is where the signal starts: setting it starts the signal there
	// again; CurrentPhase follows the running phase (radians, of the next sample).
	// 003 is silent on these, so the plainest reading: Dc is Amplitude + Offset; Asymmetry, from -1
	// to 1, moves the triangle's peak, its rising part taking (1 + Asymmetry) / 2 of the period;
	// Jaehne is a sweep, a tone whose frequency rises linearly from 0 to Frequency across each buffer.
	[Processes( "TSLSignalGen" )]
	class SignalGen : Generator
	{
		const int Jaehne = 4;

		double m_Phase = double.NaN;
		double m_Cycles;

		protected override SLBuffer Generate()
		{
			double phase = Double( "Phase" );
			if( phase != m_Phase )
				m_Cycles = ( m_Phase = phase ) / ( 2 * Math.PI );

			int type = (int)Int( "SignalType" );
			double amplitude = Double( "Amplitude" ), offset = Double( "Offset" );
			double step = Double( "Frequency" ) / SampleRate;
			double rise = Math.Max( 0, Math.Min( 1, ( 1 + Double( "Asymmetry" ) ) / 2 ) );

			var values = new double[ BufferSize ];
			for( int i = 0; i < values.Length; ++i )
			{
				values[ i ] = amplitude * Shape( type, m_Cycles - Math.Floor( m_Cycles ), rise ) + offset;
				m_Cycles += type == Jaehne ? step * ( i + 0.5 ) / BufferSize : step;
			}

			m_Cycles -= Math.Floor( m_Cycles );
			Set( "CurrentPhase", 2 * Math.PI * m_Cycles );
			return new SLGenericBuffer( values, SampleRate );
		}

		// The signal at t (0 <= t < 1) of its period, from -1 to 1.
		static double Shape( int type, double t, double rise )
		{
			switch( type )
			{
				case 0:                                                       // Tone
				case Jaehne: return Math.Sin( 2 * Math.PI * t );
				case 1:                                                       // Triangle
					t = ( t + rise / 2 ) % 1;
					return t < rise ? 2 * t / rise - 1 : 1 - 2 * ( t - rise ) / ( 1 - rise );
				case 2: return t < 0.5 ? 1 : -1;                              // Square
				case 5: return 2 * t - 1;                                     // SawToothUp
				case 6: return 1 - 2 * t;                                     // SawToothDown
				default: return 1;                                            // Dc
			}
		}
	}

	// Pseudo-random samples from Seed: setting Seed starts its sequence again, so that the same
	// Seed gives the same samples.
	abstract class RandomGenerator : Generator
	{
		Random m_Random;
		long m_Seed;

		protected abstract void Fill( Random random, double[] values );

		protected override SLBuffer Generate()
		{
			long seed = Int( "Seed" );
			if( m_Random == null || seed != m_Seed )
				m_Random = new MersenneTwister( (int)( m_Seed = seed ) );

			var values = new double[ BufferSize ];
			Fill( m_Random, values );
			return new SLGenericBuffer( values, SampleRate );
		}
	}

	// Uniform between Low and High.
	[Processes( "TSLRandomGen" )]
	class RandomGen : RandomGenerator
	{
		protected override void Fill( Random random, double[] values )
		{
			double low = Double( "Low" ), high = Double( "High" );
			for( int i = 0; i < values.Length; ++i )
				values[ i ] = low + ( high - low ) * random.NextDouble();
		}
	}

	// Gaussian of Mean and StdDev.
	[Processes( "TSLGaussGen" )]
	class GaussGen : RandomGenerator
	{
		protected override void Fill( Random random, double[] values )
		{
			double mean = Double( "Mean" ), deviation = Double( "StdDev" );
			Normal.Samples( random, values, 0, 1 );
			for( int i = 0; i < values.Length; ++i )
				values[ i ] = mean + deviation * values[ i ];
		}
	}

	// Each buffer comes from the user's Generate handler (OnGenerate): it gets an empty buffer and
	// hands back, through ResBuffer, the interface pointer of the buffer it answers with; Populated
	// says it filled that buffer, which is then sent; Finished stops the generator. Nothing is sent
	// while no handler is registered.
	abstract class UserGenerator : Generator
	{
		bool m_Finished;

		protected abstract SLBuffer NewBuffer();

		protected override SLBuffer Generate()
		{
			if( m_Finished )
				return null;

			SLBuffer buffer = NewBuffer();
			buffer.SetSampleRate( SampleRate );
			var args = new object[] { buffer, IntPtr.Zero, false, false };
			if( !Raise( "OnGenerate", args ) )
				return Nothing;

			var answer = (IntPtr)args[ 1 ];
			if( answer != IntPtr.Zero )
			{
				buffer = (SLBuffer)Marshal.GetObjectForIUnknown( answer );
				Marshal.Release( answer );
			}

			m_Finished = (bool)args[ 3 ];
			if( !(bool)args[ 2 ] )
				return m_Finished ? null : Nothing;

			return buffer;
		}
	}

	[Processes( "TSLGenericIntGen" )]
	class GenericIntGen : UserGenerator
	{
		protected override SLBuffer NewBuffer()
		{
			return new SLIntegerBuffer( BufferSize );
		}
	}

	[Processes( "TSLGenericComplexGen" )]
	class GenericComplexGen : UserGenerator
	{
		protected override SLBuffer NewBuffer()
		{
			return new SLComplexBuffer( BufferSize );
		}
	}
}
