//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// The handler signature for events that carry a BinMaskOpportunityEventArgs payload.
	/// </summary>
	public delegate void BinMaskOpportunityEvent(object Sender, BinMaskOpportunityEventArgs Args);
}
}
