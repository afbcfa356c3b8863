/*
 * Vertical narrow scroll bar that fixes the base orientation to the Y axis and lets internal code
 * re-place the handle from the current Value.
 */
using System.Windows.Forms;

namespace AlraVio
{
    public enum eNarrowVerticalOrientation { eLeft, eRight };

    public class NarrowVScrollBar : NarrowScrollBar
    {
        public NarrowVScrollBar () : base(eOrientation.eVertical)
        {

        }

        internal void SetScrollByValue()
        {
            scrollTranslation.SetScrollByValue();
        }
    }
}
