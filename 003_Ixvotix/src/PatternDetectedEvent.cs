//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a PatternDetectedEventArgs payload.
	/// </summary>
	public delegate void PatternDetectedEvent(object Sender, PatternDetectedEventArgs Args);
}
}
