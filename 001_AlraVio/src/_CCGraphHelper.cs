using System;
using System.Collections.Generic;
using System.Drawing;

namespace AlraVio {
    public class _CCGraphHelper {
        #region Class PointDType
        public class PointDType {
            public double X;
            public double Y;
            private PointF pointf;
            public PointDType(double x, double y){
                X = x;
                Y = y;
            }
            public PointDType() { }
            public PointF ToPointF(){
                pointf.X = (float)this.X;
                pointf.Y = (float)this.Y;
                return pointf;
            }
            public bool IsContained(Rectangle rect) {
                return rect.Contains((int)this.X, (int)this.Y);
            }
            public PointDType InvertY() {
                return new PointDType(this.X, this.Y);
            }
        }
        #endregion

        #region Class CohenSutherland
        class CohenSutherland {
            // CohenSutherlandLineClip and 
            // CohenSutherlandLineClipAndDraw
            // draw a line from p0 to p1 clipped to Rectangle rect
            // defined using top-left and bottom-right coordinates. 

            // Used for calculating Cohen-Sutherland region codes.
            private const byte INSIDE = 0; // 0000
            private const byte LEFT = 1;   // 0001
            private const byte RIGHT = 2;  // 0010
            private const byte BOTTOM = 4; // 0100
            private const byte TOP = 8;    // 1000

            // Determine the Cohen-Sutherland region code for a set of
            // coordinates.
            private static byte ComputeOutCode(Rectangle rect, double x, double y) {
                byte outcode = INSIDE; // initialised as being inside of clip window

                if (x < rect.Left)            // to the left of clip window
                    outcode |= LEFT;
                else if (x > rect.Right)      // to the right of clip window
                    outcode |= RIGHT;
                if (y > rect.Bottom)           // below the clip window
                    outcode |= TOP;
                else if (y < rect.Top)        // above the clip window
                    outcode |= BOTTOM;

                return outcode;
            }

            // Adapted from Sutherland and Cohen's algorithm
            // In: line clipping window and coordinates
            // for two line endpoints.
            // Out: If this is a clippable line, return the intersection points as a list of 2 _CCGraphHelper.PointDType, else return null.
            public static List<_CCGraphHelper.PointDType> CohenSutherlandLineClip(Rectangle rect, _CCGraphHelper.PointDType p0, _CCGraphHelper.PointDType p1) {
                double x0 = p0.X;
                double y0 = p0.Y;
                double x1 = p1.X;
                double y1 = p1.Y;

                byte outcode0 = ComputeOutCode(rect, x0, y0);
                byte outcode1 = ComputeOutCode(rect, x1, y1);
                bool accept = false;

                while (true) {
                    if ((outcode0 | outcode1) == 0) {
                        // bitwise OR is 0: both points inside 
                        // window; trivially accept and exit loop
                        accept = true;
                        break;
                    } else if ((outcode0 & outcode1) != 0) {
                        // bitwise AND is not 0: 
                        // both points share an exterior
                        // region (LEFT, RIGHT, TOP,
                        // or BOTTOM), so both must
                        // be outside of window; exit
                        break;
                    } else {
                        double x = 0;
                        double y = 0;

                        // Line needs clipping. Pick an endpoint
                        // that lies outside of the window and
                        // intersect the line segment with the
                        // window edge given by its output code.
                        byte outcodeOut = outcode0 != 0 ? outcode0 : outcode1;

                        if ((outcodeOut & TOP) != 0) {           // point is above the clip window
                            x = x0 + (x1 - x0) * (rect.Bottom - y0) / (y1 - y0);
                            y = rect.Bottom;
                        } else if ((outcodeOut & BOTTOM) != 0) { // point is below the clip window
                            x = x0 + (x1 - x0) * (rect.Top - y0) / (y1 - y0);
                            y = rect.Top;
                        } else if ((outcodeOut & RIGHT) != 0) {  // point is to the right of clip window
                            y = y0 + (y1 - y0) * (rect.Right - x0) / (x1 - x0);
                            x = rect.Right;
                        } else if ((outcodeOut & LEFT) != 0) {   // point is to the left of clip window
                            y = y0 + (y1 - y0) * (rect.Left - x0) / (x1 - x0);
                            x = rect.Left;
                        } else {
                            // should never happen
                            x = double.NaN;
                            y = double.NaN;
                        }

                        // Now we move outside point to intersection point to clip
                        // This is assigned to the outcodeOut point.
                        if (outcodeOut == outcode0) {
                            x0 = x;
                            y0 = y;
                            outcode0 = ComputeOutCode(rect, x0, y0);
                        } else {
                            x1 = x;
                            y1 = y;
                            outcode1 = ComputeOutCode(rect, x1, y1);
                        }
                    }
                }

                if (accept == false) return null;
                else {
                    List<_CCGraphHelper.PointDType> ret = new List<_CCGraphHelper.PointDType>();
                    ret.Add(new _CCGraphHelper.PointDType(x0, y0));
                    ret.Add(new _CCGraphHelper.PointDType(x1, y1));
                    return ret;
                }
            }
        }
        #endregion
        
        public enum LinePattern { Solid, Dash, Dot, DashDot, DashDotDot };

        internal static void DrawPoint(Graphics graphics, float x, float y, Color color) {
            using (Pen pen = new Pen(color)) {
                graphics.DrawRectangle(pen, x - 1f, y - 1f, 2f, 2f);
            }
        }

        internal static void DrawDebugPoint(Graphics graphics, float x, float y, Color color) {
            using (Pen dbgpen = new Pen(color)) {
                graphics.DrawRectangle(dbgpen, x - 2f, y - 2f, 4f, 4f);
            }
        }

        internal static Rectangle DrawDraggablePoint(Graphics graphics, float x, float y, Color color) {
            Rectangle pointRect = new Rectangle((int)(x - 3), (int)(y - 3), 6, 6);
            using (Brush br = new SolidBrush(color)) {
                graphics.FillRectangle(br, (x - 3), (y - 3), (6), (6));
            }
            return pointRect;
        }

        internal static void DrawTranslatedDebugRect(Graphics graphics, Point trans, Rectangle rect, Color color) {
            using (Pen dbgpen = new Pen(color)) {
                Rectangle dbgrect = new Rectangle(
                    rect.X + trans.X,
                    rect.Y + trans.Y,
                    rect.Width,
                    rect.Height);
                graphics.DrawRectangle(dbgpen, dbgrect);
            }
        }

        internal static void DrawDebugRect(Graphics graphics, Rectangle rect, Color color) {
            using (Pen dbgpen = new Pen(color)) {
                graphics.DrawRectangle(dbgpen, rect);
            }
        }

        internal static void DrawDebugRect(Graphics graphics, Rectangle rect, int lineWidth, Color color) {
            using (Pen dbgpen = new Pen(color, lineWidth)) {
                graphics.DrawRectangle(dbgpen, rect);
            }
        }

        internal static void DrawVLine(Graphics graphics, float x, float y, float length, int lineWidth, Color color) {
            using (Pen pen = new Pen(color, lineWidth)) {
                graphics.DrawLine(pen, x, y, x, y + length);
            }
        }

        /// <summary>
        /// Draw a line with pattern
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="x2">x2</param>
        /// <param name="y2">y2</param>
        /// <param name="lineWidth">line width</param>
        /// <param name="color">color</param>
        /// <param name="linePattern">Pattern in which line is drawed</param>
        internal static void DrawLine(Graphics graphics, float x, float y, float x2, float y2, int lineWidth, Color color, LinePattern linePattern) {
            using (Pen pen = new Pen(color, lineWidth)) {
                switch (linePattern) {
                    case LinePattern.Dash:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                    case LinePattern.Dot:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        break;
                    case LinePattern.DashDot:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        break;
                    case LinePattern.DashDotDot:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        break;
                    case LinePattern.Solid:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                }
                graphics.DrawLine(pen, x, y, x2, y2);
            }
        }

        /// <summary>
        /// Returns the list of two PointDType
        /// that represents the points p0, p1
        /// that represents a clipped line (between them) to the rect
        /// The points have to be translated,
        /// drawed or processed further. If the line is not clippable returns null
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="rect">clip Rectangle</param>
        /// <returns></returns>
        internal static List<_CCGraphHelper.PointDType> ClipLine(_CCGraphHelper.PointDType p0, _CCGraphHelper.PointDType p1, Rectangle rect) {
            Rectangle transRect = new Rectangle(
                rect.X, 
                rect.Y, 
                rect.Width, 
                rect.Height);
            List<PointDType> result = CohenSutherland.CohenSutherlandLineClip(transRect, p0.InvertY(), p1.InvertY());
            return result;
        }

        // Returns the distance between to points
        // In: 2 points.
        // Out: the distance between them.
        public static double DistancePointToPoint(Point p1, Point p2) {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;

            double dist = System.Math.Sqrt(
                (dx * dx) +
                (dy * dy));

            return dist;
        }//DistancePointToPoint
    }
}
