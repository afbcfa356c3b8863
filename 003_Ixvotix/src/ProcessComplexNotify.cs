//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a ProcessComplexNotifyArgs payload.
	/// </summary>
	public delegate void ProcessComplexNotify(object Sender, ProcessComplexNotifyArgs Args);
}
}
