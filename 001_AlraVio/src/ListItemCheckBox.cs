/*
 * A check box that keeps the base CheckBox handling of clicks, keys and the Checked state but
 * draws itself. OnPaint clears to white and passes the text, font, client area and state to
 * DrawCheckBox, which can draw the same look into any Graphics and bounds. The pressed flag
 * follows mouse and Space-key presses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraVio
{
   [ToolboxBitmap(typeof(CheckBox))]
   internal class ListItemCheckBox : CheckBox
   {
      /// <summary>
      /// Set on mouse down or Space down and cleared on mouse up or key up; a Space press also
      /// invalidates on the way down and up.
      /// </summary>
      private bool pressed = false;

      public ListItemCheckBox()
      {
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
         base.OnMouseEnter(e);
      }

      protected override void OnMouseLeave(EventArgs e)
      {
         base.OnMouseLeave(e);
      }

      protected override void OnPaint(PaintEventArgs pevent)
      {
         Graphics graphics = pevent.Graphics;
         graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
         Color backColor = Color.White;
         if (this.Parent != null)
         {
            backColor = Color.FromArgb(255, this.Parent.BackColor.R, this.Parent.BackColor.G, this.Parent.BackColor.B);
         }
         graphics.Clear(backColor);
         DrawCheckBox(graphics, this.Text, this.Font, this.ClientRectangle, this.Enabled, Checked);
      }

      /// <summary>
      /// Lays out an 11-pixel square at the top-left of bounds, with the text starting 4 pixels
      /// after it and 16 pixels narrower than bounds. Disabling only grays the text; the square and
      /// check mark keep their colors.
      /// </summary>
      internal void DrawCheckBox(Graphics graphics, string text, Font font, Rectangle bounds, bool isEnabled, bool isChecked)
      {
         Color normalDarkGray = Color.Gray;
         Color enabledAccentColor = Color.FromArgb(0, 176, 176);
         Color textColor = Color.Black;
         if (!isEnabled)
         {
            textColor = normalDarkGray;
         }

         Rectangle borderRectangle = new Rectangle(bounds.X, bounds.Y, 11, 11);
         Rectangle textRectangle = new Rectangle(
            borderRectangle.X + borderRectangle.Width,
            borderRectangle.Y,
            bounds.Width - 16,
            bounds.Height);

         // Draw the border square.
         using (Pen p = new Pen(Color.LightGray))
         {
            graphics.DrawRectangle(p, borderRectangle);
         }

         // Draw the inner check box text.
         using (SolidBrush textBrush = new SolidBrush(textColor))
         using (StringFormat flags = new StringFormat())
         {
            flags.Alignment = StringAlignment.Near;
            flags.LineAlignment = StringAlignment.Near;
            // Shifting the text keeps its width, so it ends 1 pixel short of the right edge of
            // bounds (11 + 4 + width - 16).
            textRectangle.Offset(4, 0);
            graphics.DrawString(text, font, textBrush, textRectangle, flags);
         }

         if (isChecked)
         {
            // Draw the inner check box.
            using (Pen p = new Pen(enabledAccentColor, 2.0F))
            {
               // Two strokes form the check, relative to the square: down-right from (3,4) to
               // (6,8), then up-right to (12,1).
               graphics.DrawLine(p,
                  borderRectangle.X + 3,
                  borderRectangle.Y + 4,
                  borderRectangle.X + 6,
                  borderRectangle.Y + 8);
               graphics.DrawLine(p,
                  borderRectangle.X + 6,
                  borderRectangle.Y + 8,
                  borderRectangle.X + 12,
                  borderRectangle.Y + 1);
            }
         }
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // ListItemCheckBox
         // 
         this.Font = new System.Drawing.Font("Arial", 7.0F);
         this.ResumeLayout(false);
      }

      protected override void OnKeyDown(KeyEventArgs kevent)
      {
         // Only Space marks the box pressed; other keys pass straight to the base handler.
         if (kevent.KeyCode == Keys.Space)
         {
            pressed = true;
            this.Invalidate();
         }
         base.OnKeyDown(kevent);
      }

      protected override void OnKeyUp(KeyEventArgs kevent)
      {
         // Any key release clears a pending press, not only Space.
         if (pressed)
         {
            pressed = false;
            this.Invalidate();
         }
         base.OnKeyUp(kevent);
      }
   }
}
