//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// A delegate type for events that hand over a sender and a RealRangeNotifyEventArgs.
	/// </summary>
	public delegate void RealRangeNotifyEvent(object Sender, RealRangeNotifyEventArgs Args);
}
}
