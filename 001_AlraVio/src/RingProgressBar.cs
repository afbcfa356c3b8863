/*
 * Draws a ring-shaped progress indicator whose filled band grows clockwise from the top as the
 * value rises, with a caption and the value written in the middle. Each paint rebuilds the ring
 * geometry in CalculateProgressPath, which fills the shared fields outerRect, innerRect,
 * progressPath and progressPathNoTail. OnPaint then fills and outlines them, so the drawing always
 * follows the current width and value. Value changes come through the Value setter, or through
 * PerformStep and Increment, which clamp via AdjustValue, and each change invalidates the control.
 * The control also repaints when its parent is resized.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlraVio
{
    [ToolboxBitmap(typeof(ProgressBar))]
    public class RingProgressBar : Control
    {
        public enum eColor
        {
            LanteNex,
            RaltaVel
        }
        public enum eControlStyle
        {
            Large,
            Small
        }
        protected enum eDominateAxis
        {
            eXAxis,
            eYAxis
        }

        #region Class Vars
        protected int outerRadius;
        protected int innerRadius;
        /// <summary>
        /// progressOffset holds the value mapped linearly into
        /// progressOffsetMin..progressOffsetMax. Both bounds start at 0, so the mapped offset is 0
        /// until they are changed.
        /// </summary>
        protected int progressOffset = 0;
        protected int progressOffsetMin = 0;
        protected int progressOffsetMax = 0;

        /// <summary>
        /// The color of the progress bar.
        /// </summary>
        protected eColor barColor;
        /// <summary>
        /// The int value of the progress bar.
        /// </summary>
        private int progressValue;
        /// <summary>
        /// The minimum value of the progress bar.
        /// </summary>
        private int minimum;
        /// <summary>
        /// The maximum value of the progress bar.
        /// </summary>
        private int maximum;
        private int step;
        protected eControlStyle controlStyle;
        protected eDominateAxis dominateAxis;
        private Control subscribedParent;
        private string progressText;

        /// <summary>
        /// These paths, rectangles and the matrix are rebuilt by CalculateProgressPath on every
        /// paint and read by OnPaint right after. The objects are reused across paints, so each
        /// rebuild starts with Reset.
        /// </summary>
        GraphicsPath progressPath = new GraphicsPath();
        GraphicsPath progressPathNoTail = new GraphicsPath();
        RectangleF innerRect = RectangleF.Empty;
        RectangleF outerRect = RectangleF.Empty;
        Matrix cachedTransformMatrix = new Matrix();
        #endregion

        public RingProgressBar()
        {
            // UserPaint with OptimizedDoubleBuffer makes OnPaint the only source of drawing and
            // composes it off-screen before showing it, which avoids flicker on frequent Value
            // repaints.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            AutoSize = false;
            // Minimum and Maximum are set before Value because the Value setter calls
            // CalculateOffset, which divides by Maximum - Minimum and needs a non-empty range.
            Minimum = 0;
            Maximum = 100;
            Value = 50;
            Step = 10;
            
            barColor = eColor.LanteNex;
            dominateAxis = eDominateAxis.eXAxis;

            ProgressText = "Loading...";
        }

        // subscribedParent keeps the Resize subscription on the current parent only, so the handler
        // is never attached twice and a former parent lets the control go.
        protected override void OnParentChanged(EventArgs e)
        {
            AttachParent();
            base.OnParentChanged(e);
        }

        private void AttachParent()
        {
            if (subscribedParent == Parent)
            {
                return;
            }
            if (subscribedParent != null)
            {
                subscribedParent.Resize -= new EventHandler(Parent_Resize);
            }
            subscribedParent = Parent;
            if (subscribedParent != null)
            {
                subscribedParent.Resize += new EventHandler(Parent_Resize);
            }
        }

        private void Parent_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        #region Properties
        /// <summary>
        /// Setting Minimum or Maximum only stores the bound: it neither recomputes the offset nor
        /// repaints, and it does not clamp the current Value.
        /// </summary>
        [Browsable(true), Description("Minimum value.")]
        [DefaultValue(0), Category("Appearance")]
        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
        [Browsable(true)]
        [DefaultValue(100), Category("Appearance")]
        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }
        [Browsable(true)]
        [DefaultValue(10), Category("Appearance")]
        public int Step
        {
            get { return step; }
            set { step = value; }
        }
        [Browsable(true)]
        [DefaultValue(50), Category("Appearance")]
        public int Value
        {
            get { return progressValue; }
            // The value is stored without clamping, unlike PerformStep and Increment, so a value
            // outside Minimum..Maximum reaches the drawing code as is. CalculateProgressPath caps
            // the resulting sweep at the top end.
            set
            {
                progressValue = value;
                // Recalculate the offset of the current value.
                CalculateOffset();
                Invalidate();
            }
        }
        [Browsable(true), Category("Appearance")]
        public eControlStyle ControlStyle
        {
            get
            {
                return controlStyle;
            }
            set
            {
                controlStyle = value;
                Invalidate();
            }
        }
        #endregion

        #region Value Changing Functions
        /// <summary>
        /// This is the inverse of CalculateOffset: it maps progressOffset back into
        /// Minimum..Maximum. Example: offset 30 in an offset range 0..60 with value range 0..100
        /// gives 0.5 * 100 + 0 = 50, and the int cast drops any fraction.
        /// </summary>
        private void CalculateValue()
        {
            float percentOffset = (float) 
                (progressOffset - progressOffsetMin) / (progressOffsetMax - progressOffsetMin);
            float totalDifference = maximum - minimum;
            float newValue = totalDifference * percentOffset;
            newValue += minimum;
            progressValue = (int) newValue;
        }
        /// <summary>
        /// Maps the value linearly into the offset range; the float cast keeps the ratio from being
        /// integer division. Example: Value 50 in 0..100 gives 0.5, and with an offset range of
        /// 0..0 the offset is 0 * 0.5 + 0 = 0.
        /// </summary>
        private void CalculateOffset()
        {
            float percentValue = (float)(progressValue - minimum) / (maximum - minimum);
            float totalDifference = progressOffsetMax - progressOffsetMin;
            float newOffset = totalDifference * percentValue;
            newOffset += progressOffsetMin;
            progressOffset = (int) newOffset;
        }
        /// <summary>
        /// Adds inc, then clamps to Minimum..Maximum. Example: Value 95 plus 10 gives 105, clamped
        /// to 100, and 50 plus -200 clamps to 0.
        /// </summary>
        private void AdjustValue(int inc)
        {
            progressValue += inc;
            if (progressValue > Maximum)
            {
                progressValue = Maximum;
            }
            if (progressValue < Minimum)
            {
                progressValue = Minimum;
            }
            CalculateOffset();
        }
        #endregion

        #region OnPaint + Drawing code
        /// <summary>
        /// Paint order matters, because each later layer covers the earlier ones. The gradient
        /// outer disc goes first, and the white inner disc over it turns it into a ring. The ring
        /// borders follow, then the progress band and its outline, and last the text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Color normalGray = Color.FromArgb(237, 237, 237);
            Color normalDisabledInnerGray = Color.FromArgb(246, 246, 246);

            // Default colors
            Color ringColorLight = normalGray;
            // Disabling only lightens the edge color of the ring gradient; the progress band and
            // text keep their colors.
            if (!Enabled)
            {
                ringColorLight = normalDisabledInnerGray;
            }
            Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Color backColor = Color.White;
            if (Parent != null)
            {
                backColor = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
            }
            graphics.Clear(backColor);

            // Only bounds.Width is used below, so the ring sizes to the width and sits at the
            // top-left. The -1 inflation makes the width 2 pixels smaller than the client area.
            Rectangle bounds = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height);
            bounds.Inflate(-1, -1);

            // This call must come before the fills because it sets outerRect, innerRect and both
            // paths for the current width and value. The int division floors odd widths; for
            // example, 214 gives radius 107.
            CalculateProgressPath(graphics, bounds.Width / 2);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(outerRect);
                using (PathGradientBrush pgbOuterFill = new PathGradientBrush(path))
                {
                    pgbOuterFill.CenterPoint = new PointF(outerRect.Width / 2F, outerRect.Height / 2F);
                    pgbOuterFill.CenterColor = Color.White;
                    pgbOuterFill.SurroundColors = new Color[] { ringColorLight };
                    // FocusScales of 0.6 keeps the center color over the middle 60% of the disc
                    // before it blends toward the edge color.
                    pgbOuterFill.FocusScales = new PointF(0.6F, 0.6F);

                    // Draw the outer circle
                    graphics.FillEllipse(pgbOuterFill, outerRect);
                }
            }

            // Draw the inner donut (It looks like a donut anyway.)
            using (SolidBrush lgbInnerFill = new SolidBrush(Color.White))
            {
                graphics.FillEllipse(lgbInnerFill, innerRect);
            }

            // Draw the border of the rings.
            using (Pen p = new Pen(Color.LightGray))
            {
                graphics.DrawEllipse(p, innerRect);
                graphics.DrawEllipse(p, outerRect);
            }

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(outerRect);
                using (PathGradientBrush pgbProgressFill2 = new PathGradientBrush(path))
                {
                    pgbProgressFill2.CenterPoint = new PointF(outerRect.Width / 2F, outerRect.Height / 2F);
                    pgbProgressFill2.CenterColor = Color.FromArgb(60, 238, 224);
                    pgbProgressFill2.SurroundColors = new Color[] { Color.FromArgb(44, 206, 192) };
                    pgbProgressFill2.FocusScales = new PointF(0.7F, 0.7F);

                    // Draw the progress
                    graphics.FillPath(pgbProgressFill2, progressPath);
                }
            }
            using (Pen progressDarkBorder = new Pen(Color.FromArgb(44, 206, 192), 1.0F))
            {
                // Draw the border of the progress.
                graphics.DrawPath(progressDarkBorder, progressPathNoTail);
            }

            // Draw the inner text.
            int intPercentage = progressValue;

            using (StringFormat sf = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // The \r\n puts the caption and the number on two lines, both centered in
                // innerRect by sf.
                graphics.DrawString(ProgressText + "\r\n" + intPercentage.ToString() + "%",
                    Font,
                    textBrush,
                    innerRect,
                    sf);
            }
        }

        /// <summary>
        /// Computes the share of the range as (1 - (Maximum - progressValue) / (Maximum - Minimum))
        /// * 100, reading progressValue directly. Example: 0..100 with value 50 gives (1 - 50/100)
        /// * 100 = 50. A zero range returns 0 instead of dividing by zero.
        /// </summary>
        private float CalculatePercentage(float currentValue)
        {
            float totalDifference = Maximum - Minimum;
            float currentDifference = ((float)Maximum) - ((float)progressValue);
            if (totalDifference == 0)
            {
                return 0;
            }
            return (1 - currentDifference / (totalDifference)) * 100f;
        }

        /// <summary>
        /// Builds the band as one closed figure of four arcs inside a square of side 2 * mainRadius
        /// at the origin, then shifts everything by borderExtend. The outer arc runs clockwise from
        /// the top by sweepAngle, a half circle rounds the head, the inner arc runs back, and a
        /// half circle at the top closes the tail. progressPathNoTail gets the same arcs except the
        /// tail and is never closed, so its outline leaves the start open.
        /// </summary>
        private void CalculateProgressPath(Graphics graphics, float radius)
        {
            float diameter = radius * (0.22897196F);
            // At 3.6 degrees per percent, 0..100 maps to 0..360; for example, 50 gives 180.
            float sweepAngle = 3.6F * CalculatePercentage(progressValue);
            // A sweep of 360 or more, such as from a Value above Maximum, is capped just under a
            // full turn.
            if (sweepAngle >= 360)
            {
                sweepAngle = 359.9999f;
            }
            Console.WriteLine(sweepAngle.ToString());
            // GDI+ angles run clockwise from the positive x axis because y grows downward, so
            // subtracting 90 measures the head's angle from the top. A sweep of 180 gives angle
            // 90, the bottom.
            float angle = sweepAngle - 90;
            // Example with radius 107: mainRadius is about 99, borderExtend about 8 and the band
            // width diameter about 24.5. diff, about 86.75, is the distance from the ring center
            // to the middle of the band, where the head cap is centered.
            float mainRadius = radius * (0.92523366F);
            float borderExtend = radius - mainRadius;
            float diff = mainRadius - diameter / 2;
            // cx and cy put the head cap's center on the band's midline at the end angle; for
            // angle 90, cx = 99 and cy = 99 + 86.75 = 185.75 before translation.
            float cy = (float)(mainRadius + diff * Math.Sin(angle * 2F * Math.PI / 360D));
            float cx = (float)(mainRadius + diff * Math.Cos(angle * 2F * Math.PI / 360D));

            // Reset clears the figures from the previous paint, since these paths persist between
            // calls.
            progressPath.Reset();
            progressPathNoTail.Reset();
            progressPath.StartFigure();

            RectangleF cachedRectF = RectangleF.FromLTRB(0, 0, mainRadius * 2, mainRadius * 2);
            // outerRect is offset directly because only the paths receive the matrix translation
            // at the end. Every rectangle OnPaint uses must therefore be shifted by the same
            // borderExtend.
            outerRect = RectangleF.FromLTRB(cachedRectF.Left, cachedRectF.Top, cachedRectF.Right, cachedRectF.Bottom);
            outerRect.Offset(borderExtend, borderExtend);
            DrawRectangle(graphics, cachedRectF, borderExtend);
            progressPath.AddArc(cachedRectF, -90, sweepAngle);
            progressPathNoTail.AddArc(cachedRectF, -90, sweepAngle);

            cachedRectF = RectangleF.FromLTRB(cx - diameter / 2, cy - diameter / 2, cx + diameter / 2, cy + diameter / 2);
            DrawRectangle(graphics, cachedRectF, borderExtend);
            // This half circle runs clockwise from the cap's outer edge at the end angle to its
            // inner edge, rounding the head of the band.
            progressPath.AddArc(cachedRectF, angle, 180);
            progressPathNoTail.AddArc(cachedRectF, angle, 180);

            cachedRectF = RectangleF.FromLTRB(
                diameter,
                diameter,
                mainRadius * 2 - diameter,
                mainRadius * 2 - diameter);
            innerRect = RectangleF.FromLTRB(cachedRectF.Left, cachedRectF.Top, cachedRectF.Right, cachedRectF.Bottom);
            innerRect.Offset(borderExtend, borderExtend);
            DrawRectangle(graphics, cachedRectF, borderExtend);
            // The negative sweep runs counter-clockwise from the head back to the top along a
            // circle inset by the band width on every side.
            progressPath.AddArc(cachedRectF, angle, -sweepAngle);
            progressPathNoTail.AddArc(cachedRectF, angle, -sweepAngle);

            // For the tail, a circle of band width centered at the top of the band is used. Going
            // from 90 by -180 runs from its bottom through its right side to its top, so the arc
            // curves into the band and leaves a rounded notch.
            cachedRectF = RectangleF.FromLTRB(mainRadius - diameter / 2, 0, mainRadius + diameter / 2, diameter);
            DrawRectangle(graphics, cachedRectF, borderExtend);
            progressPath.AddArc(cachedRectF, 90, -180);

            progressPath.CloseFigure();
            // One translation moves both paths by borderExtend so they line up with outerRect and
            // innerRect.
            cachedTransformMatrix.Reset();
            cachedTransformMatrix.Translate(borderExtend, borderExtend);
            progressPath.Transform(cachedTransformMatrix);

            progressPathNoTail.Transform(cachedTransformMatrix);
        }

        private void DrawRectangle(Graphics graphics, RectangleF cachedRectF, float translate)
        {
            using (Pen pen = new Pen(Color.Red))
            {
                Rectangle rect = Rectangle.FromLTRB((int)cachedRectF.Left, (int)cachedRectF.Top, (int)cachedRectF.Right, (int)cachedRectF.Bottom);
                rect.Offset((int)translate, (int)translate);
            }
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RingProgressBar
            // 
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Moves by Step with clamping; a negative Step counts down.
        /// </summary>
        public void PerformStep()
        {
            AdjustValue(step);
            Invalidate();
        }
        /// <summary>
        /// Works like PerformStep, but with a caller-given amount.
        /// </summary>
        public void Increment(int value)
        {
            AdjustValue(value);
            Invalidate();
        }
        #endregion

        #region Class Properties
        /// <summary>
        /// Setting the caption does not repaint; the new text appears on the next paint, such as
        /// after a Value change or a parent resize.
        /// </summary>
        public string ProgressText
        {
            get { return progressText; }
            set { progressText = value; }
        }
        #endregion
    }
}
