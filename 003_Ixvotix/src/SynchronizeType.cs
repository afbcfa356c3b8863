//DocGen 

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Backed by int; NotSynchronized is 0 and TimeInterval is 1.
	/// </summary>
	public enum SynchronizeType : int
	{ 
		NotSynchronized,
		TimeInterval
	}
}
}
