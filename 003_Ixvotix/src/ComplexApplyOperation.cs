//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The members are int-backed and numbered from 0 in order, so Set is 6.
	/// </summary>
	public enum ComplexApplyOperation : int
	{ 
		Add,
		Subtract,
		SubtractConst,
		Multiply,
		Divide,
		DivideConst,
		Set
	}
}
}
