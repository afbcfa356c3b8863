// Stand-in for the native signal package's noise statistics of an ADC's output (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// The statistics of each 2^Order samples (Order: the FFT's; a new FFT every SamplingWindowStep
	// samples, 0: every 2^Order), from the one-sided power spectrum scaled so that the bins of a
	// tone add up to its mean square.
	// - Bins: the DC component is the first DCBinWidth bins; the fundamental the highest other bin
	//   with the HarmonicBinWidth bins around it; the (I+1)th harmonic (I = 1 .. NumHarmonics - 1,
	//   I = 0 being the fundamental) the bins around I+1 times the fundamental's power-weighted bin,
	//   folded below Nyquist. With a positive WindowThreshold the widths are the window's own: its
	//   spectrum's peak and the bins beside it whose magnitude relative to the peak reaches it.
	// - FrequencyResult (through the creating thread's synchronization context when Synchronize)
	//   and FrequencyOutputPin: the fundamental's frequency; MaxFrequency is Nyquist's.
	// - BinMaskOpportunity hands over the located bins; EnableBinMask starts set when BinMask holds
	//   values. When set, BinMask's bins are left out of all that follows; Masked[k] tells which.
	// - StatsAvailable: SNR (fundamental to noise), SINAD (to noise and harmonics), THD (harmonics
	//   to fundamental), SFDR (fundamental's peak bin to the highest other bin, SFDRBin), in dB;
	//   the fundamental, the harmonics, IntNoiseFloor (all noise) and AvgNoise (noise per bin) in
	//   dBFS, a full-scale sine spanning MinDataVal .. MaxDataVal; ENOB = (SINAD - 1.76) / 6.02;
	//   DataMean, and DCDataOffset: the mean less mid-scale.
	// WindowType None applies no window; another value the NumberTerms-term cosine-sum window
	// (1: none, 2: Hann, 3, 4: Blackman-Harris), the one window that the properties describe. The
	// FFT (normalized by Normalization, without the mean when IgnoreDC) leaves OutputPin, its
	// magnitudes SpectrumOutputPin. SynchronizeType names no interval: results follow each FFT.
	[Processes( "TSLNoiseStats" )]
	class NoiseStats : Processor
	{
		static readonly double[][] s_CosineSums =
		{
			new[] { 1.0 },
			new[] { 0.5, 0.5 },
			new[] { 0.42323, 0.49755, 0.07922 },
			new[] { 0.35875, 0.48829, 0.14128, 0.01168 },
		};

		readonly List<double> m_Samples = new List<double>();
		long m_Skip;
		IntPtr m_Results;
		SynchronizationContext m_Context;

		protected internal override void Start()
		{
			m_Results = SLHost.SLHost_Create( "TSLNoiseStatResults" );
			m_Context = SynchronizationContext.Current;
		}

		protected internal override void Stop()
		{
			lock( this )
			{
				SLHost.SLHost_Free( m_Results );
				m_Results = IntPtr.Zero;
			}
		}

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			if( m_Results == IntPtr.Zero )
				return;

			int n = 1 << (int)Int( "Order" );
			long step = Int( "SamplingWindowStep" );
			if( step <= 0 )
				step = n;

			foreach( double v in Spectra.Real( buffer ) )
			{
				if( m_Skip > 0 )
				{
					--m_Skip;
					continue;
				}

				m_Samples.Add( v );
				if( m_Samples.Count < n )
					continue;

				Analyze( m_Samples.GetRange( 0, n ).ToArray(), buffer.GetSampleRate() );
				int drop = (int)Math.Min( step, m_Samples.Count );
				m_Samples.RemoveRange( 0, drop );
				m_Skip = step - drop;
			}
		}

		double[] Window( int n )
		{
			double[] a = s_CosineSums[ Int( "WindowType" ) == 0 ? 0 : Math.Max( 0, Math.Min( 3, (int)Int( "NumberTerms" ) - 1 ) ) ];
			var w = new double[ n ];
			for( int i = 0; i < n; ++i )
				for( int j = 0; j < a.Length; ++j )
					w[ i ] += ( j % 2 == 0 ? a[ j ] : -a[ j ] ) * Math.Cos( 2 * Math.PI * j * i / n );

			return w;
		}

		// The bins on each side of the window's spectral peak whose magnitude reaches the threshold.
		static int Lobe( double[] w, double threshold )
		{
			double[] re = (double[])w.Clone(), im = new double[ w.Length ];
			Spectra.Forward( re, im, 1 );
			double[] m = Spectra.Magnitudes( re, im );
			int lobe = 0;
			while( lobe + 1 < w.Length / 2 && m[ lobe + 1 ] >= threshold * m[ 0 ] )
				++lobe;

			return lobe;
		}

		static double dB( double ratio )
		{
			return 10 * Math.Log10( ratio );
		}

		void Result( string prop, double value )
		{
			SLHost.SLHost_SetDouble( m_Results, prop, value );
		}

		void Analyze( double[] x, double sampleRate )
		{
			int n = x.Length, half = n / 2;
			double mean = x.Average(), min = Double( "MinDataVal" ), max = Double( "MaxDataVal" );
			double fullScale = ( max - min ) * ( max - min ) / 8;

			double[] w = Window( n );
			double[] re = new double[ n ], im = new double[ n ];
			double offset = Bool( "IgnoreDC" ) ? mean : 0;
			for( int i = 0; i < n; ++i )
				re[ i ] = ( x[ i ] - offset ) * w[ i ];

			Spectra.Forward( re, im, 1 );
			var power = new double[ half + 1 ];
			double norm = n * w.Sum( v => v * v );
			for( int k = 0; k <= half; ++k )
				power[ k ] = ( re[ k ] * re[ k ] + im[ k ] * im[ k ] ) / norm * ( k == 0 || k == half ? 1 : 2 );

			double factor = Spectra.Factor( Int( "Normalization" ), n );
			double[] outRe = re.Select( v => v * factor ).ToArray(), outIm = im.Select( v => v * factor ).ToArray();
			Send( "OutputPin", new SLComplexBuffer( outRe, outIm, sampleRate ) );
			Send( "SpectrumOutputPin", new SLGenericBuffer( Spectra.Magnitudes( outRe, outIm ), sampleRate ) );

			// Each bin's owner: -1 noise, 0 DC, 1 the fundamental, h the h-th harmonic.
			long dcWidth = Int( "DCBinWidth" ), width = Int( "HarmonicBinWidth" );
			double threshold = Double( "WindowThreshold" );
			if( threshold > 0 )
			{
				int lobe = Lobe( w, threshold );
				dcWidth = lobe + 1;
				width = 2 * lobe + 1;
			}

			var owner = new int[ half + 1 ];
			for( int k = 0; k <= half; ++k )
				owner[ k ] = k < dcWidth ? 0 : -1;

			int fundBin = -1;
			for( int k = 0; k <= half; ++k )
				if( owner[ k ] != 0 && ( fundBin < 0 || power[ k ] > power[ fundBin ] ) )
					fundBin = k;

			if( fundBin < 0 )
				return;

			Own( owner, fundBin, width, 1 );
			double fundPower = 0, weighted = 0;
			for( int k = 0; k <= half; ++k )
				if( owner[ k ] == 1 )
				{
					fundPower += power[ k ];
					weighted += k * power[ k ];
				}

			double fundFractional = fundPower > 0 ? weighted / fundPower : fundBin;
			int harmonics = (int)Math.Max( 1, Int( "NumHarmonics" ) );
			var bins = new int[ harmonics ];
			bins[ 0 ] = fundBin;
			for( int h = 2; h <= harmonics; ++h )
			{
				double folded = ( h * fundFractional ) % n;
				bins[ h - 1 ] = (int)Math.Round( folded > half ? n - folded : folded );
				Own( owner, bins[ h - 1 ], width, h );
			}

			SLHost.SLHost_SetInt( m_Results, "FundBin", fundBin );
			Result( "FundBinFractional", fundFractional );
			SLHost.SLHost_SetInt( m_Results, "NumHarmonics", harmonics );
			SLHost.SLHost_ClearList( m_Results, "HarmonicBin" );
			for( int i = 0; i < harmonics; ++i )
				SLHost.SLHost_SetItem( m_Results, "HarmonicBin", i, 0, bins[ i ] );

			double frequency = fundFractional * sampleRate / n;
			Send( "FrequencyOutputPin", new SLGenericBuffer( new[] { frequency }, sampleRate ) );
			RaiseFrequency( frequency, sampleRate / 2 );

			// The bin mask: its values are bins.
			IntPtr mask = Sub( "BinMask" );
			int count = SLHost.SLHost_GetCount( mask, "Items" );
			var args = new object[] { m_Results, count > 0 };
			Raise( "OnBinMaskOpportunity", args );
			var masked = new bool[ half + 1 ];
			if( (bool)args[ 1 ] )
				for( int i = 0; i < SLHost.SLHost_GetCount( mask, "Items" ); ++i )
				{
					int bin = (int)SLHost.SLHost_GetItem( mask, "Items", i, 0 );
					if( bin >= 0 && bin <= half )
						masked[ bin ] = true;
				}

			SLHost.SLHost_ClearList( Handle, "Masked" );
			for( int k = 0; k <= half; ++k )
				SLHost.SLHost_SetItem( Handle, "Masked", k, 0, masked[ k ] ? 1 : 0 );

			var parts = new double[ harmonics + 1 ];
			double noise = 0;
			int noiseBins = 0, spur = -1;
			for( int k = 0; k <= half; ++k )
			{
				if( masked[ k ] )
					continue;

				if( owner[ k ] > 0 )
					parts[ owner[ k ] ] += power[ k ];

				if( owner[ k ] < 0 )
				{
					noise += power[ k ];
					++noiseBins;
				}

				if( owner[ k ] != 0 && owner[ k ] != 1 && ( spur < 0 || power[ k ] > power[ spur ] ) )
					spur = k;
			}

			double signal = parts[ 1 ], distortion = parts.Skip( 2 ).Sum();
			SLHost.SLHost_ClearList( m_Results, "Harmonic" );
			for( int h = 1; h <= harmonics; ++h )
				SLHost.SLHost_SetItem( m_Results, "Harmonic", h - 1, 0, dB( parts[ h ] / fullScale ) );

			double sinad = dB( signal / ( noise + distortion ) );
			Result( "Fundamental", dB( signal / fullScale ) );
			Result( "SNR", dB( signal / noise ) );
			Result( "SINAD", sinad );
			Result( "THD", dB( distortion / signal ) );
			Result( "ENOB", ( sinad - 1.76 ) / 6.02 );
			Result( "IntNoiseFloor", dB( noise / fullScale ) );
			Result( "AvgNoise", dB( noise / noiseBins / fullScale ) );
			Result( "SFDR", spur < 0 ? double.PositiveInfinity : dB( power[ fundBin ] / power[ spur ] ) );
			SLHost.SLHost_SetInt( m_Results, "SFDRBin", Math.Max( 0, spur ) );
			Result( "DataMean", mean );
			Result( "DCDataOffset", mean - ( max + min ) / 2 );
			Raise( "OnStatsAvailable", m_Results );
		}

		// The bins of width around center (within the spectrum) that no one owns yet go to who.
		static void Own( int[] owner, int center, long width, int who )
		{
			long first = center - width / 2;
			for( long k = Math.Max( 0, first ); k < first + width && k < owner.Length; ++k )
				if( owner[ k ] < 0 )
					owner[ k ] = who;
		}

		void RaiseFrequency( double frequency, double maxFrequency )
		{
			if( !Bool( "Synchronize" ) || m_Context == null )
			{
				Raise( "OnFrequencyResult", frequency, maxFrequency );
				return;
			}

			m_Context.Post( state =>
			{
				if( Handle != IntPtr.Zero )
					Raise( "OnFrequencyResult", frequency, maxFrequency );
			}, null );
		}
	}
}
