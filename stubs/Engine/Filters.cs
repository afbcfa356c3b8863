// Stand-in for the native signal package's filters (see README.md): the FIR filters designed from
// their cutoffs (LowPass, HighPass, BandPass, BandStop) or given their taps (Fir), the IIR filters
// (Iir, BiQuadIir) and the sample by sample ones (CombFilter, Median, RemoveDC, Abs, ToSquare,
// RealTodB). Each buffer on InputPin gives a buffer of the same size and sample rate on OutputPin;
// a filter with a memory carries it from one buffer to the next.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	abstract class BufferFilter : Processor
	{
		protected abstract double[] Filter( double[] values, double sampleRate );

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] values = Filter( ( (SLGenericBuffer)buffer ).Values, buffer.GetSampleRate() );
			Send( "OutputPin", new SLGenericBuffer( values, buffer.GetSampleRate() ) );
		}
	}

	// The convolution of the input with the taps; the last inputs of a buffer are kept for the next.
	abstract class FirFilter : BufferFilter
	{
		double[] m_Past = new double[ 0 ];

		protected abstract double[] Taps( double sampleRate );

		protected override double[] Filter( double[] values, double sampleRate )
		{
			double[] taps = Taps( sampleRate );
			int keep = Math.Max( taps.Length - 1, 0 );
			if( m_Past.Length != keep )
			{
				var past = new double[ keep ];
				int count = Math.Min( keep, m_Past.Length );
				Array.Copy( m_Past, m_Past.Length - count, past, keep - count, count );
				m_Past = past;
			}

			var x = new double[ keep + values.Length ];
			m_Past.CopyTo( x, 0 );
			values.CopyTo( x, keep );
			var y = new double[ values.Length ];
			for( int n = 0; n < y.Length; ++n )
				for( int k = 0; k < taps.Length; ++k )
					y[ n ] += taps[ k ] * x[ keep + n - k ];

			Array.Copy( x, values.Length, m_Past, 0, keep );
			return y;
		}
	}

	// LowPass and HighPass (Frequency), BandPass and BandStop (FreqLow, FreqHigh): the ideal
	// response of NumTaps taps around the middle one, weighed by the window. WindowType Hamming
	// takes a Hamming window, Rect none. No file says which window equation Alpha belongs to: it
	// blends the Hamming window with the rectangular one (1, the default: Hamming; 0: none). The
	// taps are designed for the sample rate of the buffers, so SimpleFilter.Taps[i] reads them
	// (the component's list "Taps") from the first buffer on.
	abstract class DesignedFir : FirFilter
	{
		double[] m_Taps = new double[ 0 ];

		// The ideal response at t samples from the middle, for cutoffs given in Hz.
		protected abstract double Ideal( double t, Func<string, double> cutoff );

		// The ideal low pass of cutoff f (cycles per sample).
		protected static double IdealLowPass( double f, double t )
		{
			return t == 0 ? 2 * f : Math.Sin( 2 * Math.PI * f * t ) / ( Math.PI * t );
		}

		protected override double[] Taps( double sampleRate )
		{
			int count = Math.Max( (int)Int( "NumTaps" ), 1 );
			double alpha = Double( "Alpha" );
			bool hamming = Int( "WindowType" ) == 1;
			double[] window = count > 1 ? MathNet.Numerics.Window.Hamming( count ) : new[] { 1.0 };
			Func<string, double> cutoff = prop => Math.Min( Math.Max( Double( prop ) / sampleRate, 0 ), 0.5 );
			var taps = new double[ count ];
			for( int i = 0; i < count; ++i )
				taps[ i ] = Ideal( i - ( count - 1 ) / 2.0, cutoff ) * ( hamming ? 1 - alpha + alpha * window[ i ] : 1 );

			if( !taps.SequenceEqual( m_Taps ) )
			{
				SLHost.SLHost_ClearList( Handle, "Taps" );
				for( int i = 0; i < count; ++i )
					SLHost.SLHost_SetItem( Handle, "Taps", i, 0, taps[ i ] );

				m_Taps = taps;
			}

			return taps;
		}
	}

	[Processes( "TSLLowPass" )]
	class LowPass : DesignedFir
	{
		protected override double Ideal( double t, Func<string, double> cutoff )
		{
			return IdealLowPass( cutoff( "Frequency" ), t );
		}
	}

	[Processes( "TSLHighPass" )]
	class HighPass : DesignedFir
	{
		protected override double Ideal( double t, Func<string, double> cutoff )
		{
			return IdealLowPass( 0.5, t ) - IdealLowPass( cutoff( "Frequency" ), t );
		}
	}

	[Processes( "TSLBandPass" )]
	class BandPass : DesignedFir
	{
		protected override double Ideal( double t, Func<string, double> cutoff )
		{
			return IdealLowPass( cutoff( "FreqHigh" ), t ) - IdealLowPass( cutoff( "FreqLow" ), t );
		}
	}

	[Processes( "TSLBandStop" )]
	class BandStop : DesignedFir
	{
		protected override double Ideal( double t, Func<string, double> cutoff )
		{
			return IdealLowPass( 0.5, t ) - IdealLowPass( cutoff( "FreqHigh" ), t ) + IdealLowPass( cutoff( "FreqLow" ), t );
		}
	}

	// Fir: the user's taps, the rows of Taps (Reals).
	[Processes( "TSLFir" )]
	class Fir : FirFilter
	{
		protected override double[] Taps( double sampleRate )
		{
			IntPtr taps = Sub( "Taps" );
			var values = new double[ SLHost.SLHost_GetCount( taps, "Items" ) ];
			for( int i = 0; i < values.Length; ++i )
				values[ i ] = SLHost.SLHost_GetItem( taps, "Items", i, 0 );

			return values;
		}
	}

	// One direct form I section: y[n] = ( sum b[k] x[n-k] - sum over k > 0 of a[k] y[n-k] ) / a[0],
	// a[0] of 0 read as 1; its past inputs and outputs (latest first) are kept between buffers.
	class IirSection
	{
		double[] m_X = new double[ 0 ], m_Y = new double[ 0 ];

		public void Filter( double[] b, double[] a, double[] values )
		{
			int past = Math.Max( Math.Max( b.Length, a.Length ) - 1, 0 );
			Array.Resize( ref m_X, past );
			Array.Resize( ref m_Y, past );
			double a0 = a.Length > 0 && a[ 0 ] != 0 ? a[ 0 ] : 1;
			for( int n = 0; n < values.Length; ++n )
			{
				double x = values[ n ], y = b.Length > 0 ? b[ 0 ] * x : 0;
				for( int k = 1; k <= past; ++k )
					y += ( k < b.Length ? b[ k ] * m_X[ k - 1 ] : 0 ) - ( k < a.Length ? a[ k ] * m_Y[ k - 1 ] : 0 );

				y /= a0;
				for( int k = past - 1; k > 0; --k )
				{
					m_X[ k ] = m_X[ k - 1 ];
					m_Y[ k ] = m_Y[ k - 1 ];
				}

				if( past > 0 )
				{
					m_X[ 0 ] = x;
					m_Y[ 0 ] = y;
				}

				values[ n ] = y;
			}
		}
	}

	// Iir: the rows of Taps (DualReals) are (A, B): A the feedback coefficients, B the feed-forward ones.
	[Processes( "TSLIir" )]
	class Iir : BufferFilter
	{
		readonly IirSection m_Section = new IirSection();

		protected override double[] Filter( double[] values, double sampleRate )
		{
			IntPtr taps = Sub( "Taps" );
			int count = SLHost.SLHost_GetCount( taps, "Items" );
			var a = new double[ count ];
			var b = new double[ count ];
			for( int i = 0; i < count; ++i )
			{
				a[ i ] = SLHost.SLHost_GetItem( taps, "Items", i, 0 );
				b[ i ] = SLHost.SLHost_GetItem( taps, "Items", i, 1 );
			}

			double[] output = (double[])values.Clone();
			m_Section.Filter( b, a, output );
			return output;
		}
	}

	// BiQuadIir: each row of BiQuads (b0 b1 b2 a0 a1 a2) is a section; the sections are cascaded in order.
	[Processes( "TSLBiQuadIir" )]
	class BiQuadIir : BufferFilter
	{
		readonly List<IirSection> m_Sections = new List<IirSection>();

		protected override double[] Filter( double[] values, double sampleRate )
		{
			IntPtr biQuads = Sub( "BiQuads" );
			int count = SLHost.SLHost_GetCount( biQuads, "Items" );
			while( m_Sections.Count < count )
				m_Sections.Add( new IirSection() );

			double[] output = (double[])values.Clone();
			for( int i = 0; i < count; ++i )
			{
				double[] row = Enumerable.Range( 0, 6 ).Select( col => SLHost.SLHost_GetItem( biQuads, "Items", i, col ) ).ToArray();
				m_Sections[ i ].Filter( row.Take( 3 ).ToArray(), row.Skip( 3 ).ToArray(), output );
			}

			return output;
		}
	}

	// CombFilter: Feed Forward: y[n] = x[n] + Coefficient * x[n - Delay]; Back: y[n] = x[n] +
	// Coefficient * y[n - Delay]. A Delay of 0 counts as 1; a new Delay starts from silence.
	[Processes( "TSLCombFilter" )]
	class CombFilter : BufferFilter
	{
		Queue<double> m_Past = new Queue<double>();

		protected override double[] Filter( double[] values, double sampleRate )
		{
			int delay = Math.Max( (int)Int( "Delay" ), 1 );
			double coefficient = Double( "Coefficient" );
			bool back = Int( "Feed" ) == 1;
			if( m_Past.Count != delay )
				m_Past = new Queue<double>( new double[ delay ] );

			var output = new double[ values.Length ];
			for( int n = 0; n < values.Length; ++n )
			{
				output[ n ] = values[ n ] + coefficient * m_Past.Dequeue();
				m_Past.Enqueue( back ? output[ n ] : values[ n ] );
			}

			return output;
		}
	}

	// Median: each sample is the median of itself and the Mask - 1 samples before it (a window that
	// runs on across buffers; the plainest reading of "The Median Mask Size").
	[Processes( "TSLMedian" )]
	class Median : BufferFilter
	{
		readonly List<double> m_Window = new List<double>();

		protected override double[] Filter( double[] values, double sampleRate )
		{
			int mask = Math.Max( (int)Int( "Mask" ), 1 );
			var output = new double[ values.Length ];
			for( int n = 0; n < values.Length; ++n )
			{
				m_Window.Add( values[ n ] );
				if( m_Window.Count > mask )
					m_Window.RemoveRange( 0, m_Window.Count - mask );

				double[] sorted = m_Window.OrderBy( v => v ).ToArray();
				int middle = sorted.Length / 2;
				output[ n ] = sorted.Length % 2 == 1 ? sorted[ middle ] : ( sorted[ middle - 1 ] + sorted[ middle ] ) / 2;
			}

			return output;
		}
	}

	// RemoveDC: the plainest removal: each buffer less its mean.
	[Processes( "TSLRemoveDC" )]
	class RemoveDC : BufferFilter
	{
		protected override double[] Filter( double[] values, double sampleRate )
		{
			double mean = values.Length > 0 ? values.Average() : 0;
			return values.Select( v => v - mean ).ToArray();
		}
	}

	[Processes( "TSLAbs" )]
	class Abs : BufferFilter
	{
		protected override double[] Filter( double[] values, double sampleRate )
		{
			return values.Select( v => Math.Abs( v ) ).ToArray();
		}
	}

	// ToSquare: High where the input is above Level, Low elsewhere.
	[Processes( "TSLToSquare" )]
	class ToSquare : BufferFilter
	{
		protected override double[] Filter( double[] values, double sampleRate )
		{
			double level = Double( "Level" ), high = Double( "High" ), low = Double( "Low" );
			return values.Select( v => v > level ? high : low ).ToArray();
		}
	}

	// RealTodB: Mode Power: 10 log10 |x|; Amplitude: 20 log10 |x|.
	[Processes( "TSLRealTodB" )]
	class RealTodB : BufferFilter
	{
		protected override double[] Filter( double[] values, double sampleRate )
		{
			double factor = Int( "Mode" ) == 1 ? 20 : 10;
			return values.Select( v => factor * Math.Log10( Math.Abs( v ) ) ).ToArray();
		}
	}
}
