//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Int-backed, so Stop is 0, Repeat is 1 and Zero is 2.
	/// </summary>
	public enum PlayerMode : int
	{ 
		Stop,
		Repeat,
		Zero
	}
}
}
