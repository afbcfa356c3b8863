//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// A delegate type for events that hand over a sender and a RealNotifyEventArgs.
	/// </summary>
	public delegate void RealNotifyEvent(object Sender, RealNotifyEventArgs Args);
}
}
