/*
 * Owner-drawn radio button. OnPaint clears the client area and draws a 15-pixel gradient circle,
 * its outline, the text to its right, and an inner dot whose colour shows the checked state. The
 * mouse and key overrides record hover and pressed flags, repaint on Space, and then defer to the
 * base RadioButton. Every paint recomputes the render colours from Checked, Focused, hover and
 * Enabled, so those colour fields carry nothing from one paint to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraVio
{
	[ToolboxBitmap(typeof(RadioButton))]
	public class WelrevexRadioButton : RadioButton
	{
		private int MIN_WIDTH = 200;
		private int MIN_HEIGHT = 25;
		/// <summary>
		/// Set by OnMouseEnter and OnMouseLeave; while it is true, OnPaint uses the focus outline
		/// colour.
		/// </summary>
		private bool hover = false;
		private bool pressed = false;
		private int last_width;
		private int last_height;

		private Color colorDarkGrayStart = Color.FromArgb(237, 237, 237);
		private Color colorDarkGrayEnd = Color.FromArgb(202, 202, 202);
		private Color colorDarkGrayDisabledStart = Color.FromArgb(240, 240, 240);
		private Color colorDarkGrayDisabledEnd = Color.FromArgb(246, 246, 246);

		private Color colorPressedStart = Color.FromArgb(152, 243, 236);
		private Color colorPressedEnd = Color.FromArgb(29, 211, 210);

		private Color colorHoverStart = Color.FromArgb(216, 243, 241);
		private Color colorHoverEnd = Color.FromArgb(160, 224, 220);

		private Color colorOutlineNormal = Color.FromArgb(206, 206, 206);

		private Color colorOutlineFocus = Color.FromArgb(29, 211, 210);

		private Color colorTextEnabled = Color.Black;
		private Color colorTextDisabled = Color.Gray;

		//colors used to render
		private Color colorStart;
		private Color colorEnd;
		private Color colorText;
		private Color colorOutline;
		private Color colorFocusedDash;


		private Color colorChecked = Color.FromArgb(0, 176, 176);
		private Color colorNotChecked = Color.FromArgb(182, 182, 182);
		private Color checkColor;

		public WelrevexRadioButton()
		{
			// With UserPaint on, OnPaint below draws the whole control instead of the system radio
			// glyph.
			SetStyle(ControlStyles.UserPaint, true);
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
			Graphics g = pevent.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			SizeF textSize = g.MeasureString(this.Text, this.Font);
			int w = (int)textSize.Width + 17;//17 --> 15 for circle + 2 for it no stay close with text

			int h = (int)textSize.Height;
			// Row height is the text height, raised to 17 when under 15 so the 15-pixel circle
			// fits. For text 13.6 high, h is 17, the text offset y is 8 - 6 = 2, and the circle
			// top yy is 8 - 7 = 1.
			if (h < 15)
				h = 17;

			int x = 2;
			int y = (h / 2) - (int)(textSize.Height / 2);
			int yy = (h / 2) - (7);

			colorStart = colorDarkGrayStart;
			colorEnd = colorDarkGrayEnd;
			colorText = colorTextEnabled;
			colorOutline = colorOutlineNormal;
			colorFocusedDash = Color.Black;

			colorChecked = Color.FromArgb(0, 176, 176);
			colorNotChecked = Color.FromArgb(182, 182, 182);
			checkColor = colorNotChecked;

			// Checking reverses the gradient and colours the inner dot. The later disabled branch
			// overrides the gradient and text colour, but not the dot colour.
			if (Checked)
			{
				checkColor = colorChecked;
				colorStart = colorDarkGrayEnd;
				colorEnd = colorDarkGrayStart;
			}

			// Focus and hover both select the focus outline, and the disabled branch does not
			// reset it.
			if (this.Focused)
			{
				colorOutline = colorOutlineFocus;
			}

			if (hover)
			{
				colorOutline = colorOutlineFocus;
			}

			if (!Enabled)
			{
				colorText = colorTextDisabled;

				colorStart = colorDarkGrayDisabledStart;
				colorEnd = colorDarkGrayDisabledEnd;
			}

			// A Transparent BackColor is painted as white, not cleared to transparent.
			if (BackColor != Color.Transparent)
				g.Clear(BackColor);
			else
				g.Clear(Color.White);

			Rectangle rt = ClientRectangle;
			rt.Inflate(-5, -5);

			GraphicsPath gp = new GraphicsPath();

			//Draw the 	rectagle we'll write on to 
			gp.StartFigure();
			int r = 7;
			Rectangle rectCircle = new Rectangle(0, yy, 15, 15);
			gp.AddArc(0, 0, r, r, 180, 90);
			gp.AddArc(rectCircle.Right - (r + 1), rectCircle.Top, r, r, 270, 90);
			gp.AddArc(rectCircle.Right - (r + 1), rectCircle.Bottom - (r + 1), r, r, 0, 90);
			gp.AddArc(rectCircle.Left, rectCircle.Bottom - (r + 1), r, r, 90, 90);

			Rectangle rectTextBounds = new Rectangle(15, 0, (int)(textSize.Width + 1), (int)(textSize.Height + 1));
			GraphicsPath gpFocused = null;
			if (this.Focused)
			{//for when focused with dashed lines
				gpFocused = new GraphicsPath();//rect for dashed lines

				Rectangle rectForFocusedArea = new Rectangle(rectTextBounds.Location.X, rectTextBounds.Location.Y, rectTextBounds.Size.Width, rectTextBounds.Size.Height);
				rectForFocusedArea.Inflate(-2, -2);//Make it smaller to focus over the text

				gpFocused.AddArc(rectForFocusedArea.Left, rectForFocusedArea.Top, r, r, 180, 90);
				gpFocused.AddArc(rectForFocusedArea.Right - (r + 1), rectForFocusedArea.Top, r, r, 270, 90);
				gpFocused.AddArc(rectForFocusedArea.Right - (r + 1), rectForFocusedArea.Bottom - (r + 1), r, r, 0, 90);
				gpFocused.AddArc(rectForFocusedArea.Left, rectForFocusedArea.Bottom - (r + 1), r, r, 90, 90);
				gpFocused.CloseFigure();
			}

			gp.CloseFigure();
			gp.Dispose();
			if (gpFocused != null)
				gpFocused.Dispose();

			g.SmoothingMode = SmoothingMode.AntiAlias;


			// The gradient runs top to bottom over the whole client area, so the circle shows only
			// the band of it at its own height.
			using (LinearGradientBrush lgb = new LinearGradientBrush(ClientRectangle, colorStart, colorEnd, 90F))
			{
				g.FillEllipse(lgb, rectCircle);
			}

			using (Pen outline = new Pen(colorOutline, 1F))
			{
				g.DrawEllipse(outline, rectCircle);
			}

			#region Text
			// rectTextBounds starts at x 15, just right of the circle, and is shifted by (2, y).
			// The text therefore begins at x 17 and is centred vertically within its measured
			// height.
			using (SolidBrush sb = new SolidBrush(colorText))
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;

				rectTextBounds.Offset(x, y);
				g.DrawString(this.Text, this.Font, sb, rectTextBounds, sf);
				sf.Dispose();
			}
			#endregion

			#region Draw 1 --> |1 
			using (SolidBrush sb = new SolidBrush(checkColor))
			{
				// Shrinking the 15x15 circle by 4 on each side leaves a 7x7 dot centred in it. It
				// is drawn last, so it sits over the fill and the outline.
				rectCircle.Inflate(-4, -4);
				g.FillEllipse(sb, rectCircle);
			}
			#endregion
		}

		/// <summary>
		/// Space sets pressed and repaints before the base handler runs.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			if (kevent.KeyCode == Keys.Space)
			{
				pressed = true;
				this.Invalidate();
			}
			base.OnKeyDown(kevent);
		}

		/// <summary>
		/// Releasing any key clears a set pressed flag and repaints.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			if (pressed == true)
			{
				pressed = false;
				this.Invalidate();
			}
			base.OnKeyUp(kevent);
		}
	}
}
