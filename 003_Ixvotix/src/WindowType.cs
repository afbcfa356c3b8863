//DocGen 

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// wtRect and wtHamming alias Rect (0) and Hamming (1).
	/// </summary>
	public enum WindowType : int
	{ 
		Rect,
		Hamming,
		wtRect = Rect,
		wtHamming = Hamming
	}
}
}
