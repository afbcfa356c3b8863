/*
 * Converts a scroll bar handle position into a content offset for a window that shows part of a
 * larger content area. SetParameters must run first: it derives the handle length and the travel
 * ranges of the handle and window from the three sizes. Scroll calls move only the handle offset,
 * clamped to zero through the handle's travel, and WindowTranslation scales that offset into a
 * negative content shift.
 */
using System;

namespace AlraVio
{
    class ScrollTranslation
    {
        float windowToContentScrollRatio;

        int contentSize;
        int windowSize;
        int scrollBarSize;

        int maxScrollBarTranslation;
        int maxWindowTranslation;
        int scrollBarHandleLength;

        int scrollBarHandleOffset = 0;

        public void SetParameters(int contentSize, int windowSize, int scrollBarSize)
        {
            this.contentSize = contentSize;
            this.windowSize = windowSize;
            this.scrollBarSize = scrollBarSize;

            // Example: content 1000, window 250, bar 200 gives ratio 0.25, handle length 50,
            // handle travel 150 and window travel 750.
            windowToContentScrollRatio = (float)windowSize / (float)contentSize;

            maxWindowTranslation = 0;
            // When the content fits, the ratio is clamped to 1, so the handle fills the bar, both
            // travels become zero and IsScrollNeeded returns false.
            if (windowToContentScrollRatio > 1)
            {
                windowToContentScrollRatio = 1;
                scrollBarHandleOffset = 0;
            }
            else
            {
                maxWindowTranslation = contentSize - windowSize;
            }

            float contentToWindowScrollRatio = 1 - windowToContentScrollRatio;
            scrollBarHandleLength = (int)(windowToContentScrollRatio * scrollBarSize);
            maxScrollBarTranslation = (int)(contentToWindowScrollRatio * scrollBarSize);
        }

        public bool IsScrollNeeded() {
            // The exact float comparison holds because SetParameters assigns exactly 1 in the
            // clamped case.
            if (windowToContentScrollRatio == 1)
                return false;
            else return true;
        }

        public int WindowTranslation
        {
            get
            {
                // Guards the division below when the handle cannot move.
                if (maxScrollBarTranslation == 0)
                {
                    return 0;
                }
                float scrollBarHandleRatio = (float)scrollBarHandleOffset / (float)maxScrollBarTranslation;

                float windowTranslation;

                // Example: offset 75 of travel 150 gives ratio 0.5 and translation -375; the int
                // cast truncates toward zero.
                windowTranslation = -maxWindowTranslation * scrollBarHandleRatio;

                return (int)windowTranslation;
            }
        }

        public int ScrollBarHandleOffset
        {
            get
            {
                return scrollBarHandleOffset;
            }
        }
        public int ScrollBarHandleLength
        {
            get
            {
                return scrollBarHandleLength;
            }
        }

        /// <summary>
        /// Raises the handle offset, capped at the handle's travel, or resets it to zero when
        /// nothing can scroll.
        /// </summary>
        public void ScrollContentUp(int deltaTranslationPixels)
        {
            bool scrollNeeded = IsScrollNeeded();
            if (!scrollNeeded)
            {
                scrollBarHandleOffset = 0;
            }
            else
            {
                scrollBarHandleOffset += deltaTranslationPixels;
                if (scrollBarHandleOffset > maxScrollBarTranslation)
                {
                    scrollBarHandleOffset = maxScrollBarTranslation;
                }
            }
        }

        /// <summary>
        /// Lowers the handle offset with a floor of zero; unlike ScrollContentUp it leaves the
        /// offset untouched when no scroll is needed.
        /// </summary>
        public void ScrollContentDown(int deltaTranslationPixels)
        {
            bool scrollNeeded = IsScrollNeeded();
            if (!scrollNeeded) { return; }
            scrollBarHandleOffset -= deltaTranslationPixels;
            if (scrollBarHandleOffset < 0) scrollBarHandleOffset = 0;
        }

        public void ScrollDelta(int deltaTranslationPixels)
        {
            bool scrollNeeded = IsScrollNeeded();
            if (!scrollNeeded)
            {
                scrollBarHandleOffset = 0;
            }
            else
            {
                // A positive delta goes up; zero or a negative delta is negated and sent down, so
                // zero changes nothing.
                if (deltaTranslationPixels > 0)
                {
                    ScrollContentUp(deltaTranslationPixels);
                }
                else
                {
                    ScrollContentDown(-deltaTranslationPixels);
                }
            }
        }

        internal void ConsoleDebug()
        {
            Console.WriteLine("WindowTranslation = " + WindowTranslation + "   scrollBarHandleOffset = " + scrollBarHandleOffset + "   maxScrollBarTranslation = " + maxScrollBarTranslation + "   maxWindowTranslation = " + maxWindowTranslation);
        }
    }
}
