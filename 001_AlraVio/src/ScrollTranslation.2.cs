using System.Windows.Forms;

namespace AlraVio
{
    // The scroll has the following properties:
    // (1) Values, the Minimum and Maximum
    // (2) The control extent
    // (3) The ScrollBarSizeRatio
    // 
    // When any of these are changed, it will update.  When it is updated, using
    // the Value it will update the positions.
    //
    // When the scroll bar has moved it, it will calculate a value change that can be
    // handled in the scroll event.
    // 
    // When ReverseEnds is applied, the ends are reversed and the position calculations will
    // match that.
    public class ScrollTranslation
    {
        private int scrollBarHandlePixelOffset = 0;
        private int maxScrollBarTranslation;
        private int scrollBarHandleLength;

        private int value;
        private float scrollBarSizeRatio; // 9"/20" = .45
        private int controlFrameLength;
        private int min;
        private int max;
        private bool reverseEnds = false;

        public int Min
        {
            get { return min; }
            set { min = value; Calculate(); }
        }

        public int Max
        {
            get { return max; }
            set { max = value; Calculate(); }
        }

        public int ControlFrameLength
        {
            get { return controlFrameLength; }
            set { controlFrameLength = value; Calculate(); }
        }

        public float ScrollBarSizeRatio
        {
            get { return scrollBarSizeRatio; }
            set { scrollBarSizeRatio = value; Calculate(); }
        }

        public int Value
        {
            get { return value; }
            set { 
                this.value = value;
                SetScrollByValue();
            }
        }

        public void Calculate()
        {
            float unviableRatio = (1.0f - scrollBarSizeRatio);
            scrollBarHandleLength = (int) (scrollBarSizeRatio * controlFrameLength);
            maxScrollBarTranslation = (int)(unviableRatio * controlFrameLength);
            SetScrollByValue();
        }

        public void SetScrollByValue()
        {
            float range = (Max - Min);
            float ratio = (Value - Min) / range;
            if (reverseEnds)
            {
                ratio = 1.0f - ratio;
            }

            scrollBarHandlePixelOffset = (int) (maxScrollBarTranslation * ratio);
            
        }

        public int ScrollBarHandleOffset { get { return scrollBarHandlePixelOffset; } }
        public int ScrollBarHandleLength { get { return scrollBarHandleLength; } }

        private void ScrollContentUp(int deltaTranslationPixels)
        {
            scrollBarHandlePixelOffset += deltaTranslationPixels;
            if (scrollBarHandlePixelOffset > maxScrollBarTranslation)
            {
                scrollBarHandlePixelOffset = maxScrollBarTranslation;
            }
        }

        public void ScrollToEnd()
        {
            scrollBarHandlePixelOffset = maxScrollBarTranslation;
            UpdateValue();
        }

        private void ScrollContentDown(int deltaTranslationPixels)
        {
            scrollBarHandlePixelOffset -= deltaTranslationPixels;
            if (scrollBarHandlePixelOffset < 0)
                scrollBarHandlePixelOffset = 0;
        }

        public void ScrollDelta(int deltaTranslationPixels)
        {
            if (deltaTranslationPixels > 0)
            {
                ScrollContentUp(deltaTranslationPixels);
            }
            else
            {
                ScrollContentDown(-deltaTranslationPixels);
            }
            UpdateValue();
        }

        private void UpdateValue()
        {
            float ratio = maxScrollBarTranslation > 0 ? ((float)scrollBarHandlePixelOffset) / maxScrollBarTranslation : 0f;

            // Reverse ScrollHandle
            if (reverseEnds)
            {
                ratio = 1.0f - ratio;
            }

            float range = (Max - Min);
            value = (int)(ratio * range) + min;
        }

        internal void ReverseEnds(bool p)
        {
            reverseEnds = p;
        }
    }
}
