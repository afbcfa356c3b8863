//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Int-backed, so Tone is 0 and SawToothDown is 6.
	/// </summary>
	public enum SignalType : int
	{ 
		Tone,
		Triangle,
		Square,
		Dc,
		Jaehne,
		SawToothUp,
		SawToothDown
	}
}
}
