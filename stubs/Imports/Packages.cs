// Stand-ins for the packages that 003's package forces to initialise before its own: the base
// package (BasicLab) and the basic signal package (SignalLabBasic). Their work is done by the
// runtime here, so initialising them loads nothing.
namespace Ixvotix.BasicLab
{
	public static class Package
	{
		public static void ____ForceInit____()
		{
		}
	}
}

namespace Ixvotix.SignalLabBasic
{
	public static class Package
	{
		public static void ____ForceInit____()
		{
		}
	}
}
