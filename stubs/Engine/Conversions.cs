// Stand-in for the native signal package's conversions (see README.md) between real, complex and
// integer data, and between the Cartesian and polar forms of complex data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// A complex buffer of RealInputPin's samples plus i times ImagInputPin's; a pin that is not
	// connected counts as zeros.
	[Processes( "TSLRealToComplex" )]
	class RealToComplex : MultiInputProcessor
	{
		protected override bool ComplexOutput
		{
			get { return true; }
		}

		protected override Complex[] Combine( Dictionary<string, Complex[]> inputs, int length )
		{
			return At( inputs, "RealInputPin", length ).Zip( At( inputs, "ImagInputPin", length ), ( re, im ) => new Complex( re.Real, im.Real ) ).ToArray();
		}
	}

	// The complex samples of magnitude MagnInputPin and phase PhaseInputPin (radians); a pin that is
	// not connected counts as zeros.
	[Processes( "TSLPolarToCart" )]
	class PolarToCart : RealToComplex
	{
		protected override Complex[] Combine( Dictionary<string, Complex[]> inputs, int length )
		{
			return At( inputs, "MagnInputPin", length ).Zip( At( inputs, "PhaseInputPin", length ),
				( magnitude, phase ) => Complex.FromPolarCoordinates( magnitude.Real, phase.Real ) ).ToArray();
		}
	}

	// The real parts on RealOutputPin, the imaginary parts on ImagOutputPin.
	[Processes( "TSLComplexToReal" )]
	class ComplexToReal : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			var input = (SLComplexBuffer)buffer;
			Send( "RealOutputPin", new SLGenericBuffer( (double[])input.Real.Clone(), buffer.GetSampleRate() ) );
			Send( "ImagOutputPin", new SLGenericBuffer( (double[])input.Imag.Clone(), buffer.GetSampleRate() ) );
		}
	}

	// The magnitudes on MagnOutputPin, the phases (radians, -pi to pi) on PhaseOutputPin.
	[Processes( "TSLCartToPolar" )]
	class CartToPolar : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			Complex[] samples = MultiInputProcessor.Samples( buffer );
			Send( "MagnOutputPin", new SLGenericBuffer( samples.Select( c => c.Magnitude ).ToArray(), buffer.GetSampleRate() ) );
			Send( "PhaseOutputPin", new SLGenericBuffer( samples.Select( c => c.Phase ).ToArray(), buffer.GetSampleRate() ) );
		}
	}

	// Each sample to the nearest integer when Round ("Round the samples"; Math.Round, halves to the
	// even one), else its integer part.
	[Processes( "TSLRealToInt" )]
	class RealToInt : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			bool round = Bool( "Round" );
			int[] values = ( (SLGenericBuffer)buffer ).Values.Select( v => (int)( round ? Math.Round( v ) : v ) ).ToArray();
			Send( "OutputPin", new SLIntegerBuffer( values, buffer.GetSampleRate() ) );
		}
	}

	[Processes( "TSLIntToReal" )]
	class IntToReal : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] values = ( (SLIntegerBuffer)buffer ).Values.Select( v => (double)v ).ToArray();
			Send( "OutputPin", new SLGenericBuffer( values, buffer.GetSampleRate() ) );
		}
	}
}
