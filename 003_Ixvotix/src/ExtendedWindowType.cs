//DocGen 

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// An int-backed enum whose only member, None, equals zero.
	/// </summary>
	public enum ExtendedWindowType : int
	{ 
		None
	}
}
}
