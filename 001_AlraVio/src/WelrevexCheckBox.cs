/*
 * Paints a checkbox entirely by itself: a 15-pixel rounded box with a vertical gray gradient, a
 * teal two-stroke tick when Checked, and the Text just to the right of the box. Mouse and
 * Space-key handlers keep hover and pressed flags, and OnPaint reads hover together with Checked,
 * Focused and Enabled to choose colors. Each paint measures the text again and resets every
 * working color from the fixed palette fields, so nothing from a previous paint carries over.
 * Every override calls through to the CheckBox base, which keeps toggling and click handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace AlraVio
{
    [System.Drawing.ToolboxBitmap(typeof(CheckBox))]
    public class WelrevexCheckBox : CheckBox
    {
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave; OnPaint gives the outline the focus color
        /// while it is set, just as it does for keyboard focus.
        /// </summary>
        private bool hover = false;
        private bool pressed = false;
        /// <summary>
        /// Fixed palette; OnPaint only reads these and copies them into the working colors below.
        /// </summary>
        Color colorDarkGrayStart = Color.FromArgb(237, 237, 237);
        Color colorDarkGrayEnd = Color.FromArgb(202, 202, 202);
        Color colorDarkGrayDisabledStart = Color.FromArgb(240, 240, 240);
        Color colorDarkGrayDisabledEnd = Color.FromArgb(246, 246, 246);
        Color colorPressedStart = Color.FromArgb(152, 243, 236);
        Color colorPressedEnd = Color.FromArgb(29, 211, 210);
        Color colorHoverStart = Color.FromArgb(216, 243, 241);
        Color colorHoverEnd = Color.FromArgb(160, 224, 220);
        Color colorOutlineNormal = Color.FromArgb(206, 206, 206);
        Color colorOutlineFocus = Color.FromArgb(29, 211, 210);
        Color colorTextEnabled = Color.Black;
        Color colorTextDisabled = Color.Gray;
        /// <summary>
        /// Overwritten from the measured text at the start of every OnPaint before any use, so
        /// these starting values never reach the drawing.
        /// </summary>
        int controlWidth = 200;
        int controlHeight = 25;

        /// <summary>
        /// Working colors for the current paint; OnPaint resets them each time before the state
        /// checks adjust them.
        /// </summary>
        Color colorStart;
        Color colorEnd;
        Color colorText;
        Color colorOutline;
        Color colorFocusedDash;
        Color colorChecked;
        Color colorNotChecked;
        Color checkColor;

        int last_width = 0;
        int last_height = 0;
        public WelrevexCheckBox()
        {
            // UserPaint makes the control do all of its drawing in OnPaint instead of leaving it
            // to the system checkbox renderer.
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Flags are updated before the base call, so anything the base handler triggers
            // already sees the new state.
            pressed = false;
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressed = true;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Same pattern as the press handlers: update the flag first, then let the base raise
            // its events.
            hover = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// Rotates a point around a given origin by a given angle
        /// </summary>
        /// <param name="pt">Original Point</param>
        /// <param name="mid">Midpoint Rotation (Origin)</param>
        /// <param name="degrees">Rotation Angle (Degrees)</param>
        /// <returns>Rotated Point</returns>
        private Point RotatePoint(Point pt, Point mid, double degrees)
        {
            Point p = Point.Empty;

            p.X = (int)((pt.X - mid.X) * Math.Cos((Math.PI / 180) * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin((Math.PI / 180) * degrees));
            p.Y = (int)((pt.Y - mid.Y) * Math.Cos((Math.PI / 180) * degrees)) + (int)((pt.X - mid.X) * Math.Sin((Math.PI / 180) * degrees));
            p.X += mid.X;
            p.Y += mid.Y;

            return p;
        }

        /// <summary>
        /// Translates a point based on a given origin and angle.
        /// </summary>
        /// <param name="pt">Original Point</param>
        /// <param name="mid">Midpoint Rotation (Origin</param>
        /// <param name="degrees">Rotation Angle (Degrees)</param>
        /// <returns>Translated Point - Doesn't update orign midpoint.
        /// The origin will stay the same compared to the translated point</returns>
        private Point TranslatePoint(Point pt, Point mid, double degrees)
        {
            /// Distance from Y to Y' = c
            /// then sin(degrees) = c/hypotenuse
            /// let Y' = Rotated Y
            /// hypotenuse * sin(degrees) = c = Y'
            /// To find X
            /// pt.Y - mid.Y = hypotenuse to start with
            /// now (pt.Y - mid.Y)* sin(degrees - is the y component.
            /// (pt.X - mid.X)*cos(degrees) - is the x distance between old point and where we want it.

            Point p = new Point();
            p.X = (int)((pt.X - mid.X) * Math.Cos((Math.PI / 180) * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin((Math.PI / 180) * degrees));
            p.Y = (int)((pt.Y - mid.Y) * Math.Cos((Math.PI / 180) * degrees)) + (int)((pt.X - mid.X) * Math.Sin((Math.PI / 180) * degrees));
            p.X += mid.X;
            p.Y += mid.Y;
            return p;
        }

        /// <summary>
        /// Combines a rotation by degrees with a translation by (x, y); Multiply uses its default
        /// prepend order, so a point transformed by the result is moved by (x, y) first and then
        /// rotated about the origin. The temporary translation matrix is disposed here, and the
        /// caller owns and must dispose the returned matrix.
        /// </summary>
        private System.Drawing.Drawing2D.Matrix BuildMatrix(float degrees, float x, float y)
        {
            System.Drawing.Drawing2D.Matrix newMatrix = new System.Drawing.Drawing2D.Matrix();
            System.Drawing.Drawing2D.Matrix translateMatrix = new System.Drawing.Drawing2D.Matrix();
            translateMatrix.Translate(x, y);
            newMatrix.Rotate(degrees);
            newMatrix.Multiply(translateMatrix);
            translateMatrix.Dispose();
            return newMatrix;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics graphics = pevent.Graphics;

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            //// Size of the rectangle with the given text
            SizeF measuredSize = graphics.MeasureString(this.Text, this.Font);
            // Text is measured with the control's Font on every paint; 17 pixels are added to the
            // width, room for the 15-pixel box plus a small gap.
            controlWidth = (int)measuredSize.Width + 17;
            controlHeight = (int)measuredSize.Height;
            // Short text heights are raised to 17 so the 15-pixel box still fits: a 13-pixel
            // measurement gives 17, while 20 stays 20. The test is below 15, so heights of 15 and
            // 16 are kept as they are.
            if (controlHeight < 15) controlHeight = 17;

            bool changeRectSizes = false;
            if (last_width != Size.Width || last_height != Size.Height)
            {
                changeRectSizes = true;
            }

            //// Location of X and Y for each rectangle
            //// Checkbox rectangle
            int x = 2;
            // Used as the top of the text rectangle: zero when the measured height was kept,
            // otherwise half the added height, e.g. 17/2 - 13/2 = 8 - 6 = 2 with integer division.
            int xchecklbox = controlHeight/2 - (int)measuredSize.Height/2;

            // Top of the 15-pixel box, centering it on controlHeight: 17/2 - 7 = 1 puts the box at
            // rows 1 through 15. Both values come from the text height, not the control's Height,
            // so in a taller control box and label stay near the top.
            int y = controlHeight / 2 - 7;

            // Change colors
            colorStart = colorDarkGrayStart;
            colorEnd = colorDarkGrayEnd;
            // Text starts from ForeColor rather than colorTextEnabled; only the disabled rule
            // below replaces it.
            colorText = this.ForeColor;
            colorOutline = colorOutlineNormal;
            colorFocusedDash = Color.Black;
            colorChecked = Color.FromArgb(0, 176, 176);
            colorNotChecked = Color.FromArgb(182, 182, 182);
            checkColor = colorNotChecked;
            if (Checked)
            {
               checkColor = colorChecked;
               colorStart = colorDarkGrayEnd;
               colorEnd = colorDarkGrayStart;
            }

            // Focus and hover set the same teal outline; either one alone is enough.
            if (this.Focused)
            {
                colorOutline = colorOutlineFocus;
            }

            if (hover)
            {
                colorOutline = colorOutlineFocus;

            }
            // Checked last among the color rules, so a disabled control always gets the pale
            // gradient and gray text, even when Checked; the tick color is left alone and still
            // draws.
            if (!this.Enabled)
            {
                colorText = colorTextDisabled;
                colorStart = colorDarkGrayDisabledStart;
                colorEnd = colorDarkGrayDisabledEnd;
            }

            // Clear
            if (this.BackColor != Color.Transparent) graphics.Clear(this.BackColor);
            else graphics.Clear(Color.White);

            // Draw Base Rectangle
            Rectangle baseRect = this.ClientRectangle;
            baseRect.Inflate((int)-5, (int)-5);

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            PointF originPoint = new Point(0, 0);
            PointF arrowDirection = new Point(-5, 0);
            Matrix rotate15 = BuildMatrix(15f, 0, 0);
            Matrix rotate90 = BuildMatrix(90f, 0f, 0f);
            Matrix translate = BuildMatrix(0f, 5f, 5f);

            PointF[] pts = new PointF[1];
            pts[0] = arrowDirection;
            PointF[] rotateArrowDirection = new PointF[6];

            for(int i = 0; i < rotateArrowDirection.Length; i++)
            {
                rotate15.TransformPoints(pts);
                rotateArrowDirection[i] = new PointF(pts[0].X, pts[0].Y); 
            }
            Matrix translateLeft = BuildMatrix(0f, baseRect.Left, baseRect.Top);
            Matrix translateTop = BuildMatrix(90f, baseRect.Right, baseRect.Top);
            Matrix translateRight = BuildMatrix(180f, baseRect.Right, baseRect.Bottom);
            Matrix translateBottom = BuildMatrix(270f, baseRect.Left, baseRect.Bottom);

            PointF[] edgeLeft = new List<PointF>(rotateArrowDirection).ToArray();
            translateLeft.TransformPoints(edgeLeft);
            PointF[] edgeTop = new List<PointF>(rotateArrowDirection).ToArray();
            translateTop.TransformPoints(edgeTop);
            PointF[] edgeRight = new List<PointF>(rotateArrowDirection).ToArray();
            translateRight.TransformPoints(edgeRight);
            PointF[] edgeBottom = new List<PointF>(rotateArrowDirection).ToArray();
            translateBottom.TransformPoints(edgeBottom);
            rotate15.Dispose(); rotate90.Dispose(); translate.Dispose();
            translateLeft.Dispose(); translateTop.Dispose(); translateRight.Dispose(); translateBottom.Dispose();

            List<PointF> everyPoint = new List<PointF>();
            everyPoint.AddRange(edgeLeft);
            everyPoint.AddRange(edgeTop);
            everyPoint.AddRange(edgeRight);
            everyPoint.AddRange(edgeBottom);

            PointF[] revolveCurve = everyPoint.ToArray();

            int radiusT = 5; // For the checkbox
            //Draw Checkbox
            Rectangle checkBoxRect = new Rectangle(0, y, 15, 15);

            
            // The four quarter arcs run clockwise from the top-left corner, each in a 5-by-5 box,
            // so closing the figure joins the last arc back to the first. Right and bottom arcs
            // sit radiusT + 1 = 6 in from the edge: with Right = 15 the arc box spans x 9 to 14,
            // keeping the outline inside the 15-pixel square.
            path.AddArc(checkBoxRect.Left, checkBoxRect.Top, radiusT, radiusT, 180f, 90f);
            path.AddArc(checkBoxRect.Right - (radiusT + 1), checkBoxRect.Top, radiusT, radiusT, 270f, 90f);
            path.AddArc(checkBoxRect.Right - (radiusT + 1), checkBoxRect.Bottom - (radiusT + 1), radiusT, radiusT, 0f, 90f);
            path.AddArc(checkBoxRect.Left, checkBoxRect.Bottom - (radiusT + 1), radiusT, radiusT, 90f, 90f);            

            Rectangle panelRectangle = new Rectangle(15, 0, this.ClientRectangle.Width - 16, this.ClientRectangle.Height);
            GraphicsPath dropShadowPath1 = null;
            if (Focused)
            {
                dropShadowPath1 = new GraphicsPath();
                Rectangle panelRectangle1 = new Rectangle(panelRectangle.Location, panelRectangle.Size);
                panelRectangle1.Inflate(-2, -2);
                dropShadowPath1.AddArc(panelRectangle1.Left, panelRectangle1.Top, radiusT, radiusT, 180f, 90f);
                dropShadowPath1.AddArc(panelRectangle1.Right - (radiusT + 1), panelRectangle1.Top, radiusT, radiusT, 270f, 90f);
                dropShadowPath1.AddArc(panelRectangle1.Right - (radiusT + 1), panelRectangle1.Bottom - (radiusT + 1), radiusT, radiusT, 0f, 90f);
                dropShadowPath1.AddArc(panelRectangle1.Left, panelRectangle1.Bottom - (radiusT + 1), radiusT, radiusT, 90f, 90f);
                dropShadowPath1.CloseFigure();
            }

            // Closing adds the final edge from the bottom-left arc up to the top-left arc, so fill
            // and outline cover one closed shape.
            path.CloseFigure();
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            // The gradient spans the whole client rectangle from top to bottom, so the box shows
            // only the rows of it that it covers; in a control much taller than the box, the box
            // sees mostly the start color.
            using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, colorStart, colorEnd, 90f))
            {
                graphics.FillPath(brush, path);
            }

            // The outline is drawn after the fill so the 1-pixel border stays on top of it.
            using (Pen pen = new Pen(colorOutline, 1.0f))
            {
                graphics.DrawPath(pen, path);
            }

            // Draw String
            using (SolidBrush brush = new SolidBrush(colorText))
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;

                // The label starts at x + 14 = 16, just right of the 15-pixel box, and is 5 pixels
                // wider than the measured text, leaving slack for DrawString.
                Rectangle adjustedRect = new Rectangle(x + 14, xchecklbox, (int)measuredSize.Width + 5, (int)measuredSize.Height );
                graphics.DrawString(this.Text, this.Font, brush, adjustedRect, strFormat);
                strFormat.Dispose();

            }
            if (Checked)
            {
                using (Pen pen = new Pen(checkColor, 2.0f))
                {
                    // The tick is two 2-pixel strokes, down-right from (2, y+6) to (6, y+10) and
                    // then up to (11, y+2), all inside the box that starts at row y.
                    graphics.DrawLine(pen, 2, y + 6, 6, y + 10);
                    graphics.DrawLine(pen, 6, y + 10, 11, y + 2);
                }
            }
            // The path is not in a using block, so it is disposed here by hand.
            path.Dispose();
            if (dropShadowPath1 != null) dropShadowPath1.Dispose();
        }
        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Space sets pressed and repaints at once; the base handler still runs afterwards, so
            // the CheckBox's own Space handling is kept.
            if (kevent.KeyCode == Keys.Space)
            {
                pressed = true;
                Invalidate();
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Any key release clears pressed, not only Space, and a repaint happens only when the
            // flag was set.
            if (pressed)
            {
                pressed = false;
                Invalidate();
            }
            base.OnKeyUp(kevent);
        }

    }
}
