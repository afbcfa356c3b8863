//DocGen 

using OpenWire;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a ComplexNotifyEventArgs payload.
	/// </summary>
	public delegate void ComplexNotifyEvent(object Sender, ComplexNotifyEventArgs Args);
}
}
