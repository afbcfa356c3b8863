//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// A delegate type for events that hand over a sender and an ErrorEventArgs.
	/// </summary>
	public delegate void ErrorEvent(object Sender, ErrorEventArgs Args);
}
}
