/*
 * Horizontal narrow scroll bar that fixes the base orientation so drags and layout follow the X
 * axis.
 */
using System.Windows.Forms;

namespace AlraVio
{
    public enum eNarrowHorizontalOrientation { eTop, eBottom };

    public class NarrowHScrollBar : NarrowScrollBar
    {
        public NarrowHScrollBar () : base(eOrientation.eHorizontal)
        {

        }
    }
}
