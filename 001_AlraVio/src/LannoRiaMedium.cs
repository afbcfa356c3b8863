/*
 * Draws a button-like WinForms control from an image embedded in the assembly, tracking hover,
 * press and focus state from mouse and keyboard events. The constructor loads the image once; the
 * input overrides set flags that OnPaint reads to choose colours before it clears the background
 * and draws the image. Space presses the control and the next key release clears the press, with
 * each keyboard change forcing a repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AlraVio
{
    public class LannoRiaMedium : Control
    {
        // Simple button like control that uses images to theme itself
        Image lannoRia;
        /// <summary>
        /// Hover and press flags are written by the input overrides and read only in OnPaint.
        /// </summary>
        bool hover = false;
        bool pressed = false;
        bool spacePressed = false;
        
        public LannoRiaMedium()
        {
            // UserPaint makes the control draw itself through OnPaint instead of relying on the
            // system.
            SetStyle(ControlStyles.UserPaint, true);

            Assembly assembly = Assembly.GetAssembly(this.GetType());
            using (Stream str = assembly.GetManifestResourceStream("AlraVio.Resources.LannoRiaMedium.png"))
            {
                List<string> resources = new List<string>(Assembly.GetAssembly(this.GetType()).GetManifestResourceNames());
                // The decoded image is copied into a new Bitmap so the stored image no longer
                // depends on the resource stream, which is closed when the using blocks end.
                using (Image decoded = Image.FromStream(str))
                    lannoRia = new Bitmap(decoded);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // The mouse overrides only change flags and do not invalidate, so the new state
            // appears on the next paint.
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
        
        private Point RotatePoint(Point pt, Point mid, double degrees)
        {
            Point newPoint = Point.Empty;
            // Each product is truncated to int before the sum, so rounding happens per term;
            // rotating (10,0) by 90 degrees about (0,0) gives X = 0 - 0 = 0 and Y = 0 + 10 = 10,
            // i.e. (0,10), clockwise on screen since Y grows downward.
            newPoint.X = (int)((pt.X - mid.X) * Math.Cos((Math.PI / 180) * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin((Math.PI / 180) * degrees));
            newPoint.Y = (int)((pt.Y - mid.Y) * Math.Cos((Math.PI / 180) * degrees)) + (int)((pt.X - mid.X) * Math.Sin((Math.PI / 180) * degrees));
            newPoint.X += mid.X;
            newPoint.Y += mid.Y;
            return newPoint;
        }

        private Point TranslatePoint(Point pt, Point mid, double degrees)
        {
            Point newPoint = Point.Empty;
            newPoint.X = (int)((pt.X - mid.X) * Math.Cos((Math.PI / 180) * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin((Math.PI / 180) * degrees));
            newPoint.Y = (int)((pt.Y - mid.Y) * Math.Cos((Math.PI / 180) * degrees)) + (int)((pt.X - mid.X) * Math.Sin((Math.PI / 180) * degrees));
            newPoint.X += mid.X;
            newPoint.Y += mid.Y;
            return newPoint;
        }

        private Matrix BuildMatrix(float degrees, float x, float y)
        {
            Matrix rotateMatrix = new Matrix();
            Matrix translateMatrix = new Matrix();
            translateMatrix.Translate(x, y);
            rotateMatrix.Rotate((float)degrees);
            // Multiply uses the default prepend order, so points are translated by (x, y) first
            // and then rotated.
            rotateMatrix.Multiply(translateMatrix);
            return rotateMatrix;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {

            Color frameBorder1 = Color.FromArgb(237, 237, 237);
            Color frameBorder2 = Color.FromArgb(202, 202, 202);
            Color frameInnerBorder = Color.FromArgb(240, 240, 240);

            Color frameTop = Color.FromArgb(246, 246, 246);

            Color frameHover = Color.FromArgb(152, 243, 236);
            Color frameHoverBorder = Color.FromArgb(29, 211, 210);
            Color frameHoverTop = Color.FromArgb(216, 243, 241);
            Color frameHoverTopBorder = Color.FromArgb(160, 224, 220);

            Color frameFocusInner = Color.FromArgb(206, 206, 206);
            Color frameFocusBorder = Color.FromArgb(29, 211, 210);
            Color text = Color.Black;

            Color posBorder2 = Color.Gray;

            Color backColor1 = frameBorder1;
            Color backColor2 = frameBorder2;
            Color textColor = text;
            Color innerOuterBorder = frameFocusInner;
            Color borderPenColor = Color.Black;

            // Later checks overwrite earlier ones, so disabled beats pressed, which beats hover;
            // with hover and pressed both set the colours are frameHover and frameHoverBorder.
            if (Focused)
                innerOuterBorder = frameFocusBorder;
            if (hover)
            {
                backColor1 = frameHoverTop;
                backColor2 = frameHoverTopBorder;
            }
            if (pressed)
            {
                backColor1 = frameHover;
                backColor2 = frameHoverBorder;
            }

            if (Enabled == false)
            {
                textColor = posBorder2;
                backColor1 = frameInnerBorder;
                backColor2 = frameTop;
            }

            
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color backColor = Color.White;

            if (Parent != null)
                backColor = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);

            g.Clear(backColor);
            
            // The image is drawn at its native size from the top-left corner, regardless of the
            // control's size.
            g.DrawImageUnscaled(lannoRia, 0, 0);
        }
        
        private void InitializeComponent()
        {
            SuspendLayout();
            Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ResumeLayout(false);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            if (kevent.KeyCode == Keys.Space)
            {
                // Invalidate is called right away so the pressed look shows while Space is held.
                pressed = true;
                this.Invalidate();
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Releasing any key clears the press, not only Space.
            if (pressed == true)
            {
                pressed = false;
                this.Invalidate();
            }
            base.OnKeyUp(kevent);
        }
    }
}
