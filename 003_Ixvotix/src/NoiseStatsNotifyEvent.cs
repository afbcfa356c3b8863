//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a NoiseStatsNotifyEventArgs payload.
	/// </summary>
	public delegate void NoiseStatsNotifyEvent(object Sender, NoiseStatsNotifyEventArgs Args);
}
}
