//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The members are numbered from 0 in order, so And is 6 and Set is 11. Reordering the members
	/// would change these values.
	/// </summary>
	public enum IntApplyOperation : int
	{ 
		Add,
		Subtract,
		SubtractConst,
		Multiply,
		Divide,
		DivideConst,
		And,
		Or,
		Xor,
		LShift,
		RShift,
		Set
	}
}
}
