//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a FrequencyEventArgs payload.
	/// </summary>
	public delegate void FrequencyEvent(object Sender, FrequencyEventArgs Args);
}
}
