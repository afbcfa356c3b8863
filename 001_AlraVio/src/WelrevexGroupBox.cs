/*
 * Paints a group box as a rounded panel filled with BackgroundColor, with the title text
 * optionally drawn above it in a strip sized from the measured text. Each paint first clears to
 * the parent's back color made opaque, so the area outside the rounded corners matches the parent.
 * The outline turns teal while focused and the title turns gray when disabled. The property
 * setters and a handler on the parent's Resize event call Invalidate to trigger repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraVio
{
    [System.Drawing.ToolboxBitmap(typeof(GroupBox))]
    public class WelrevexGroupBox : GroupBox
    {
        /// <summary>
        /// Fill color of the rounded panel; the setter calls Invalidate so a change shows on the
        /// next paint.
        /// </summary>
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                Invalidate();
            }
        }
        private bool hover = false;
        private bool pressed = false;
        /// <summary>
        /// Default panel fill, changed through BackgroundColor.
        /// </summary>
        private Color backgroundColor = Color.White;
        public WelrevexGroupBox()
        {
            // UserPaint hands all drawing to OnPaint, and OptimizedDoubleBuffer draws into a
            // buffer first, so the full clear and repaint does not flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Matches the DefaultValue(true) on TitleEnable, so the designer treats a shown title
            // as the default.
            textEnable = true;
        }

        private bool parentEvent = false;
        protected override void InitLayout()
        {
            // Parent must be non-null here. The parentEvent guard stops a repeated InitLayout from
            // adding the Resize handler twice, and it also means only the first parent seen gets
            // the handler.
            if(!parentEvent)
            {
                Parent.Resize += Parent_Resize;
                parentEvent = true;
            }
            base.InitLayout();
        }

        private void Parent_Resize(object sender, EventArgs e)
        {
            // Repaints whenever the parent's size changes, even if this control's own size stays
            // the same.
            Invalidate();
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
        bool textEnable;
        /// <summary>
        /// Listed in the designer's Appearance category; turning the title off gives the whole
        /// client area to the panel, and the setter repaints at once.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool TitleEnable
        {
            get
            {
                return textEnable;
            }
            set
            {
                textEnable = value;
                Invalidate();
            }
        }

        /// <summary>
        /// OnPaint Function
        /// </summary>
        /// <param name="pevent"></param>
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

            Color colorStart = colorDarkGrayStart;
            Color colorEnd = colorDarkGrayEnd;
            Color colorText = colorTextEnabled;
            Color colorOutline = colorOutlineNormal;
            // Focus turns the outline teal; a disabled control draws its title in gray.
            if (this.Focused)
            {
                colorOutline = colorOutlineFocus;
            }

            if (hover)
            {
                colorStart = colorHoverStart;
                colorEnd = colorHoverEnd;
            }
            if (pressed)
            {
                colorStart = colorPressedStart;
                colorEnd = colorPressedEnd;
            }
            if(!this.Enabled)
            {
                colorText = colorTextDisabled;
                colorStart = colorDarkGrayDisabledStart;
                colorEnd = colorDarkGrayDisabledEnd;
            }

            Graphics  graphics = pevent.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Clear
            Color parentColor = Color.White;
            if (Parent != null)
            {
                // The parent's color is forced to full opacity, so even a transparent parent back
                // color clears to its solid RGB; with no parent the clear is white.
                parentColor = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
            }
            graphics.Clear(parentColor);

            // Draw Base Rectangle
            Rectangle baseRect = this.ClientRectangle;
            baseRect.Inflate((int)-5, (int)-5);

            // Each corner arc is drawn in a radius-by-radius box, so the corners round with a
            // 10-pixel diameter.
            int radius = 10;
            SizeF measuredTitle = graphics.MeasureString(Text, Font);
            // The panel starts below the title strip: a 14-pixel-high title reserves 14 + 5 = 19
            // pixels. With the title off it reserves nothing.
            int titleSpot = (int)(measuredTitle.Height) + 5;
            if (!textEnable) titleSpot = 0;
            Rectangle leftRect = Rectangle.FromLTRB(ClientRectangle.Left, ClientRectangle.Top + titleSpot, ClientRectangle.Right, ClientRectangle.Bottom);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(leftRect.Left, leftRect.Top, radius, radius, 180f, 90f);
            // Right and bottom arcs start radius + 1 = 11 in from the edge, so their boxes end at
            // Right - 1 and Bottom - 1, keeping the 1-pixel outline inside the client area.
            path.AddArc(leftRect.Right - (radius + 1), leftRect.Top, radius, radius, 270f, 90f);
            path.AddArc(leftRect.Right - (radius + 1), leftRect.Bottom - (radius + 1), radius, radius, 0f, 90f);
            path.AddArc(leftRect.Left, leftRect.Bottom - (radius + 1), radius, radius, 90f, 90f);
            path.CloseFigure();
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Fill first, then outline, so the border stays on top.
            using (SolidBrush fill = new SolidBrush(backgroundColor))
            {
                graphics.FillPath(fill, path);
            }
            using (Pen pen = new Pen(colorOutline, 1.0f))
            {
                graphics.DrawPath(pen, path);
            }
            path.Dispose();

            // The title is drawn in a fixed 20-pixel strip at the top and centered vertically in
            // it, whatever titleSpot was measured.
            Rectangle labelRect = Rectangle.FromLTRB(ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Right, ClientRectangle.Top + 20);
            // The using statement is the body of this if, so no brush is created when the title is
            // off.
            if(textEnable)
            using (SolidBrush brush = new SolidBrush(colorText))
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;

                graphics.DrawString(Text, Font, brush, labelRect, strFormat);
                strFormat.Dispose();

            }   
        }

        #region Designer Generated Code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WelrevexGroupBox
            // 
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false);

        }



        #endregion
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
