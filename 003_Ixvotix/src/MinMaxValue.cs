//DocGen 

namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// A plain value pair. A default instance has both Min and Max set to 0.
	/// </summary>
	public struct MinMaxValue
	{
		  public double Min;
		  public double Max;
	}
}
}
