//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Int-backed, so Rising is 0 and Falling is 1.
	/// </summary>
	public enum TriggerEdge : int
	{ 
		Rising,
		Falling
	}
}
}
