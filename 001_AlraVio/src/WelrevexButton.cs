/*
 * Draws a button entirely by itself in a flat style. The mouse and key handlers set the hover and
 * pressed flags, and OnPaint reads those flags together with Focused and Enabled to choose the
 * gradient and border colours. It then fills a rounded outline and draws the text centred. When
 * the text contains '&', the ampersand is removed from what is drawn and the character after it is
 * measured and underlined. Pressing and releasing Space raises Click through OnKeyDown and
 * OnKeyUp.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;

#endregion

namespace AlraVio
{
	[ToolboxBitmap(typeof(Button))]
    public class WelrevexButton : Button
    {
        private Font fontUnderline;
		private bool hover = false;
		private bool pressed = false;
        
        public WelrevexButton()
        {
			// UserPaint makes the control call OnPaint below instead of leaving the button face to
			// the system.
			SetStyle(ControlStyles.UserPaint, true);
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// The flag is changed before the base handler runs, so the next paint shows the normal
			// colours again.
			pressed = false;
            base.OnMouseUp(mevent);
		}
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			// The flag is set before the base handler runs, so the next paint uses the teal
			// pressed gradient.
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

		Point RotatePoint(Point pt, Point mid, double degrees)
		{
			Point p = Point.Empty;
			p.X = (int)((pt.X - mid.X) * Math.Cos(Math.PI / 180.0 * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin(Math.PI / 180.0 * degrees));
			p.Y = (int)((pt.Y - mid.Y) * Math.Cos(Math.PI / 180.0 * degrees)) + (int)((pt.X - mid.X) * Math.Sin(Math.PI / 180.0 * degrees));
			p.X += mid.X;
			p.Y += mid.Y;
			return p;
		}
		Point TranslatePoint(Point pt, Point mid, double degrees)
		{
			Point p = Point.Empty;
			p.X = (int)((pt.X - mid.X) * Math.Cos(Math.PI / 180.0 * degrees)) - (int)((pt.Y - mid.Y) * Math.Sin(Math.PI / 180.0 * degrees));
			p.Y = (int)((pt.Y - mid.Y) * Math.Cos(Math.PI / 180.0 * degrees)) + (int)((pt.X - mid.X) * Math.Sin(Math.PI / 180.0 * degrees));
			p.X += mid.X;
			p.Y += mid.Y;
			return p;
		}
		/// <summary>
		/// since TranslateTransform does not work for rotations around
		/// a specific point, multiple the Matrix by a translation matrix
		/// </summary>
		System.Drawing.Drawing2D.Matrix BuildMatrix(float degrees, float x, float y)
		{
			System.Drawing.Drawing2D.Matrix m1 = new System.Drawing.Drawing2D.Matrix();
			System.Drawing.Drawing2D.Matrix m2 = new System.Drawing.Drawing2D.Matrix();
			m2.Translate(x, y);
			m1.Rotate(degrees);
			//http://msdn.microsoft.com/en-us/library/system.drawing.drawing2d.matrix.multiply.aspx
			// cummulative - first apply matrix2, then matrix1
			m1.Multiply(m2);//first apply m2, then m1
			m2.Dispose();
			return m1;
		}

        protected override void OnPaint(PaintEventArgs pevent)
        {
			Color c1 = Color.FromArgb(237,237,237);
			Color sh = Color.FromArgb(202,202,202);
			Color c2 = Color.FromArgb(240,240,240);
			Color c3 = Color.FromArgb(246,246,246);
			Color c1h = Color.FromArgb(152,243,236);
			Color c2h = Color.FromArgb(29,211,210);
			Color c3h = Color.FromArgb(216,243,241);
			Color sh2 = Color.FromArgb(160,224,220);
			Color bdr = Color.FromArgb(206,206,206);
			Color bdrh = Color.FromArgb(29,211,210);

			Color fndis = Color.Black;
			Color fn = Color.Gray;
			Color c1a = c1;
			Color c2a = sh;
			Color fnA = fndis;
			Color bdrA = bdr;
			Color bdr2 = Color.Black;// vbBlack
			if (base.Focused)
			{
				bdrA = bdrh;
			}
			if (hover)
			{
				c1a = c3h;
				c2a = sh2;
			}
			if (pressed)
			{
				c1a = c1h;
				c2a = c2h;
			}
			if (!Enabled)
			{
				fnA = fn;
				c1a = c2;
				c2a = c3;
			}
			Graphics g = pevent.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Color clr = Color.White;
			if (Parent != null)
			{
				clr = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
			}
			g.Clear(clr);
			Rectangle r = ClientRectangle;
			r.Inflate(-5, -5);
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			// Only shadeR1 is used below: each use turns a point a further 15 degrees about the
			// origin.
			Matrix shadeR1 = BuildMatrix(15, 0, 0);
			Matrix shadeR2 = BuildMatrix(90, 0, 0);
			Matrix shadeR3 = BuildMatrix(00, 5, 5);
			PointF center = new Point(0, 0);  // around center of ellipse
			PointF shadeOffset = new Point(-5, 0);
			// build a circle of radis 5 (5 mil)
			PointF[] shadePts = new PointF[6];   // 6 points makes prettiest circle
			PointF[] pShadeTmp = { shadeOffset };
			// pShadeTmp is transformed in place on every pass, so the rotations add up. Starting
			// from (-5,0), the six points land at 15, 30, 45, 60, 75 and 90 degrees on a radius-5
			// arc.
			for (int i = 0; i < shadePts.Length; i++)
			{
				shadeR1.TransformPoints(pShadeTmp);
				shadePts[i] = new PointF(pShadeTmp[0].X, pShadeTmp[0].Y);
			}
			shadeR1.Dispose(); shadeR2.Dispose(); shadeR3.Dispose();

			// now circle the border along the upper left
			// translate the point to some other center (the four edges)
			PointF[] shadeUpperLeft = new System.Collections.Generic.List<PointF>(shadePts).ToArray();
			using (Matrix m = BuildMatrix(00, r.Left, r.Top)) m.TransformPoints(shadeUpperLeft);

			// and the upper right
			PointF[] shadeUpperRight = new System.Collections.Generic.List<PointF>(shadePts).ToArray();
			using (Matrix m = BuildMatrix(90, r.Right, r.Top)) m.TransformPoints(shadeUpperRight);

			// and lower right
			PointF[] shadeLowerRight = new System.Collections.Generic.List<PointF>(shadePts).ToArray();
			using (Matrix m = BuildMatrix(180, r.Right, r.Bottom)) m.TransformPoints(shadeLowerRight);

			// and lower left
			PointF[] shadeLowerLeft = new System.Collections.Generic.List<PointF>(shadePts).ToArray();
			using (Matrix m = BuildMatrix(270, r.Left, r.Bottom)) m.TransformPoints(shadeLowerLeft);

			// combine the: four edges into a single collection of points
			List<PointF> pts = new System.Collections.Generic.List<PointF>();
			pts.AddRange(shadeUpperLeft);
			pts.AddRange(shadeUpperRight);
			pts.AddRange(shadeLowerRight);
			pts.AddRange(shadeLowerLeft);
			PointF[] shadeCircle = pts.ToArray();

			// draw the background
			int arcW = 10;
			// Four 90-degree arcs in 10 px boxes at the corners are joined by GDI+ with straight
			// edges into a rounded rectangle. The right and bottom boxes start at Right-11 and
			// Bottom-11, so their outer edge is the last pixel inside the control.
			path.AddArc(0, 0, arcW, arcW, 180.0f, 90.0f);
			path.AddArc(ClientRectangle.Right - (arcW + 1), ClientRectangle.Top, arcW, arcW, 270.0f, 90.0f);
            path.AddArc(ClientRectangle.Right - (arcW + 1), ClientRectangle.Bottom - (arcW + 1), arcW, arcW, 0.0f, 90.0f);
            path.AddArc(ClientRectangle.Left, ClientRectangle.Bottom - (arcW + 1), arcW, arcW, 90.0f, 90.0f);

			// draw the small rectangle around the active text
			GraphicsPath smallPath = null;
			if (Focused)
			{
				smallPath = new GraphicsPath();
				Rectangle smallRect = ClientRectangle;
				smallRect.Inflate(-2, -2);
				smallPath.AddArc(smallRect.Left, smallRect.Top, arcW, arcW, 180, 90);
				smallPath.AddArc(smallRect.Right - (arcW + 1), smallRect.Top, arcW, arcW, 270, 90);
				smallPath.AddArc(smallRect.Right - (arcW + 1), smallRect.Bottom - (arcW + 1), arcW, arcW, 0, 90);
				smallPath.AddArc(smallRect.Left, smallRect.Bottom - (arcW + 1), arcW, arcW, 90, 90);
				smallPath.CloseFigure();
			}

			path.CloseFigure();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// An angle of 90 makes the gradient run top to bottom. It goes from c1a to c2a, and
			// these were chosen above in the order hover, pressed, disabled, so a later state
			// overrides an earlier one.
			using(LinearGradientBrush br = new LinearGradientBrush(ClientRectangle, c1a, c2a, 90.0f))
				g.FillPath(br, path);
			using(Pen brDisabled = new Pen(bdrA, 1.0f))
				g.DrawPath(brDisabled, path);
			path.Dispose();
			if (smallPath != null) smallPath.Dispose();

			Color txtClr = this.ForeColor;
			if(!this.Enabled)
			{
				fnA = Color.Gray;
			}
			// support accellerator keys
			// sketchy at best, but will do
			using(SolidBrush br = new SolidBrush(fnA))
			{
				#region pass 1

				StringFormat layout = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

				// parse out the accellerator key
				// remove it but store how far into the string it was found

				List<StringChunks> framgents = new System.Collections.Generic.List<StringChunks>();
				bool set = false;
				StringChunks chunk = new StringChunks();
				StringBuilder sb = new StringBuilder();

				int pos = -1;   // char under the king
				int currChar = -1;     // coget current pos
				bool haveKey = false;
				// A single '&' is left out of sb and marks the character after it, whose index in
				// sb is pos: "Sa&ve" gives sb "Save" and pos 2, which is 'v'. "&&" puts one '&' in
				// sb and marks nothing, nor does a trailing '&'. With several marks, pos holds the
				// last one.
				foreach (char c in this.Text)
				{
					currChar++;
					if (c == '&' && !set)
					{
						haveKey = true;
						if (chunk.sb.Length > 0)
						{
							framgents.Add(chunk);
							chunk = null;
						}

						set = true;
					}
					else
					{
						if (set && c != '&')
							pos = sb.Length;
						set = false;
						sb.Append(c);
					}
				}
				// since we do not add the last element
				if (chunk != null && chunk.sb.Length > 0)
				{
					framgents.Add(chunk);
				}

				// The text is measured without any '&'. Centring works like this: a width of 100
				// and text 60 wide put the text's left edge at x 20, and the vertical offset is
				// found the same way.
				SizeF totalForChars = g.MeasureString(sb.ToString(), this.Font);
				float totalWidth = ClientRectangle.Width / 2f - (totalForChars.Width / 2f);
				float offset = ClientRectangle.Height / 2f - (totalForChars.Height / 2f);

				if (pos == -1)
				{
					#region process text with no &

					g.DrawString(sb.ToString(), this.Font, br, totalWidth, offset);

					#endregion
				}
				else
				{
					#region try character ranges (win OS 2.0+, draws string 2x, skip if no need for accellerator)

					Color[] clrs = { Color.Red, Color.Blue, Color.Green, Color.Yellow, Color.Black };
					// need to figure out the position of the accellerator key
					// make pass 1 - find underline text
					// and split the string into 2 or 3 segments
					List<CharacterRange> ranges = new List<CharacterRange>();
					int range = -1;

					// For "&Open", sb is "Open" and pos is 0. The ranges are (0,1) for 'O' and
					// (1,3) for "pen", and range 0 selects 'O'.
					if (pos == 0)
					{
						range = 0;
						ranges.Add(new CharacterRange(0, 1));
						ranges.Add(new System.Drawing.CharacterRange(pos + 1, sb.ToString().Length - pos - 1));  // the remaining text hopefully
					}
					else if (pos == sb.ToString().Length - 1)
					{
						// must be end - one char before
						range = 1;
						// first string
						ranges.Add(new System.Drawing.CharacterRange(0, sb.ToString().Length - 2));  // up to the char 
						// midle string - underlined accellerator string
						ranges.Add(new CharacterRange(sb.ToString().Length - 1, 1));
						// no final string
					}
					// For "Sa&ve", the ranges are (0,1), (2,1) and (3,1). Index 1 is (2,1), the
					// 'v', so range 1 selects the accelerator.
					if (pos != 0)
					{
							range = 1;
							// first substrong of unaccellerated characters
							ranges.Add(new System.Drawing.CharacterRange(0, pos - 1));
							// the accellerator
							ranges.Add(new System.Drawing.CharacterRange(pos, 1));
							// the remaining text hopefully
							ranges.Add(new System.Drawing.CharacterRange(pos + 1, sb.ToString().Length - pos - 1));  // the remaining text hopefully
					}

					StringFormat strFormat = new StringFormat();
					strFormat.FormatFlags = StringFormatFlags.NoClip;

					// Measure each range of characters and connect the regions.
					strFormat.SetMeasurableCharacterRanges(ranges.ToArray());
					// One region comes back for each range, in the order the ranges were added, so
					// stringRegions[range] bounds the accelerator. The measurement uses the
					// default near alignment inside ClientRectangle, so the boxes are relative to
					// the control's top-left corner.
					Region[] stringRegions = g.MeasureCharacterRanges(sb.ToString(), Font, ClientRectangle, strFormat);
					strFormat.Dispose();

					// The whole string is drawn once at the same centred origin as when there is
					// no '&'. Only the underline is added separately.
					g.DrawString(sb.ToString(), this.Font, br, totalWidth, offset);

					// hopefully the accellerated caracter to underline
					Color underlinetextColor1 = this.ForeColor;
					if (!Enabled)
						underlinetextColor1 = Color.Gray;

					using (Pen p = new Pen(underlinetextColor1, 1.0f))
					{
						// Adding totalWidth and offset moves the measured box from the control's
						// origin to where DrawString placed the text. The line sits one twelfth of
						// the box height above its bottom, which is 1 px for a 12 px box.
						RectangleF rect = stringRegions[range].GetBounds(g);
						float heightUnderline = rect.Height / 12;
						g.DrawLine(p,
						   new PointF(rect.Left + totalWidth,
									  rect.Bottom + offset - heightUnderline),
						   new PointF(rect.Right + totalWidth,
									  rect.Bottom + offset - heightUnderline));
					}
					#endregion pass 2
				}
				layout.Dispose();

				#endregion accellerator key support

			}
        }

        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WelrevexButton
            // 
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds a piece of text with its bounds and an underline flag. The accelerator parse in
        /// OnPaint keeps these in a list.
        /// </summary>
        private class StringChunks
        {
            public System.Drawing.Rectangle specs;
            public bool underline = false;
            public System.Text.StringBuilder sb = new System.Text.StringBuilder();
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Holding Space shows the pressed colours right away. The repaint is requested here
            // because keyboard input does not pass through the mouse handlers.
            if (kevent.KeyCode == Keys.Space)
            {
                pressed = true;
                this.Invalidate();
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Any key release while pressed is set clears the flag. Releasing Space raises Click
            // once, through the base button's OnKeyUp.
            if (this.pressed == true)
            {
                this.pressed = false;
                this.Invalidate();
            }
            base.OnKeyUp(kevent);
        }
    }
}
