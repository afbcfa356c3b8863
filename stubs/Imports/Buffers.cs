// Stand-in for the buffer interfaces (Ixvotix.Imports) through which the native package and the
// components hand data buffers to each other, with the buffer object behind them. Mono passes an
// object through such an interface to native code and back as the same object.
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.Imports
{
	[ComVisible( true ), Guid( "3B0E51C2-7A64-4C1F-9D2B-5E8A1F0C6D01" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
	public interface ISLGenericBuffer
	{
		IntPtr GetInstance();
		int GetSize();
		void SetSize( int ASize );
		double GetSampleRate();
		void SetSampleRate( double ASampleRate );
		double GetValue( int AIndex );
		void SetValue( int AIndex, double AValue );
	}

	[ComVisible( true ), Guid( "3B0E51C2-7A64-4C1F-9D2B-5E8A1F0C6D02" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
	public interface ISLComplexBuffer
	{
		IntPtr GetInstance();
		int GetSize();
		void SetSize( int ASize );
		double GetSampleRate();
		void SetSampleRate( double ASampleRate );
		double GetReal( int AIndex );
		double GetImag( int AIndex );
		void SetValue( int AIndex, double AReal, double AImag );
	}

	[ComVisible( true ), Guid( "3B0E51C2-7A64-4C1F-9D2B-5E8A1F0C6D03" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
	public interface ISLIntegerBuffer
	{
		IntPtr GetInstance();
		int GetSize();
		void SetSize( int ASize );
		double GetSampleRate();
		void SetSampleRate( double ASampleRate );
		int GetValue( int AIndex );
		void SetValue( int AIndex, int AValue );
	}

	// The buffers behind the interfaces: samples and their sample rate. The instance is the
	// interface pointer that native code receives for the buffer.
	public abstract class SLBuffer
	{
		double m_SampleRate;

		public double GetSampleRate()
		{
			return m_SampleRate;
		}

		public void SetSampleRate( double ASampleRate )
		{
			m_SampleRate = ASampleRate;
		}
	}

	public class SLGenericBuffer : SLBuffer, ISLGenericBuffer
	{
		double[] m_Values;

		public SLGenericBuffer( int ASize )
		{
			m_Values = new double[ ASize ];
		}

		public SLGenericBuffer( double[] AValues, double ASampleRate )
		{
			m_Values = AValues;
			SetSampleRate( ASampleRate );
		}

		// The samples themselves, for the engine.
		public double[] Values
		{
			get { return m_Values; }
		}

		public IntPtr GetInstance()
		{
			return Marshal.GetComInterfaceForObject( this, typeof( ISLGenericBuffer ) );
		}

		public int GetSize()
		{
			return m_Values.Length;
		}

		public void SetSize( int ASize )
		{
			Array.Resize( ref m_Values, ASize );
		}

		public double GetValue( int AIndex )
		{
			return m_Values[ AIndex ];
		}

		public void SetValue( int AIndex, double AValue )
		{
			m_Values[ AIndex ] = AValue;
		}
	}

	public class SLComplexBuffer : SLBuffer, ISLComplexBuffer
	{
		double[] m_Real;
		double[] m_Imag;

		public SLComplexBuffer( int ASize )
		{
			m_Real = new double[ ASize ];
			m_Imag = new double[ ASize ];
		}

		public SLComplexBuffer( double[] AReal, double[] AImag, double ASampleRate )
		{
			m_Real = AReal;
			m_Imag = AImag;
			SetSampleRate( ASampleRate );
		}

		// The samples themselves, for the engine.
		public double[] Real
		{
			get { return m_Real; }
		}

		public double[] Imag
		{
			get { return m_Imag; }
		}

		public IntPtr GetInstance()
		{
			return Marshal.GetComInterfaceForObject( this, typeof( ISLComplexBuffer ) );
		}

		public int GetSize()
		{
			return m_Real.Length;
		}

		public void SetSize( int ASize )
		{
			Array.Resize( ref m_Real, ASize );
			Array.Resize( ref m_Imag, ASize );
		}

		public double GetReal( int AIndex )
		{
			return m_Real[ AIndex ];
		}

		public double GetImag( int AIndex )
		{
			return m_Imag[ AIndex ];
		}

		public void SetValue( int AIndex, double AReal, double AImag )
		{
			m_Real[ AIndex ] = AReal;
			m_Imag[ AIndex ] = AImag;
		}
	}

	public class SLIntegerBuffer : SLBuffer, ISLIntegerBuffer
	{
		int[] m_Values;

		public SLIntegerBuffer( int ASize )
		{
			m_Values = new int[ ASize ];
		}

		public SLIntegerBuffer( int[] AValues, double ASampleRate )
		{
			m_Values = AValues;
			SetSampleRate( ASampleRate );
		}

		// The samples themselves, for the engine.
		public int[] Values
		{
			get { return m_Values; }
		}

		public IntPtr GetInstance()
		{
			return Marshal.GetComInterfaceForObject( this, typeof( ISLIntegerBuffer ) );
		}

		public int GetSize()
		{
			return m_Values.Length;
		}

		public void SetSize( int ASize )
		{
			Array.Resize( ref m_Values, ASize );
		}

		public int GetValue( int AIndex )
		{
			return m_Values[ AIndex ];
		}

		public void SetValue( int AIndex, int AValue )
		{
			m_Values[ AIndex ] = AValue;
		}
	}
}
