// Stand-in for the native signal package's user-defined filters (see README.md): GenericComplex
// and GenericInt hand each input buffer to the user's ProcessData handler and send what it makes.
using System;
using System.Runtime.InteropServices;
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// Each buffer at InputPin goes to the ProcessData handler (OnProcessData: input buffer, output
	// buffer, out the buffer to send, ref SendOutputData) with an output buffer of the input's size
	// and sample rate; the buffer it hands back leaves OutputPin when SendOutputData is true. The
	// files are silent on its first value: true, so a handler that fills the output buffer sends it;
	// with no handler nothing is sent. SendData(buffer) sends the buffer on OutputPin at any time.
	abstract class GenericFilter : Processor
	{
		protected abstract SLBuffer NewOutput( SLBuffer input );

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			var args = new object[] { buffer, NewOutput( buffer ), IntPtr.Zero, true };
			if( !Raise( "OnProcessData", args ) )
				return;

			SLBuffer output = Take( (IntPtr)args[ 2 ] ) ?? (SLBuffer)args[ 1 ];
			if( (bool)args[ 3 ] )
				Send( "OutputPin", output );
		}

		// The buffer crosses as the interface pointer that the call's marshalling holds (and releases).
		protected internal override void Method( string method, IntPtr arg )
		{
			if( method == "SendData" )
				Send( "OutputPin", (SLBuffer)Marshal.GetObjectForIUnknown( arg ) );
		}

		// The buffer behind the interface pointer that the handler handed back with a reference
		// (GetInstance).
		static SLBuffer Take( IntPtr instance )
		{
			if( instance == IntPtr.Zero )
				return null;

			var buffer = (SLBuffer)Marshal.GetObjectForIUnknown( instance );
			Marshal.Release( instance );
			return buffer;
		}
	}

	[Processes( "TSLGenericComplex" )]
	class GenericComplex : GenericFilter
	{
		protected override SLBuffer NewOutput( SLBuffer input )
		{
			int size = ( (SLComplexBuffer)input ).Real.Length;
			return new SLComplexBuffer( new double[ size ], new double[ size ], input.GetSampleRate() );
		}
	}

	[Processes( "TSLGenericInt" )]
	class GenericInt : GenericFilter
	{
		protected override SLBuffer NewOutput( SLBuffer input )
		{
			return new SLIntegerBuffer( new int[ ( (SLIntegerBuffer)input ).Values.Length ], input.GetSampleRate() );
		}
	}
}
