//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a TriggerEventArgs payload.
	/// </summary>
	public delegate void TriggerEvent(object Sender, TriggerEventArgs Args);
}
}
