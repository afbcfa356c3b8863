//DocGen 

using Ixvotix.SignalLab;

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// Raised with the handler's owner as Sender and the progress counts in Args.
	/// </summary>
	public delegate void SignalProgressEvent(object Sender, SignalProgressEventArgs Args);
}
}
