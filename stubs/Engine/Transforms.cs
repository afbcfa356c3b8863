// Stand-in for the native signal package's transforms (see README.md): the DFT and its inverses,
// the power spectrum, the Goertzel DFT at one frequency, the DCT and its inverse, the Hilbert
// transform and the single-level Haar wavelet transform and its inverse. Each works on the buffer
// that reaches its input and sends its result at the input's sample rate (Haar: half and double).
using System;
using System.Collections.Generic;
using System.Linq;
using Ixvotix.Imports;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;

namespace Vcl.Engine
{
	static class Spectra
	{
		// The samples of a buffer: real buffers' as they are (integers converted), complex ones' real parts.
		public static double[] Real( SLBuffer buffer )
		{
			var generic = buffer as SLGenericBuffer;
			if( generic != null )
				return (double[])generic.Values.Clone();

			var integer = buffer as SLIntegerBuffer;
			if( integer != null )
				return integer.Values.Select( v => (double)v ).ToArray();

			return (double[])( (SLComplexBuffer)buffer ).Real.Clone();
		}

		// The real and imaginary parts of a buffer's samples (copies); a real buffer's are zero.
		public static double[] Imag( SLBuffer buffer )
		{
			var complex = buffer as SLComplexBuffer;
			return complex != null ? (double[])complex.Imag.Clone() : new double[ Real( buffer ).Length ];
		}

		// The factor of a forward transform of n samples: Scale (0) divides by n, Energy (1) by its
		// square root, so that the inverse with the same normalization gives the samples back.
		public static double Factor( long normalization, int n )
		{
			return normalization == 0 ? 1.0 / n : 1 / Math.Sqrt( n );
		}

		// The forward DFT of the samples, in place, times the factor.
		public static void Forward( double[] re, double[] im, double factor )
		{
			Fourier.Forward( re, im, FourierOptions.NoScaling );
			Scale( re, im, factor );
		}

		// The inverse of a forward DFT that had that factor, in place.
		public static void Inverse( double[] re, double[] im, double factor )
		{
			Fourier.Inverse( re, im, FourierOptions.NoScaling );
			Scale( re, im, 1 / ( factor * re.Length ) );
		}

		static void Scale( double[] re, double[] im, double factor )
		{
			for( int i = 0; i < re.Length; ++i )
			{
				re[ i ] *= factor;
				im[ i ] *= factor;
			}
		}

		public static double[] Magnitudes( double[] re, double[] im )
		{
			var result = new double[ re.Length ];
			for( int i = 0; i < re.Length; ++i )
				result[ i ] = Math.Sqrt( re[ i ] * re[ i ] + im[ i ] * im[ i ] );

			return result;
		}
	}

	// The DFT of each buffer (real or complex; as long as the buffer): the complex spectrum on
	// OutputPin, its magnitudes on SpectrumOutputPin. IgnoreDC removes the mean before the window
	// (WindowType Rect or Hamming); neither window has a parameter, so Alpha is not used.
	[Processes( "TSLDft" )]
	class Dft : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] re = Spectra.Real( buffer ), im = Spectra.Imag( buffer );
			if( Bool( "IgnoreDC" ) )
			{
				double meanRe = re.Average(), meanIm = im.Average();
				for( int i = 0; i < re.Length; ++i )
				{
					re[ i ] -= meanRe;
					im[ i ] -= meanIm;
				}
			}

			if( Int( "WindowType" ) == 1 )
			{
				double[] window = Window.HammingPeriodic( re.Length );
				for( int i = 0; i < re.Length; ++i )
				{
					re[ i ] *= window[ i ];
					im[ i ] *= window[ i ];
				}
			}

			Spectra.Forward( re, im, Spectra.Factor( Int( "Normalization" ), re.Length ) );
			Send( "OutputPin", new SLComplexBuffer( re, im, buffer.GetSampleRate() ) );
			Send( "SpectrumOutputPin", new SLGenericBuffer( Spectra.Magnitudes( re, im ), buffer.GetSampleRate() ) );
		}
	}

	// The inverse DFT of each complex spectrum, with the normalization of the DFT that made it;
	// a "Real" inverse: the real part of the result leaves OutputPin.
	[Processes( "TSLInverseDft" )]
	class InverseDft : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] re = Spectra.Real( buffer ), im = Spectra.Imag( buffer );
			Spectra.Inverse( re, im, Spectra.Factor( Int( "Normalization" ), re.Length ) );
			Send( "OutputPin", new SLGenericBuffer( re, buffer.GetSampleRate() ) );
		}
	}

	// The complex inverse FFT of each spectrum. It has no Normalization: it inverts the DFT's
	// default one (Energy), so that Dft into it gives the samples back.
	[Processes( "TSLInverseComplexFourier" )]
	class InverseComplexFourier : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] re = Spectra.Real( buffer ), im = Spectra.Imag( buffer );
			Spectra.Inverse( re, im, Spectra.Factor( 1, re.Length ) );
			Send( "OutputPin", new SLComplexBuffer( re, im, buffer.GetSampleRate() ) );
		}
	}

	// The power (|X|^2) or, with Magnitude, the magnitude (|X|) of each value of a complex spectrum
	// (a real buffer's values count as complex ones); ProcessHalf: of its first half only.
	[Processes( "TSLPowerSpectrum" )]
	class PowerSpectrum : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] re = Spectra.Real( buffer ), im = Spectra.Imag( buffer );
			int count = Bool( "ProcessHalf" ) ? re.Length / 2 : re.Length;
			bool magnitude = Bool( "Magnitude" );
			var result = new double[ count ];
			for( int i = 0; i < count; ++i )
			{
				double power = re[ i ] * re[ i ] + im[ i ] * im[ i ];
				result[ i ] = magnitude ? Math.Sqrt( power ) : power;
			}

			Send( "OutputPin", new SLGenericBuffer( result, buffer.GetSampleRate() ) );
		}
	}

	// The DFT of each buffer at Frequency (Goertzel), scaled by 2/N so that a tone at that frequency
	// gives its amplitude: the complex value leaves OutputPin, its magnitude SpectrumOutputPin, both
	// as one-sample buffers, and Calculate hands over the real, imaginary and spectrum values.
	[Processes( "TSLGoertzOne" )]
	class GoertzOne : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] re = Spectra.Real( buffer ), im = Spectra.Imag( buffer );
			double w = 2 * Math.PI * Double( "Frequency" ) / buffer.GetSampleRate();
			double cr, ci, dr, di;
			Goertzel( re, w, out cr, out ci );
			Goertzel( im, w, out dr, out di );
			double real = 2 * ( cr - di ) / re.Length, imag = 2 * ( ci + dr ) / re.Length;
			double spectrum = Math.Sqrt( real * real + imag * imag );
			Send( "OutputPin", new SLComplexBuffer( new[] { real }, new[] { imag }, buffer.GetSampleRate() ) );
			Send( "SpectrumOutputPin", new SLGenericBuffer( new[] { spectrum }, buffer.GetSampleRate() ) );
			Raise( "OnCalculate", real, imag, spectrum );
		}

		// The sum of x[n] e^(-iwn) by the Goertzel recurrence.
		static void Goertzel( double[] x, double w, out double re, out double im )
		{
			double coeff = 2 * Math.Cos( w ), s1 = 0, s2 = 0;
			foreach( double v in x )
			{
				double s = v + coeff * s1 - s2;
				s2 = s1;
				s1 = s;
			}

			// y = s1 - e^(-iw) s2 is the sum times e^(iw(N-1)).
			double yr = s1 - Math.Cos( w ) * s2, yi = Math.Sin( w ) * s2;
			double turn = -w * ( x.Length - 1 );
			re = yr * Math.Cos( turn ) - yi * Math.Sin( turn );
			im = yr * Math.Sin( turn ) + yi * Math.Cos( turn );
		}
	}

	// The orthonormal DCT (type II) of each buffer; InverseDct is its inverse (type III).
	abstract class CosineTransform : Processor
	{
		static readonly Dictionary<int, double[]> s_Tables = new Dictionary<int, double[]>();

		// table[k * n + i]: the weight of sample i in coefficient k.
		static double[] Table( int n )
		{
			lock( s_Tables )
			{
				double[] table;
				if( !s_Tables.TryGetValue( n, out table ) )
				{
					table = new double[ n * n ];
					for( int k = 0; k < n; ++k )
						for( int i = 0; i < n; ++i )
							table[ k * n + i ] = Math.Sqrt( ( k == 0 ? 1.0 : 2.0 ) / n ) * Math.Cos( Math.PI * ( i + 0.5 ) * k / n );

					s_Tables[ n ] = table;
				}

				return table;
			}
		}

		protected abstract bool Inverse { get; }

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] x = Spectra.Real( buffer );
			int n = x.Length;
			double[] table = Table( n );
			bool inverse = Inverse;
			var result = new double[ n ];
			for( int k = 0; k < n; ++k )
				for( int i = 0; i < n; ++i )
				{
					if( inverse )
						result[ i ] += table[ k * n + i ] * x[ k ];
					else
						result[ k ] += table[ k * n + i ] * x[ i ];
				}

			Send( "OutputPin", new SLGenericBuffer( result, buffer.GetSampleRate() ) );
		}
	}

	[Processes( "TSLDct" )]
	class Dct : CosineTransform
	{
		protected override bool Inverse
		{
			get { return false; }
		}
	}

	[Processes( "TSLInverseDct" )]
	class InverseDct : CosineTransform
	{
		protected override bool Inverse
		{
			get { return true; }
		}
	}

	// The Hilbert transform of each block of BufferSize samples (from the analytic signal by the
	// FFT): the block leaves OutputPin as it is (the in-phase part; its description is a copied
	// one), its 90 degrees shifted transform ShiftedOutputPin.
	[Processes( "TSLHilbert" )]
	class Hilbert : Processor
	{
		readonly List<double> m_Block = new List<double>();

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			int size = (int)Math.Max( 1, Int( "BufferSize" ) );
			foreach( double v in Spectra.Real( buffer ) )
			{
				m_Block.Add( v );
				if( m_Block.Count < size )
					continue;

				double[] block = m_Block.ToArray();
				m_Block.Clear();
				double[] re = (double[])block.Clone(), im = new double[ block.Length ];
				Fourier.Forward( re, im, FourierOptions.NoScaling );
				int n = block.Length;
				for( int k = 1; k < n; ++k )
				{
					// Positive frequencies doubled, negative ones dropped; DC and Nyquist kept.
					double gain = 2 * k < n ? 2 : 2 * k == n ? 1 : 0;
					re[ k ] *= gain;
					im[ k ] *= gain;
				}

				Fourier.Inverse( re, im, FourierOptions.NoScaling );
				for( int i = 0; i < n; ++i )
					im[ i ] /= n;

				Send( "OutputPin", new SLGenericBuffer( block, buffer.GetSampleRate() ) );
				Send( "ShiftedOutputPin", new SLGenericBuffer( im, buffer.GetSampleRate() ) );
			}
		}
	}

	// One level of the orthonormal Haar transform of each buffer: the pairs' scaled sums (coarse)
	// and differences (detail), at half the sample rate. An odd last sample pairs with a zero.
	[Processes( "TSLHaar" )]
	class Haar : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] x = Spectra.Real( buffer );
			int half = ( x.Length + 1 ) / 2;
			double[] coarse = new double[ half ], detail = new double[ half ];
			for( int i = 0; i < half; ++i )
			{
				double a = x[ 2 * i ], b = 2 * i + 1 < x.Length ? x[ 2 * i + 1 ] : 0;
				coarse[ i ] = ( a + b ) / Math.Sqrt( 2 );
				detail[ i ] = ( a - b ) / Math.Sqrt( 2 );
			}

			Send( "DetailOutputPin", new SLGenericBuffer( detail, buffer.GetSampleRate() / 2 ) );
			Send( "CoarseOutputPin", new SLGenericBuffer( coarse, buffer.GetSampleRate() / 2 ) );
		}
	}

	// Rebuilds the signal from a coarse and a detail buffer once each connected input has one; an
	// input with nothing connected counts as zeros.
	[Processes( "TSLInverseHaar" )]
	class InverseHaar : Processor
	{
		readonly Dictionary<string, SLBuffer> m_Pending = new Dictionary<string, SLBuffer>();

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			m_Pending[ pin ] = buffer;
			if( ConnectedInputs().Any( name => !m_Pending.ContainsKey( name ) ) )
				return;

			SLBuffer coarseBuffer, detailBuffer;
			m_Pending.TryGetValue( "CoarseInputPin", out coarseBuffer );
			m_Pending.TryGetValue( "DetailInputPin", out detailBuffer );
			m_Pending.Clear();
			double[] coarse = coarseBuffer != null ? Spectra.Real( coarseBuffer ) : new double[ 0 ];
			double[] detail = detailBuffer != null ? Spectra.Real( detailBuffer ) : new double[ 0 ];
			int half = Math.Max( coarse.Length, detail.Length );
			var x = new double[ 2 * half ];
			for( int i = 0; i < half; ++i )
			{
				double c = i < coarse.Length ? coarse[ i ] : 0, d = i < detail.Length ? detail[ i ] : 0;
				x[ 2 * i ] = ( c + d ) / Math.Sqrt( 2 );
				x[ 2 * i + 1 ] = ( c - d ) / Math.Sqrt( 2 );
			}

			Send( "OutputPin", new SLGenericBuffer( x, buffer.GetSampleRate() * 2 ) );
		}
	}
}
