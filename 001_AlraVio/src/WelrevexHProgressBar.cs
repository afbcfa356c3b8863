/*
 * A custom-painted horizontal progress bar: it draws a rounded grey track and a gradient fill
 * whose length follows Value within Minimum..Maximum. Setting Value maps it to a pixel offset
 * through CalculateOffset and requests a repaint. OnPaint first rewrites the pixel range from the
 * current client size and maps the value again, so the drawing always uses the current width.
 * PerformStep and Increment go through AdjustValue, which clamps to the range; the Value setter
 * does not clamp. The control subscribes once to its parent's Resize so it repaints when the
 * parent changes size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlraVio
{
	[ToolboxBitmap(typeof(ProgressBar))]
	public class WelrevexHProgressBar : Control
	{
		/// <summary>
		/// Pixel x at which the fill's right arc starts, within
		/// progressOffsetMin..progressOffsetMax. OnPaint sets both limits, so before the first
		/// paint they are 0 and every computed offset is 0.
		/// </summary>
		protected int progressOffset = 0;
		protected int progressOffsetMin = 0;
		protected int progressOffsetMax = 0;
		protected eColor barColor;
		protected eDominateAxis dominateAxis;

		private int progressValue;
		private int min;
		private int max;
		private int step;

		// event handler setup for parent control resizes
		private bool parentEvent = false;

		#region Enumerations
		public enum eColor
		{
			WelrevexTeal, WelrevexPurple
		};
		protected enum eDominateAxis
		{
			eXAxis,eYAxis
		};

		#endregion

		#region Construction
		/// <summary>
		/// Minimum and Maximum are assigned before Value because the Value setter maps through them
		/// to an offset. UserPaint with double buffering leaves all drawing to OnPaint.
		/// </summary>
		public WelrevexHProgressBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			AutoSize = false;

			// Default Values
			Minimum = 0;
			Maximum = 100;
			Value = 50;
			Step = 10;
			barColor = eColor.WelrevexTeal;
			dominateAxis = eDominateAxis.eXAxis;		
		}
		#endregion

		#region Properties
		[System.ComponentModel.Category("Appearance"),
		System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Minimum value.")]
		public int Minimum
		{
			get {return min;}
			set {min = value;}
		}

		[System.ComponentModel.Category("Appearance"),
		System.ComponentModel.DefaultValue(100)]
		[System.ComponentModel.Browsable(true)]
		public int Maximum
		{
			get {return max;}
			set {max = value;}
		}
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(10),
		System.ComponentModel.Category("Appearance")]			
		public int Step
		{
			get {return step;}
			set {step = value;}
		}

		[System.ComponentModel.Category("Appearance"),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.DefaultValue(50)]
		public int Value
		{
			get
			{
				return progressValue;
			}
			// Stores the value without clamping, so a value outside Minimum..Maximum gives an
			// offset beyond the track.
			set
			{
				progressValue = value;
				// update scroll offset
				CalculateOffset();
				// redraw slider
				Invalidate();			
			}
		}
		[System.ComponentModel.Category("Appearance"),
		System.ComponentModel.Browsable(true)]
		public eColor BarColor
		{
			get 
			{
				return barColor;
			}
			set
			{
				barColor = value;
				Invalidate();
			}
		}
		#endregion

		#region Methods

		#region Layout
		/// <summary>
		/// The flag keeps a repeated InitLayout from attaching a second handler. This assumes
		/// Parent is already set when layout starts.
		/// </summary>
		protected override void InitLayout() 
		{
			if(parentEvent == false) 
			{
				Parent.Resize +=new System.EventHandler(Parent_Resize);
				parentEvent = true;
			}
			base.InitLayout ();
		}

		private void Parent_Resize(object sender, System.EventArgs e)
		{
			Invalidate();
		}
		#endregion
		#region Private

		/// <summary>
		/// Inverse of CalculateOffset, truncated toward zero by the int cast. For example, offset
		/// 90 in 0..180 with range 0..100 gives tick 0.5 and a value of 50.
		/// </summary>
		private void CalculateValue()
		{
			float tick = ((float)progressOffset-(float)progressOffsetMin)/((float)progressOffsetMax-(float)progressOffsetMin);
			float range = (float)Maximum - (float)Minimum;

			float rangeMultiple= range * tick;
			rangeMultiple += Minimum;
			progressValue = (int)rangeMultiple;
		}

		/// <summary>
		/// Maps the value linearly into the pixel range. With Value 50 in 0..100 and a 0..180 pixel
		/// range, tick is 0.5 and the offset is 90. Both divisors assume Maximum differs from
		/// Minimum.
		/// </summary>
		private void CalculateOffset()
		{
			float tick = ((float)progressValue-(float)Minimum)/((float)Maximum-(float)Minimum);
			float range = (float)progressOffsetMax - (float)progressOffsetMin;

			float rangeMultiple= range * tick;
			rangeMultiple += progressOffsetMin;
			progressOffset = (int)rangeMultiple;				
		}

		/// <summary>
		/// Example: Value 95 with an increment of 10 gives 105, which is clamped to 100. Maximum is
		/// tested first, so if Minimum exceeds Maximum the value ends at Minimum. This method does
		/// not repaint; its callers do.
		/// </summary>
		private void AdjustValue(int inc)
		{
			progressValue+=inc;
			if(progressValue > Maximum)
			{
				progressValue = Maximum;	
			}
			if(progressValue < Minimum)
			{
				progressValue = Minimum;
			}
			CalculateOffset();
		}
		#endregion

		#region Drawing
		protected override void OnPaint(PaintEventArgs pevent)
		{
			Color leftTopColor = Color.FromArgb(237,237,237);
			Color rightBottomColor = Color.FromArgb(202,202,202);
			Color leftTopDisabledColor = Color.FromArgb( 240, 240, 240 );
			Color rightBottomDisabledColor = Color.FromArgb( 246, 246, 246 );
			Color leftTopSliderColor = Color.FromArgb(152,243,236);
			Color rightBottomSliderColor = Color.FromArgb(29,211,210);
			Color leftTopSliderColorBar = Color.FromArgb(216,243,241);
			Color rightBottomSliderColorBar = Color.FromArgb(160,224,220);
			Color borderColor = Color.FromArgb(182,182,182);
			Color buttonColor = Color.FromArgb( 29, 211, 210 );
			Color focusedBorder = Color.Black;
			Color hoverBorder = Color.Gray;
			Color borderColorl = rightBottomColor;
			Color leftTopGradientColor = leftTopColor;
			Color buttonBorderColor = borderColor;
			Color borderColorF = Color.Black;
			Color leftTopBarGradientColor = Color.FromArgb(216,243,241);
			Color rightBottomBarGradientColor = Color.FromArgb(7,176,171);

			// Purple replaces only the fill gradient; the track colours stay the same.
			if(barColor == eColor.WelrevexPurple)
			{
				leftTopBarGradientColor = Color.FromArgb(182,95,226);
				rightBottomBarGradientColor = Color.FromArgb(107,38,144);
			}
			if(Focused)
			{
				buttonBorderColor = buttonColor;
			}
			if(!Enabled)
			{
				borderColorl = leftTopDisabledColor;
				leftTopGradientColor = rightBottomDisabledColor;
			}

			Graphics graphics = pevent.Graphics;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Color backColor = Color.White;
			// The parent's colour is copied with alpha forced to 255, so Clear paints an opaque
			// background matching the parent. With no parent the background is white.
			if (this.Parent != null) 
			{
				backColor = Color.FromArgb( 255, this.Parent.BackColor.R, this.Parent.BackColor.G, this.Parent.BackColor.B );
			}
			graphics.Clear( backColor );

			Rectangle bounds = ClientRectangle;
			// Drawing uses a height of at least 10 even when the control is shorter, so shapes can
			// extend past the client area.
			if( bounds.Height < 10 )
			{
				bounds.Height = 10;
			}

			Rectangle barRectFull = bounds;

			barRectFull.Inflate(-5, -5);
			// calculate the y offset
			progressOffsetMin = bounds.Left;
			// The maximum leaves one full Height of room because the fill's right arc is Height
			// wide and starts at the offset. For width 200 and height 20 the range is 0..180, and
			// at Maximum the arc ends at 200.
			progressOffsetMax = (bounds.Right-bounds.Height);
			CalculateOffset();

			// make a new bounds with origin at top left
			Rectangle barRect = new Rectangle(0, 0,
				bounds.Width, bounds.Height);

			// Two half-ellipses, the left one sweeping 90 to 270 degrees and the right one 270 to
			// 450, joined by CloseFigure, form a pill-shaped track.
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			// round the edges of our progress bar
			path.AddArc(0, 1, bounds.Height-2, bounds.Height, 
				90.0f, 180.0f);   // left semicircle
			path.AddArc(bounds.Right-bounds.Height, 1, 
				bounds.Height-2, ClientRectangle.Height, 
				270.0f, 180.0f);	 // right semicircle
			path.CloseFigure();

			int sliderWidth = (bounds.Width/15);
			if(sliderWidth < 10) sliderWidth = 10;
			Rectangle sliderRect = new Rectangle(0, 0, progressOffset, bounds.Height);
			
			// The fill pill runs from x 0 to progressOffset plus Height. In the example, Value 50
			// fills 0..110.
			GraphicsPath sliderPath = new GraphicsPath();
			sliderPath.StartFigure();
			sliderPath.AddArc(sliderRect.Left, 0, sliderRect.Height, sliderRect.Height-1, 
				90.0f, 180.0f);   // left semicircle
			sliderPath.AddArc(sliderRect.Right, 0, 
				sliderRect.Height, sliderRect.Height-1, 
				270.0f, 180.0f);

			sliderPath.CloseFigure();

			Rectangle underTrackArea = new Rectangle(25,0,(bounds.Width),bounds.Height);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			// A 90-degree angle makes the gradient run from top to bottom across bounds.
			using(LinearGradientBrush backBrush = new LinearGradientBrush(bounds, 
					  borderColorl, leftTopGradientColor, 90.0f))
			{
				graphics.FillPath(backBrush, path);

			}
			
			// At Value 0 nothing is filled. At any other value the fill is at least one Height
			// wide, because both arcs are drawn even at offset 0.
			if(progressValue != 0)
			{
				using(LinearGradientBrush backSliderBrush = new LinearGradientBrush(bounds, leftTopBarGradientColor, rightBottomBarGradientColor,90f))
				{
					graphics.FillPath(backSliderBrush,sliderPath);		
				}
			}
			path.Dispose();
			sliderPath.Dispose();
			

			
		}
		#endregion

		private void InitializeComponent()
		{ 
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Adds Step through AdjustValue, so a negative Step moves downward. The result stays
		/// clamped to Minimum..Maximum.
		/// </summary>
		public void PerformStep()
		{
			AdjustValue(Step);
			Invalidate();
		}
		public void Increment(int value)
		{
			AdjustValue(value);
			Invalidate();
		}
	}
}
