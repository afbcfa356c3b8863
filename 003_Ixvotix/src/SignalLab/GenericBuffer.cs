using System;

namespace Ixvotix.SignalLab
{
	// A buffer of samples of any of the data types, as Real(double) values, with its sample rate.
	public class GenericBuffer
	{
		private Ixvotix.Imports.ISLGenericBuffer _m_Buffer;

		public GenericBuffer( Ixvotix.Imports.ISLGenericBuffer ABuffer )
		{
			_m_Buffer = ABuffer;
		}

		public GenericBuffer( int ASize )
		{
			_m_Buffer = new Ixvotix.Imports.SLGenericBuffer( ASize );
		}

		public Ixvotix.Imports.ISLGenericBuffer GetDelphiProxy()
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

		public double this[ int AIndex ]
		{
			get { return _m_Buffer.GetValue( AIndex ); }
			set { _m_Buffer.SetValue( AIndex, value ); }
		}
	}
}
