// Stand-in for the OpenWire runtime's pin proxies.
namespace OpenWire.Proxy
{
    public class PinList
    {
    }

    public class StatePin
    {
    }
}
