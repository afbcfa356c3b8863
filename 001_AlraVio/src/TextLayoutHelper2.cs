/*
 * Lays out text the same way as TextLayoutHelper but with its own position enum. The measured
 * string size becomes a rectangle whose top or bottom edge, at the left, centre or right, sits on
 * the given point.
 */
using System.Drawing;
namespace AlraVio
{
    public class TextLayoutHelper2
    {
        public enum eTextRectPosition
        {
            eTopCenter,
            eTopLeft,
            eTopRight,
            eBottomCenter,
            eBottomLeft,
            eBottomRight
        }
        public static Rectangle BuildTextRectangle(Graphics graphics, Font font, string str, Point pt, eTextRectPosition position)
        {
            SizeF strBox = graphics.MeasureString(str, font);
            // Fractional sizes are truncated, and the width gets 10 extra pixels that the offsets
            // ignore. For a 30.6 by 14.2 string at (0, 0) with eTopRight, the result is X -30, Y
            // 0, width 40, height 14.
            Rectangle retRect = new Rectangle(pt.X, pt.Y, (int)(strBox.Width) + 10, (int)(strBox.Height));
            switch (position)
            {
                case eTextRectPosition.eTopCenter:
                    retRect.Offset(-(int)(strBox.Width / 2), 0);
                    break;
                case eTextRectPosition.eTopLeft:
                    // no offset needed
                    break;
                case eTextRectPosition.eTopRight:
                    retRect.Offset(-(int)(strBox.Width), 0);
                    break;
                case eTextRectPosition.eBottomCenter:
                    retRect.Offset(-(int)(strBox.Width / 2), -(int)(strBox.Height));
                    break;
                case eTextRectPosition.eBottomLeft:
                    retRect.Offset(0, -(int)(strBox.Height));
                    break;
                case eTextRectPosition.eBottomRight:
                    retRect.Offset(-(int)(strBox.Width), -(int)(strBox.Height));
                    break;
                default:
                    break;
            }
            return retRect;
        }
    }
}
