//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a ProcessIntegerNotifyArgs payload.
	/// </summary>
	public delegate void ProcessIntegerNotify(object Sender, ProcessIntegerNotifyArgs Args);
}
}
