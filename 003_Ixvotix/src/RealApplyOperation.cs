//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Numbered like ComplexApplyOperation, from Add at 0 to Set at 6.
	/// </summary>
	public enum RealApplyOperation : int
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
