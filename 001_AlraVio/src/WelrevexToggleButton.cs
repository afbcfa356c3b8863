/*
 * Paints a CheckBox as a sliding switch: a 23-by-13 pill-shaped track, a 15-pixel round knob at
 * its left end that moves 10 pixels right when Checked, and the Text starting 29 pixels in. The
 * track fills with a teal gradient when Checked and the outline turns teal on focus or hover. The
 * disabled state overrides both text and track colors. Toggling stays with the CheckBox base, and
 * the overrides only keep hover and pressed flags and repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlraVio
{
    public class WelrevexToggleButton : CheckBox
    {
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave; OnPaint reads hover to give the track a
        /// teal outline.
        /// </summary>
        bool hover = false;
        bool pressed = false;
        bool spacePressed = false;
        public WelrevexToggleButton()
        {           
            // UserPaint sends all drawing through OnPaint.
            this.SetStyle(ControlStyles.UserPaint, true);
            // With AutoSize off, the control keeps the size it is given instead of being resized
            // to fit its text.
            this.AutoSize = false;
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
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
            hover = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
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
            Color colorChecked = Color.FromArgb(0, 176, 176);
            Color colorNotChecked = Color.FromArgb(182, 182, 182);
            Color checkColor = colorNotChecked;

            // Unchecked uses the gray gradient reversed, darker at the top than at the bottom.
            Color colorStart = colorDarkGrayEnd;
            Color colorEnd = colorDarkGrayStart;
            Color colorText = colorTextEnabled;
            Color colorOutline = colorOutlineNormal;
            if(Checked)
            {
                checkColor = colorChecked;
                // Checked fills the track teal, with the darker teal at the top.
                colorStart = colorPressedEnd;
                colorEnd = colorPressedStart; 
            }

            if (this.Focused)
            {
                colorOutline = colorOutlineFocus;
            }

            // Hover gives the same teal outline as focus; either one alone is enough.
            if (hover)
            {
                colorOutline = colorOutlineFocus;
            }
            // Checked last, so a disabled switch always shows the pale gradient and gray text,
            // checked or not.
            if (!this.Enabled)
            {
                colorText = colorTextDisabled;
                colorStart = colorDarkGrayDisabledStart;
                colorEnd = colorDarkGrayDisabledEnd;
            }

            Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Clear
            Color parentColor = Color.White;
            if (Parent != null)
            {
                // The parent's color is forced to full opacity, so the area around the rounded
                // track matches the parent; with no parent it is white.
                parentColor = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
            }
            graphics.Clear(parentColor);

            // Draw Base Rectangle
            Rectangle baseRect = this.ClientRectangle;
            baseRect.Inflate((int)-5, (int)-5);

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            // Used as the size of each end arc's box, so the track is 13 pixels tall, from row 1
            // to row 14.
            int radiusT = 13;
            Rectangle circleRect = new Rectangle(0, 0, 15, 15);
            Rectangle checkCircleRect = new Rectangle(0, 0, 30, 15);
            // Left half-circle in x 0 to 13, then the right half-circle in x 10 to 23; the arc
            // from 270 degrees starts at the top, so the path runs a straight top edge from x 6.5
            // to 16.5 between them, giving a 23-pixel pill.
            path.AddArc(0, 1, radiusT, radiusT, 90, 180);
            path.AddArc(10, 1, radiusT, radiusT, 270, 180);

            Rectangle panelRectangle = new Rectangle(25, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            GraphicsPath dropShadowPath1 = null;
            if (this.Focused)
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

            // Closing the figure draws the bottom straight edge back from the right arc to the
            // left one.
            path.CloseFigure();
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // The gradient runs top to bottom over the whole client rectangle, so the track shows
            // only the rows it covers.
            using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, colorStart, colorEnd, 90f))
            {
                graphics.FillPath(brush, path);
            }

            using (Pen pen = new Pen(colorOutline, 1.0f))
            {
                graphics.DrawPath(pen, path);
            }
            path.Dispose();
            if (dropShadowPath1 != null) dropShadowPath1.Dispose();

            // Draw String
            using (SolidBrush brush = new SolidBrush(colorText))
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                // The label rectangle starts at x 25 and is moved 4 more, so text begins at x 29,
                // clear of the 25-pixel knob travel, and is centered vertically over the full
                // height.
                panelRectangle.Offset(4, 0);
                graphics.DrawString(this.Text, this.Font, brush, panelRectangle, strFormat);
                strFormat.Dispose();

            }

            Color markerColor = Color.White;
            // The knob moves from x 0 to 15 when unchecked to x 10 to 25 when checked, covering
            // the right end of the track.
            if (Checked)
            {
                    circleRect.Offset(10, 0);
            }
                // Draw Check Marker
                using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Color.White, Color.LightGray, 90F))
                {
                    // The knob is drawn after the track and text so it always sits on top.
                    graphics.FillEllipse(brush, circleRect);
                }
                using (Pen border = new Pen(colorOutlineNormal, 1.0f))
                {
                    // The knob border always uses the normal outline color, whatever the focus or
                    // hover state.
                    graphics.DrawEllipse(border, circleRect);
                }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WelrevexToggleButton
            // 
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false);

        }
        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Space sets pressed and repaints at once; the base handler still runs afterwards.
            if (kevent.KeyCode == Keys.Space)
            {
                pressed = true;
                Invalidate();
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Any key release clears pressed, and a repaint happens only when the flag was set.
            if (pressed)
            {
                pressed = false;
                Invalidate();
            }
            base.OnKeyUp(kevent);
        }
    }
}
