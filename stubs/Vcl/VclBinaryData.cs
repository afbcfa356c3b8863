// Stand-in for the Vcl runtime's VclBinaryData: a component's streamed internal data.
namespace Vcl
{
    public class VclBinaryData
    {
    }
}
