/*
 * Wraps a native complex sample buffer behind Size, SampleRate and an indexer, converting each
 * sample to and from System.Numerics.Complex.
 */
using System;

namespace Ixvotix.SignalLab
{
	// A buffer of Complex samples with its sample rate.
	public class ComplexBuffer
	{
		private Ixvotix.Imports.ISLComplexBuffer _m_Buffer;

		public ComplexBuffer( Ixvotix.Imports.ISLComplexBuffer ABuffer )
		{
			_m_Buffer = ABuffer;
		}

		public ComplexBuffer( int ASize )
		{
			_m_Buffer = new Ixvotix.Imports.SLComplexBuffer( ASize );
		}

		public Ixvotix.Imports.ISLComplexBuffer GetDelphiProxy()
		{
			return _m_Buffer;
		}

		public int Size
		{
			get { return _m_Buffer.GetSize(); }
			set { _m_Buffer.SetSize( value ); }
		}

		public double SampleRate
		{
			get { return _m_Buffer.GetSampleRate(); }
			set { _m_Buffer.SetSampleRate( value ); }
		}

		public System.Numerics.Complex this[ int AIndex ]
		{
			// A read makes two native calls, GetReal and GetImag, for the same index; a write
			// passes both parts in one SetValue call.
			get { return new System.Numerics.Complex( _m_Buffer.GetReal( AIndex ), _m_Buffer.GetImag( AIndex ) ); }
			set { _m_Buffer.SetValue( AIndex, value.Real, value.Imaginary ); }
		}
	}
}
