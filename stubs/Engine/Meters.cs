// Stand-in for the native signal package's meters (see README.md): each buffer that reaches
// InputPin gives one value, raised as ValueChange and sent on the output pin(s) as a one-sample
// buffer.
using System;
using System.Linq;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	abstract class Meter : Processor
	{
		protected abstract double Measure( double[] values );

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double value = Measure( ( (SLGenericBuffer)buffer ).Values );
			Raise( "OnValueChange", value );
			Send( "OutputPin", new SLGenericBuffer( new[] { value }, buffer.GetSampleRate() ) );
		}
	}

	// Root mean square of each buffer.
	[Processes( "TSLRMSMeter" )]
	class RMSMeter : Meter
	{
		protected override double Measure( double[] values )
		{
			return Math.Sqrt( values.Sum( v => v * v ) / values.Length );
		}
	}

	// Mean of each buffer.
	[Processes( "TSLMean" )]
	class Mean : Meter
	{
		protected override double Measure( double[] values )
		{
			return values.Average();
		}
	}

	// Minimum and maximum of each buffer.
	[Processes( "TSLMinMax" )]
	class MinMax : Processor
	{
		protected internal override void Process( string pin, SLBuffer buffer )
		{
			double[] values = ( (SLGenericBuffer)buffer ).Values;
			double min = values.Min(), max = values.Max();
			Raise( "OnValueChange", min, max );
			Send( "MinOutputPin", new SLGenericBuffer( new[] { min }, buffer.GetSampleRate() ) );
			Send( "MaxOutputPin", new SLGenericBuffer( new[] { max }, buffer.GetSampleRate() ) );
		}
	}
}
