//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Int-backed, so Power is 0 and Amplitude is 1.
	/// </summary>
	public enum LdBMode : int
	{ 
		Power,
		Amplitude
	}
}
}
