/*
 * Holds the state of one integer generation request: an output buffer plus the Populated and
 * Finished flags.
 */
using System;

namespace Ixvotix.SignalLab
{
public class IntegerBufferGenEventArgs : System.EventArgs
{
	// Fields
	private IntegerBuffer _m_OutBuffer;
	private Boolean _m_Populated;
	private Boolean _m_Finished;
	public IntegerBuffer OutBuffer
	{
		get
		{
			return _m_OutBuffer;
		}
		set
		{
			_m_OutBuffer = value;
		}
	}
	/// <summary>
	/// All three properties are settable, so a handler can replace the buffer and report both
	/// flags.
	/// </summary>
	public Boolean Populated
	{
		get
		{
			return _m_Populated;
		}
		set
		{
			_m_Populated = value;
		}
	}
	public Boolean Finished
	{
		get
		{
			return _m_Finished;
		}
		set
		{
			_m_Finished = value;
		}
	}

	// Constructors

	public IntegerBufferGenEventArgs(IntegerBuffer _a_OutBuffer, Boolean _a_Populated, Boolean _a_Finished)
	{
		_m_OutBuffer = _a_OutBuffer;
		_m_Populated = _a_Populated;
		_m_Finished = _a_Finished;
	}
}
}
