// Stand-in for the native signal package's signal generator (see README.md).
using System;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// SignalType (Tone, Triangle, Square, Dc, ...) of Amplitude around Offset at Frequency,
	// starting at Phase (radians); CurrentPhase follows the running phase.
	[Processes( "TSLSignalGen" )]
	class SignalGen : Generator
	{
		double m_Cycles = double.NaN;

		protected override SLBuffer Generate()
		{
			double amplitude = Double( "Amplitude" ), offset = Double( "Offset" );
			double step = Double( "Frequency" ) / SampleRate;
			if( double.IsNaN( m_Cycles ) )
				m_Cycles = Double( "Phase" ) / ( 2 * Math.PI );

			var values = new double[ BufferSize ];
			for( int i = 0; i < values.Length; ++i, m_Cycles += step )
			{
				double t = m_Cycles - Math.Floor( m_Cycles );
				double shape;
				switch( (int)Int( "SignalType" ) )
				{
					case 0: shape = Math.Sin( 2 * Math.PI * t ); break;                  // Tone
					case 1: shape = t < 0.25 ? 4 * t : t < 0.75 ? 2 - 4 * t : 4 * t - 4; break; // Triangle
					case 2: shape = t < 0.5 ? 1 : -1; break;                             // Square
					case 5: shape = 2 * t - 1; break;                                    // SawToothUp
					case 6: shape = 1 - 2 * t; break;                                    // SawToothDown
					default: shape = 1; break;                                           // Dc
				}

				values[ i ] = amplitude * shape + offset;
			}

			Set( "CurrentPhase", 2 * Math.PI * ( m_Cycles - Math.Floor( m_Cycles ) ) );
			return new SLGenericBuffer( values, SampleRate );
		}
	}
}
