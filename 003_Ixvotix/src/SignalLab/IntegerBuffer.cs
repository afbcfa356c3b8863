/*
 * Wraps a native integer sample buffer, either given or created with ASize samples, passing Size,
 * SampleRate and each indexed sample straight through to it.
 */
using System;

namespace Ixvotix.SignalLab
{
	// A buffer of Integer samples with its sample rate.
	public class IntegerBuffer
	{
		private Ixvotix.Imports.ISLIntegerBuffer _m_Buffer;

		public IntegerBuffer( Ixvotix.Imports.ISLIntegerBuffer ABuffer )
		{
			_m_Buffer = ABuffer;
		}

		public IntegerBuffer( int ASize )
		{
			_m_Buffer = new Ixvotix.Imports.SLIntegerBuffer( ASize );
		}

		public Ixvotix.Imports.ISLIntegerBuffer GetDelphiProxy()
		{
			return _m_Buffer;
		}

		public int Size
		{
			get { return _m_Buffer.GetSize(); }
			set { _m_Buffer.SetSize( value ); }
		}

		/// <summary>
		/// The sample rate is a double although the samples are int.
		/// </summary>
		public double SampleRate
		{
			get { return _m_Buffer.GetSampleRate(); }
			set { _m_Buffer.SetSampleRate( value ); }
		}

		public int this[ int AIndex ]
		{
			get { return _m_Buffer.GetValue( AIndex ); }
			set { _m_Buffer.SetValue( AIndex, value ); }
		}
	}
}
