using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab.LocalImports
{
}
