/*
 * A custom-painted scroll bar with a draggable knob. OnPaint derives the knob's pixel travel range
 * from the client size, places the knob with CalculateOffset, and records knobHotRect for
 * hit-testing. A mouse press inside that rectangle starts a drag. OnMouseMove then clamps the knob
 * to its range, and CalculateValue turns the position back into Value, raising Scroll through
 * ScrollIfNeeded when the value changed. Mouse up ends the drag. Because the travel range and hit
 * rectangle come only from painting, mouse handling relies on at least one earlier paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace AlraVio
{
	[ToolboxBitmap(typeof(ScrollBar))]
	public class WelrevexScrollBar : Control
	{
		#region Enumerations
		protected enum eDominateAxis
		{
			eXAxis,eYAxis
		};
		#endregion

		protected bool hover = false;
		protected bool pressed = false;
		protected bool spacePressed = false;

		/// <summary>
		/// Set in OnPaint. Until the first paint it is empty, so no press can start a drag.
		/// </summary>
		protected Rectangle knobHotRect = Rectangle.Empty;
		protected Point mouseDownPoint = Point.Empty;

		protected bool isDragging = false;

		protected bool minScrollPressed = false;
		protected bool maxScrollPressed = false;
		/// <summary>
		/// Pixel x of the knob's left edge. The limits are recomputed on every paint.
		/// </summary>
		protected int knobOffset = 0;
		protected int knobOffsetMin = 0;
		protected int knobOffsetMax = 0;

		/// <summary>
		/// Last value reported through Scroll. ScrollIfNeeded compares against it and raises the
		/// event only on a change.
		/// </summary>
		protected int oldValue = 0;

		/// <summary>
		/// Stopped on mouse up and whenever AdjustValue reaches either limit.
		/// </summary>
		protected Timer timer = new Timer();
		protected int timerIntervalSlow = 500;
		protected int timerIntervalFast = 50;
        
		private int knobTravelMin;
		private int knobTravelMax;

		protected Point globalMousePosition;
		/// <summary>
		/// Distance from the knob's left edge to the grab point, kept so the knob does not jump
		/// under the pointer.
		/// </summary>
		protected int mouseDownOffset = 0;

		// event handler setup for parent control resizes
		private bool parentEvent = false;
		/// <summary>
		/// Keeps the control whose Resize was subscribed, so Dispose unsubscribes from that same
		/// control even if Parent has changed since.
		/// </summary>
		private Control subscribedParent;
		protected eDominateAxis dominateAxis;

		private int smallChange;
		private int largeChange;
		private int min;
		private int max;
		private int val;

		#region Construction
		public WelrevexScrollBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			AutoSize = false;

			Minimum = 0;
			Maximum = 100;
			Value = 40;
			SmallChange = 1;
			LargeChange = 10;

			timer.Tick +=new EventHandler(timer_Tick);
			timer.Interval = timerIntervalSlow;
		}
		#endregion

		#region Layout
		protected override void InitLayout() 
		{
			if(parentEvent == false) 
			{
				Parent.Resize +=new System.EventHandler(Parent_Resize);
				subscribedParent = Parent;
				parentEvent = true;
			}
			base.InitLayout ();
		}

		private void Parent_Resize(object sender, System.EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// Detaching the handler stops the parent's Resize event from holding a reference to this
		/// disposed control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && subscribedParent != null)
				subscribedParent.Resize -= new System.EventHandler(Parent_Resize);
			base.Dispose(disposing);
		}
		#endregion

		private void timer_Tick(object sender, System.EventArgs e)
		{
			
		}

		#region Events
		[Description("Occurs when the user moves the scroll box.")]
		[DisplayName("Scroll")]
		public event ScrollEventHandler Scroll;
		
		/// <summary>
		/// Always reports ThumbPosition, with oldValue as the old value and the current Value as
		/// the new one. With no handlers nothing happens.
		/// </summary>
		public void OnScroll()
		{
			if (Scroll != null)
			{
				ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.ThumbPosition, oldValue, Value);
				Scroll(this, se);
			}
		}

		#endregion

		#region Properties

		public int SmallChange
		{
			get { return smallChange; }
			set { smallChange = value; }
		}
		public int LargeChange
		{
			get { return largeChange; }
			set { largeChange = value; }
		}
		public int Minimum
		{
			get { return min; }
			set { min = value; }
		}
		public int Maximum
		{
			get { return max; }
			set { max = value; }
		}
		public int Value
		{
			get { return val; }
			// The setter does not clamp; it recomputes the knob offset and repaints.
			set { val = value; CalculateOffset(); Invalidate(); }
		}
		#endregion 

		#region Methods


		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl (factor, specified);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		/// <summary>
		/// Any button release clears every press and drag flag and stops the timer.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			pressed = false;
			isDragging = false;
			minScrollPressed = false;
			maxScrollPressed = false;
			timer.Stop();

			base.OnMouseUp (mevent);
		}

		/// <summary>
		/// Returns the coordinate along the tracked axis: X unless the axis is Y.
		/// </summary>
		protected int MouseLocation(Point pt)
		{
			int mouseLocation = pt.X;
			if(dominateAxis == eDominateAxis.eYAxis)
			{
				mouseLocation = pt.Y;
			}
			return mouseLocation;
		}
		/// <summary>
		/// Any press sets pressed, but dragging starts only inside the knob. Example: a knob at 80
		/// clicked at 95 gives a grab offset of 15, so a pointer at 120 later puts the knob at 105.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			pressed = true;

			if (knobHotRect.Contains(mevent.Location))
			{				
				mouseDownPoint = mevent.Location;
				
				mouseDownOffset = MouseLocation(mouseDownPoint)-knobOffset;
				isDragging = true;

			}
			
			base.OnMouseDown (mevent);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			hover = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			hover = false;
			base.OnMouseLeave (e);
		}

		/// <summary>
		/// While dragging, base.OnMouseMove is not called. The first two branches pin the knob to
		/// an end when the pointer goes beyond it.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			globalMousePosition = new Point(e.Location.X,e.Location.Y);

			if(isDragging == true)
			{
				if( MouseLocation(e.Location)-mouseDownOffset < knobOffsetMin )
				{
					knobOffset = knobOffsetMin;
					CalculateValue();
					Invalidate();
				}
				else
					if( MouseLocation(e.Location)-mouseDownOffset > knobOffsetMax )
				{
					knobOffset = knobOffsetMax;
					CalculateValue();
					Invalidate();					
				}
				else
				{
					knobOffset = MouseLocation(e.Location)-mouseDownOffset;
					System.Console.WriteLine(knobOffset.ToString());

					if( knobOffset < knobOffsetMin )
					{
						knobOffset = knobOffsetMin;
						CalculateValue();
						Invalidate();
					}
					else
						if( knobOffset > knobOffsetMax )
					{
						knobOffset = knobOffsetMax;
						CalculateValue();
						Invalidate();					
					}
					else
					{
						CalculateValue();
						Invalidate();					
					}
				}
			}
			else
			{
				base.OnMouseMove (e);
			}
		}
		/// <summary>
		/// Setting Value runs CalculateOffset, so the knob snaps to the position of the truncated
		/// integer. With range 0..100 and pixels 0..160, offset 83 gives 51.875, Value 51, and the
		/// knob moves back to 81.
		/// </summary>
		private void CalculateValue()
		{
			float tick = ((float)knobOffset-(float)knobOffsetMin)/((float)knobOffsetMax-(float)knobOffsetMin);
			float range = (float)Maximum - (float)Minimum;
			
			float rangeMultiple= range * tick;
			rangeMultiple += Minimum;
			Value = (int)rangeMultiple;
			ScrollIfNeeded();
		}

		/// <summary>
		/// oldValue is updated after the event, so handlers receive the previous and new value in
		/// one call.
		/// </summary>
		private void ScrollIfNeeded()
		{
			if (Value != oldValue)
			{
				OnScroll();
				oldValue = Value;
			}
		}

		/// <summary>
		/// Linear map from value to knob pixels; it assumes Maximum differs from Minimum.
		/// </summary>
		protected void CalculateOffset()
		{
			float tick = ((float)Value-(float)Minimum)/((float)Maximum-(float)Minimum);
			float range = (float)knobOffsetMax - (float)knobOffsetMin;
			
			float rangeMultiple= range * tick;
			rangeMultiple += knobOffsetMin;
			knobOffset = (int)rangeMultiple;
		}

		/// <summary>
		/// The addition passes through the Value setter. A limit clamps the value, clears the arrow
		/// press flags and stops the timer before Scroll is raised.
		/// </summary>
		private void AdjustValue(int inc)
		{
			Value+=inc;
			if(Value > Maximum)
			{
				Value = Maximum;	
				minScrollPressed = false ;
				maxScrollPressed = false;
				timer.Stop();
			}
			if(Value < Minimum)
			{
				Value = Minimum;
				minScrollPressed = false;
				maxScrollPressed = false;
				timer.Stop();
			}
			ScrollIfNeeded();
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
			Color outlineColor = focusedBorder;
			Color buttonBorderColor = borderColor;
			Color borderColorF = Color.Black;
			Color arrowColor = Color.FromArgb(0,176,176);
			Color arrowNotAvailable = Color.FromArgb(182,182,182);
			Color arrowCurrentColor = arrowNotAvailable;


			if(Focused)
			{
				buttonBorderColor = buttonColor;
			}
			if(hover)
			{
				buttonBorderColor = buttonColor;
			}
			// When disabled, lighter track colours are used.
			if(!Enabled)
			{
				outlineColor = hoverBorder;
				borderColorl = leftTopDisabledColor;
				leftTopGradientColor = rightBottomDisabledColor;
			}

			Graphics graphics = pevent.Graphics;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Color backColor = Color.White;
			if (this.Parent != null) 
			{
				// The parent colour is made opaque so Clear matches it fully. With no parent the
				// background is white.
				backColor = Color.FromArgb( 255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B );
			}
			graphics.Clear( backColor );

			Rectangle bounds = ClientRectangle;
			bounds.Inflate(-5, -5);
			int arc = 13;
			


			// make a new bounds with origin at top left
			Rectangle barRect = new Rectangle(0, 0,
				ClientRectangle.Width, ClientRectangle.Height);

			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			// round the edges of our progress bar
			path.AddArc(0, 1, ClientRectangle.Height-2, ClientRectangle.Height-2, 
				90.0f, 180.0f);   // left semicircle
			// The right half-ellipse, placed Height plus 2 from the right edge, closes the
			// pill-shaped track.
			path.AddArc(ClientRectangle.Right-ClientRectangle.Height-2, 1,
				ClientRectangle.Height-2, ClientRectangle.Height-2, 
				270.0f, 180.0f);	 // right semicircle
			path.CloseFigure();

			int sliderWidth = (ClientRectangle.Width/15);
			if(sliderWidth < 10) sliderWidth = 10;
			// The knob body is one fifteenth of the client width, but at least 10 pixels.
			Rectangle sliderRect = new Rectangle(0, 0, sliderWidth, barRect.Height);
			knobOffsetMin = barRect.Left;
			// The knob shape reaches Height past its rectangle's right edge, and the travel range
			// excludes that as well as 4 extra pixels. Width 300 and height 20 give a body of 20
			// and a range of 0..256.
			knobOffsetMax = barRect.Right-sliderRect.Width-sliderRect.Height-4;
			CalculateOffset();
			sliderRect.Offset(knobOffset, 0);
			knobHotRect = sliderRect;

			GraphicsPath sliderPath = new GraphicsPath();
			sliderPath.StartFigure();
			sliderPath.AddArc(sliderRect.Left, 0, sliderRect.Height, sliderRect.Height-1, 
				90.0f, 180.0f);   // left semicircle
			sliderPath.AddArc(sliderRect.Right, 0, 
				sliderRect.Height, sliderRect.Height-1, 
				270.0f, 180.0f);

			sliderPath.CloseFigure();

			Rectangle underTrackArea = new Rectangle(25,0,(ClientRectangle.Width),ClientRectangle.Height);
			GraphicsPath shadowContainer = null;
			if(Focused) 
			{
				shadowContainer = new GraphicsPath();
				Rectangle underTrackAreaBL = new Rectangle(underTrackArea.Location,underTrackArea.Size);
				underTrackAreaBL.Inflate(-2,-2);
				shadowContainer.AddArc(underTrackAreaBL.Left, underTrackAreaBL.Top,
					arc,
					arc, 180.0f, 90.0f);
				shadowContainer.AddArc(underTrackAreaBL.Right-(arc+1), underTrackAreaBL.Top,
					arc,
					arc, 270.0f, 90.0f);
				shadowContainer.AddArc(underTrackAreaBL.Right-(arc+1),
					underTrackAreaBL.Bottom-(arc+1), arc, arc, 
					0, 90.0f);
				shadowContainer.AddArc(underTrackAreaBL.Left, underTrackAreaBL.Bottom-(arc+1),
					arc,
					arc, 90.0f, 90.0f);   
				shadowContainer.CloseFigure();
			}

			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			// A vertical gradient fills the track, top to bottom.
			using(LinearGradientBrush backBrush = new LinearGradientBrush(ClientRectangle, 
					  borderColorl, leftTopGradientColor, 90.0f))
			{
				graphics.FillPath(backBrush, path);
			}
			

			Color gradientStart = Color.White;
			
			// The knob is filled white to light grey, then outlined in borderColor.
			using(LinearGradientBrush backSliderBrush = new LinearGradientBrush(ClientRectangle, 
					  Color.White, Color.LightGray, 90.0f))
			{
				graphics.FillPath(backSliderBrush, sliderPath);
				
			}


			using(Pen borderPen = new Pen(borderColor,1.0f))
			{
				graphics.DrawPath(borderPen, sliderPath);
			}
			path.Dispose();
			sliderPath.Dispose();
			if (shadowContainer != null)
				shadowContainer.Dispose();


			using(SolidBrush backBrush = new SolidBrush(Color.Red))
			{
				// Widens the hit rectangle by Height so clicks on the knob's right arc also start
				// a drag.
				knobHotRect = new Rectangle(knobHotRect.X,knobHotRect.Y,
					knobHotRect.Width+knobHotRect.Height,knobHotRect.Height);
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Space marks the control as pressed and repaints.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			if (kevent.KeyCode == Keys.Space)
			{
				pressed = true;
				Invalidate();
			}

			base.OnKeyDown(kevent);
		}
		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			// Releasing any key clears the pressed state set by Space.
			if (pressed)
			{
				pressed = false;
				Invalidate();
			}

			base.OnKeyUp(kevent);
		}
	}
}
