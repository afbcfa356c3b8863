// Stand-in for the native signal package's arithmetic components (see README.md): the ones that
// combine several inputs (Add, Multiply, Subtract and their complex forms), apply a constant to
// each sample (ApplyComplexConst, ApplyIntConst) or conjugate complex samples (Conjugate).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// A component with several input pins: each buffer waits at its pin until each connected input
	// pin has one, then one buffer of each pin (in the order they came) is combined; none when the
	// last source was disconnected while its buffer was on the way. The output is complex when an
	// input is (or the component makes complex data). The files are silent on inputs of different
	// lengths: the result is as long as the shortest, at the sample rate of the buffer that
	// completed the set.
	abstract class MultiInputProcessor : Processor
	{
		readonly Dictionary<string, Queue<SLBuffer>> m_Waiting = new Dictionary<string, Queue<SLBuffer>>();

		// The samples of the connected input pins by pin name, real ones with zero imaginary parts.
		protected abstract Complex[] Combine( Dictionary<string, Complex[]> inputs, int length );

		protected virtual bool ComplexOutput
		{
			get { return false; }
		}

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			Queue<SLBuffer> queue;
			if( !m_Waiting.TryGetValue( pin, out queue ) )
				m_Waiting[ pin ] = queue = new Queue<SLBuffer>();

			queue.Enqueue( buffer );
			List<string> connected = ConnectedInputs();
			if( connected.Count == 0 || !connected.All( name => m_Waiting.TryGetValue( name, out queue ) && queue.Count > 0 ) )
				return;

			Dictionary<string, SLBuffer> buffers = connected.ToDictionary( name => name, name => m_Waiting[ name ].Dequeue() );
			Dictionary<string, Complex[]> inputs = buffers.ToDictionary( input => input.Key, input => Samples( input.Value ) );
			Complex[] result = Combine( inputs, inputs.Values.Min( samples => samples.Length ) );
			if( ComplexOutput || buffers.Values.Any( input => input is SLComplexBuffer ) )
				Send( "OutputPin", Buffer( result, buffer.GetSampleRate() ) );
			else
				Send( "OutputPin", new SLGenericBuffer( result.Select( c => c.Real ).ToArray(), buffer.GetSampleRate() ) );
		}

		// The samples at the pin; zeros when the pin is not connected.
		protected static Complex[] At( Dictionary<string, Complex[]> inputs, string pin, int length )
		{
			Complex[] samples;
			return inputs.TryGetValue( pin, out samples ) ? samples : new Complex[ length ];
		}

		internal static Complex[] Samples( SLBuffer buffer )
		{
			var real = buffer as SLGenericBuffer;
			if( real != null )
				return real.Values.Select( v => new Complex( v, 0 ) ).ToArray();

			var complex = (SLComplexBuffer)buffer;
			return complex.Real.Zip( complex.Imag, ( re, im ) => new Complex( re, im ) ).ToArray();
		}

		internal static SLComplexBuffer Buffer( Complex[] samples, double sampleRate )
		{
			return new SLComplexBuffer( samples.Select( c => c.Real ).ToArray(), samples.Select( c => c.Imaginary ).ToArray(), sampleRate );
		}
	}

	// The sum or product of the buffers of all the connected InputPins, sample by sample.
	abstract class Fold : MultiInputProcessor
	{
		protected abstract Complex Apply( Complex a, Complex b );

		protected override Complex[] Combine( Dictionary<string, Complex[]> inputs, int length )
		{
			return inputs.Values.Aggregate( ( a, b ) => a.Zip( b, Apply ).ToArray() );
		}
	}

	[Processes( "TSLAdd", "TSLAddComplex" )]
	class Add : Fold
	{
		protected override Complex Apply( Complex a, Complex b )
		{
			return a + b;
		}
	}

	[Processes( "TSLMultiply", "TSLMultiplyComplex" )]
	class Multiply : Fold
	{
		protected override Complex Apply( Complex a, Complex b )
		{
			return a * b;
		}
	}

	// PositiveInputPin minus NegativeInputPin; a pin that is not connected counts as zeros.
	[Processes( "TSLSubtract", "TSLSubtractComplex" )]
	class Subtract : MultiInputProcessor
	{
		protected override Complex[] Combine( Dictionary<string, Complex[]> inputs, int length )
		{
			return At( inputs, "PositiveInputPin", length ).Zip( At( inputs, "NegativeInputPin", length ), ( a, b ) => a - b ).ToArray();
		}
	}

	// The complex constant RealValue + i ImagValue applied to each sample by ApplyOperation. The
	// files are silent on the order of the operands: Subtract and Divide take the constant from or
	// divide the sample by it, SubtractConst and DivideConst take the sample from or divide the
	// constant by it, Set replaces the sample.
	[Processes( "TSLApplyComplexConst" )]
	class ApplyComplexConst : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			var value = new Complex( Double( "RealValue" ), Double( "ImagValue" ) );
			int operation = (int)Int( "ApplyOperation" );
			Complex[] samples = MultiInputProcessor.Samples( buffer );
			for( int i = 0; i < samples.Length; ++i )
			{
				Complex x = samples[ i ];
				switch( operation )
				{
					case 0: x += value; break;        // Add
					case 1: x -= value; break;        // Subtract
					case 2: x = value - x; break;     // SubtractConst
					case 3: x *= value; break;        // Multiply
					case 4: x /= value; break;        // Divide
					case 5: x = value / x; break;     // DivideConst
					default: x = value; break;        // Set
				}

				samples[ i ] = x;
			}

			Send( "OutputPin", MultiInputProcessor.Buffer( samples, buffer.GetSampleRate() ) );
		}
	}

	// The integer constant Value applied to each sample by ApplyOperation, the operands in the order
	// of ApplyComplexConst; LShift and RShift shift the sample by Value bits.
	[Processes( "TSLApplyIntConst" )]
	class ApplyIntConst : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			int value = (int)Int( "Value" ), operation = (int)Int( "ApplyOperation" );
			int[] samples = (int[])( (SLIntegerBuffer)buffer ).Values.Clone();
			for( int i = 0; i < samples.Length; ++i )
			{
				int x = samples[ i ];
				switch( operation )
				{
					case 0: x += value; break;        // Add
					case 1: x -= value; break;        // Subtract
					case 2: x = value - x; break;     // SubtractConst
					case 3: x *= value; break;        // Multiply
					case 4: x /= value; break;        // Divide
					case 5: x = value / x; break;     // DivideConst
					case 6: x &= value; break;        // And
					case 7: x |= value; break;        // Or
					case 8: x ^= value; break;        // Xor
					case 9: x <<= value; break;       // LShift
					case 10: x >>= value; break;      // RShift
					default: x = value; break;        // Set
				}

				samples[ i ] = x;
			}

			Send( "OutputPin", new SLIntegerBuffer( samples, buffer.GetSampleRate() ) );
		}
	}

	// The complex conjugate of each sample; Flip ("Reverse order") reverses the order of the samples.
	[Processes( "TSLConjugate" )]
	class Conjugate : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			var input = (SLComplexBuffer)buffer;
			double[] real = (double[])input.Real.Clone(), imag = input.Imag.Select( v => -v ).ToArray();
			if( Bool( "Flip" ) )
			{
				Array.Reverse( real );
				Array.Reverse( imag );
			}

			Send( "OutputPin", new SLComplexBuffer( real, imag, buffer.GetSampleRate() ) );
		}
	}
}
