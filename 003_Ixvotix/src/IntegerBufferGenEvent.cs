//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry an IntegerBufferGenEventArgs payload.
	/// </summary>
	public delegate void IntegerBufferGenEvent(object Sender, IntegerBufferGenEventArgs Args);
}
}
