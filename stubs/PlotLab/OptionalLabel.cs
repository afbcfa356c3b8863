// Stand-in for the signal components' optional label setting, as the plot's mouse hit point
// uses it (a plain property here).
using Vcl;

namespace Ixvotix.SignalLab
{
    public class OptionalLabel
    {
        public VclFont Font { get; set; }
    }
}
