//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a ComplexBufferGenEventArgs payload.
	/// </summary>
	public delegate void ComplexBufferGenEvent(object Sender, ComplexBufferGenEventArgs Args);
}
}
