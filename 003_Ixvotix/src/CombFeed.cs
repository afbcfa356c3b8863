//DocGen 

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// An int-backed choice of Forward (0) or Back (1).
	/// </summary>
	public enum CombFeed : int
	{ 
		Forward,
		Back
	}
}
}
