//DocGen 

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Scale is 0 and Energy is 1; fnScale and fnEnergy are aliases of those same two values.
	/// </summary>
	public enum FourierNormalization : int
	{ 
		Scale,
		Energy,
		fnScale = Scale,
		fnEnergy = Energy
	}
}
}
