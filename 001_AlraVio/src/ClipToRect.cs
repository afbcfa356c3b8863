/*
 * Static geometry helpers over System.Drawing rectangles and points: intersecting a rectangle with
 * bounds, clamping a point into bounds, and containment tests on whole rectangles or on one axis.
 * The methods are independent and share no state.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace AlraVio {
    internal static class ClipToRect {
        /// <summary>
        /// Clips Rect to a limited width and height
        /// </summary>
        /// <param name="rectToClip">Rectangle to clip</param>
        /// <param name="boundsRect">Bounds to clip to</param>
        /// <returns></returns>
        public static Rectangle ClipRectToRect(Rectangle rectToClip, Rectangle boundsRect) {
            // The result starts at the larger of each pair of origins and ends at the smaller
            // Right or Bottom, so (0,0,100,50) clipped to (10,10,50,50) gives (10,10,50,40). If
            // the rectangles do not overlap, Width or Height comes out zero or negative.
            Rectangle tempRect = new Rectangle {
                X = (rectToClip.X < boundsRect.X) ? boundsRect.X : rectToClip.X,
                Y = (rectToClip.Y < boundsRect.Y) ? boundsRect.Y : rectToClip.Y,
                Width = Math.Min(rectToClip.Right, boundsRect.Right) - Math.Max(rectToClip.X, boundsRect.X),
                Height = Math.Min(rectToClip.Bottom, boundsRect.Bottom) - Math.Max(rectToClip.Y, boundsRect.Y)
            };
            return tempRect;
        }

        public static Point ClipPointToRect(Point pointToClip, Rectangle boundsRect) {
            // Each coordinate is clamped into [X, Right] and [Y, Bottom], inclusive at both ends,
            // so (120,-5) in (10,10,50,50) becomes (60,10). Rectangle.Contains would reject that
            // point because it excludes Right and Bottom.
            Point tempPoint = new Point {
                X = Math.Min(Math.Max(pointToClip.X, boundsRect.X), boundsRect.Right),
                Y = Math.Min(Math.Max(pointToClip.Y, boundsRect.Y), boundsRect.Bottom)
            };
            return tempPoint;
        }


        public static bool IsPointInRect(Point pointToTest, Rectangle boundsRect) {
            return boundsRect.Contains(pointToTest);
        }

        public static bool IsRectInRect(Rectangle rectToTest, Rectangle boundsRect) {
            return boundsRect.Contains(rectToTest);
        }

        /// <summary>
        /// Only the x-extent (Left and Right) is tested, inclusive at both edges.
        /// </summary>
        public static bool IsRectInVerticalLimits(Rectangle rectToTest, Rectangle boundsRect) {
            return ((rectToTest.Left >= boundsRect.Left) && (rectToTest.Right <= boundsRect.Right));
        }

        public static bool IsRectInHorizontalLimits(Rectangle rectToTest, Rectangle boundsRect) {
            return ((rectToTest.Top >= boundsRect.Top) && (rectToTest.Bottom <= boundsRect.Bottom));
        }

        /// <summary>
        /// X is ignored, and Y may equal Bottom, unlike with Contains.
        /// </summary>
        public static bool IsPointInHorizontalLimits(Point pointToTest, Rectangle boundsRect) {
            return ((pointToTest.Y >= boundsRect.Top) && (pointToTest.Y <= boundsRect.Bottom));
        }
    }
}
