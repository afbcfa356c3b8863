//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a SnapshotEventArgs payload.
	/// </summary>
	public delegate void SnapshotEvent(object Sender, SnapshotEventArgs Args);
}
}
