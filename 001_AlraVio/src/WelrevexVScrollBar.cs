/*
 * Paints a vertical scrollbar as a rounded track with a rounded thumb. The thumb sits at the
 * inherited knobOffset. Each paint also writes knobHotRect, knobOffsetMin and knobOffsetMax back
 * into inherited fields, so these values are only current after the control has been painted. The
 * constructor marks the Y axis as the dominant axis for the inherited logic.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;

namespace AlraVio
{
	[System.Drawing.ToolboxBitmap(typeof(ScrollBar))]
    public class WelrevexVScrollBar : WelrevexScrollBar
    {
        public WelrevexVScrollBar()
        {
            this.dominateAxis = WelrevexScrollBar.eDominateAxis.eYAxis;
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
			Color bdr = Color.FromArgb(182,182,182);
			Color bdrh = Color.FromArgb(29,211,210);

			Color fndis = Color.Black;
			Color fn = Color.Gray;
			// The track gradient runs from the darker sh to the lighter c1 across the width. Being
			// disabled swaps it to the paler c2 and c3, and focus or hover sets bdrA to teal.
			Color c1a = sh;
			Color c2a = c1;
			Color fnA = fndis;
			Color bdrA = bdr;
			Color knobColor = Color.FromArgb(0,176,176);					// Must be dark or object is not visible
			Color knobColorA= Color.FromArgb(182,182,182);			// when button is moved it will
			Color knobBrd = knobColorA;			// be light

			Color bdr2 = Color.Black;// vbBlack
			if (base.Focused)
			{
				bdrA = bdrh;
			}
			if (hover)
			{
				bdrA = bdrh;
			}
			if (!Enabled)
			{
				fnA = fn;
				c1a = c2;
				c2a = c3;
			}
			Graphics g = pevent.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Color clr = Color.White;
            if (Parent != null)
            {
				clr = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
            }
            g.Clear(clr);
			Rectangle r = ClientRectangle;
			r.Inflate(-5, -5);
			int arcW = 13;
			// Overall control dimentions - one pixel thinner that "r"
			Rectangle rPath = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height);
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			// The top arc is the upper half of an ellipse Width-2 wide and Width-3 tall, and the
			// bottom arc is a lower half near the bottom edge. CloseFigure joins them with
			// straight sides. A 15 px wide control gets a 13 by 12 px top cap.
			path.AddArc(1,         0,  ClientRectangle.Width - 2,         ClientRectangle.Width-3, 180.0f, 180.0f);
			path.AddArc(1, ClientRectangle.Bottom - ClientRectangle.Width - 3,  ClientRectangle.Width-2, ClientRectangle.Width-2,   0.0f, 180.0f);
			path.CloseFigure();
			// A height of 300 gives a 20 px thumb. A height of 90 would give 6, which is raised to
			// the 10 px minimum.
			int knobHeight = ClientRectangle.Height / 15;    // smaller number - bigger displayed thumb
			if (knobHeight < 10) knobHeight = 10;

			float totalUnits = Maximum - Minimum;
			float ratio = 1;
			// The check keeps ratio at 1 when Minimum equals Maximum. Otherwise ratio is pixels
			// per unit: a height of 300, a 20 px thumb and a range of 0 to 100 give 2.8.
			if (totalUnits != 0)
			{
				ratio = (ClientRectangle.Height - knobHeight) / totalUnits;
			}

			Rectangle rKnobHot = new Rectangle (0,0,ClientRectangle.Width, knobHeight);
			// adjust this value. 
			// if this value is changed (i.e from 10) then the knob top calculations need to be computed to the new bottom
			// from top (calc = knobOffset + 10)
			knobOffsetMin = rPath.Top;
			// With a height of 300 and a hit height of 30, the thumb can travel from 0 to 260.
			knobOffsetMax = (rPath.Bottom - (knobHeight + ClientRectangle.Width - 5) - 10);
			CalculateOffset();
			// The thumb rectangle is the full width and knobHeight tall, moved down by knobOffset
			// pixels.
			rKnobHot.Offset(0, knobOffset);
			knobHotRect = rKnobHot;
			GraphicsPath path2 = new GraphicsPath();

			path2.StartFigure();
			path2.AddArc(0,rKnobHot.Top, rKnobHot.Width - 1, rKnobHot.Width-1, 180.0f, 180.0f);
			// The lower cap's box starts at rKnobHot.Bottom, so the drawn thumb extends about one
			// width below rKnobHot. The hot rectangle below is therefore made Width-5 taller: a
			// width of 15 and a thumb of 20 give a hit height of 30.
			path2.AddArc(0,rKnobHot.Bottom, rKnobHot.Width - 1, rKnobHot.Width -1, 0.0f, 180.0f);
			path2.CloseFigure();
			knobHotRect = new Rectangle(rKnobHot.X, rKnobHot.Y, rKnobHot.Width, rKnobHot.Height + rKnobHot.Width - 5);		// +WIDTH - 5 because the knob Bottom is based on that point. Hack

			// small rectange
			Rectangle smallScrollClient = new Rectangle(25, 0, ClientRectangle.Width, ClientRectangle.Height);
            GraphicsPath smallPath = null;
			if (Focused)
			{
				smallPath = new GraphicsPath();
				Rectangle smallRect = new Rectangle(smallScrollClient.Location, smallScrollClient.Size);
				smallRect.Inflate(-2, -2);
				smallPath.AddArc(smallRect.Left, smallRect.Top, arcW, arcW, 180, 90);
				smallPath.AddArc(smallRect.Right - (arcW + 1), smallRect.Top, arcW, arcW, 270, 90);
				smallPath.AddArc(smallRect.Right - (arcW + 1), smallRect.Bottom - (arcW + 1), arcW, arcW, 0, 90);
				smallPath.AddArc(smallRect.Left, smallRect.Bottom - (arcW + 1), arcW, arcW, 90, 90);
				smallPath.CloseFigure();
			}
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			using (LinearGradientBrush br = new LinearGradientBrush(ClientRectangle, c1a, c2a, 0.0f))
                g.FillPath(br, path);
			Color knobColorInverse = Color.White;
			// The thumb is filled white to light grey from left to right and outlined in the plain
			// border colour, whatever the state.
			using (LinearGradientBrush brKnob = new LinearGradientBrush(ClientRectangle, Color.White, Color.LightGray, 0f))
				g.FillPath(brKnob, path2);
			using (Pen brDisabled = new Pen(bdr, 1.0f))
				g.DrawPath(brDisabled, path2);
			path.Dispose(); path2.Dispose(); if (smallPath != null) smallPath.Dispose();

        }

    }
}
