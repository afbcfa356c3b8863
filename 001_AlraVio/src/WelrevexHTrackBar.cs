/*
 * A custom-drawn horizontal track bar that holds an integer value between Minimum and Maximum,
 * changed by clicks, knob dragging and keys. Every paint rebuilds the layout from scratch. It
 * builds a list of snap points (one per Interval step) and the tick positions (one per
 * TickFrequency step), then places the knob over the snap point for the current value and stores
 * that knob rectangle. The mouse handlers read the stored rectangle and snap points, so hit
 * testing and dragging use the geometry of the last paint. Clicks and keys go through the Value
 * setter, while dragging writes the value field directly and raises Scroll and ValueChanged
 * itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraVio
{
    /// <summary>
    /// The attribute only gives the designer toolbox the standard TrackBar icon. The control
    /// derives from Control and draws its track, ticks and knob itself in OnPaint.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    public class WelrevexHTrackBar : Control
    {
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; OnPaint reads it when choosing the
        /// outline color.
        /// </summary>
        private bool hover = false;
        /// <summary>
        /// Set on mouse down or when Space is pressed, and cleared on mouse up or key up.
        /// </summary>
        private bool pressed = false;
        private bool spacePressed = false;

        /// <summary>
        /// OnSizeChanged keeps the control height between these two bounds. OnPaint also caps its
        /// layout height at MAX_HEIGHT, and DrawKnob uses MIN_HEIGHT to place the arc of the
        /// upward-pointing knob.
        /// </summary>
        private const int MAX_HEIGHT = 30;
        private const int MIN_HEIGHT = 18;

        //hot rect for handling painting and hot point
        private Rectangle knobHotRect = Rectangle.Empty;
        private Rectangle knobTravel = Rectangle.Empty;

        /// <summary>
        /// Location where a drag on the knob began.
        /// </summary>
        private Point mouseDownPoint;
        /// <summary>
        /// True only from a mouse down inside the knob until the next mouse up; OnMouseMove snaps
        /// the value only while it is set.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Value before the current drag step, compared afterwards so events fire only when the
        /// snapped value differs.
        /// </summary>
        private int oldValue;

        private bool ticksVisible = true;

        /// <summary>
        /// Snap targets filled by OnPaint, one per Interval step, each pairing a pixel position
        /// with its value. A drag needs a paint to have filled this list first.
        /// </summary>
        private List<HotPoints> valueHotMousePoints = new List<HotPoints>();

        /// <summary>
        /// Guard and stored reference so InitLayout subscribes to the parent's Resize once and
        /// Dispose can unsubscribe from that same parent.
        /// </summary>
        private bool parentEvent = false;
        private Control subscribedParent;

        /// <summary>
        /// Minimum and Maximum are set before Value. Value is already 0, so setting it to 0 raises
        /// no ValueChanged. Interval = 1 writes SmallChange, because Interval is an alias for it.
        /// </summary>
        public WelrevexHTrackBar()
        {
            // UserPaint makes OnPaint responsible for all drawing, and OptimizedDoubleBuffer draws
            // off screen first to avoid flicker on each Invalidate.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.AutoSize = false;
            this.Minimum = 0;
            this.Maximum = 10;
            this.TickFrequency = 1;
            this.Interval = 1;
            this.LargeChange = 5;
            this.Value = 0;
            this.TicksVisible = true;
            this.ValuesMirror = false;
        }

        #region "Properties"
        public bool ValuesMirror { get; set; }
        public TickStyle TickStyle { get; set; }
        #endregion

        #region "Designer"
        [DisplayName("Scroll")]
        [Description("Occurs when the user moves the scroll box.")]
        public event EventHandler TrackBarScroll;
        /// <summary>
        /// Raises TrackBarScroll with empty event data when a handler is attached. Only a drag that
        /// changes the value calls it.
        /// </summary>
        public void OnScroll()
        {
            if (TrackBarScroll != null)
            {
                EventArgs e = new EventArgs();
                TrackBarScroll(this, e);
            }
        }

        [Description("Occurs when the value of the control changes.")]
        [DisplayName("ValueChanged")]
        public event EventHandler ValueChanged;
        /// <summary>
        /// Raises ValueChanged with empty event data when a handler is attached. The Value setter
        /// and dragging call it only after the value actually changes.
        /// </summary>
        public void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                EventArgs e = new EventArgs();
                ValueChanged(this, e);
            }
        }

        #endregion

        #region "Properties - 3"
        /// <summary>
        /// The setter only stores the number. It does not repaint or compare against Maximum or
        /// Value.
        /// </summary>
        private int _minimum;
        [Category("Appearance")]
        [DefaultValue(0)]
        [Browsable(true)]
        public int Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                _minimum = value;
            }
        }
        /// <summary>
        /// Changing this repaints at once; ticks are drawn only when it is true and TickStyle is
        /// not None.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool TicksVisible
        {
            get
            {
                return ticksVisible;
            }
            set
            {
                ticksVisible = value;
                Invalidate();
            }
        }

        private int _maximum;
        [DefaultValue(10)]
        [Browsable(true)]
        [Category("Appearance")]
        public int Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                _maximum = value;
            }
        }

        /// <summary>
        /// The setter does not clamp. ValueInc, ValueDec and the drag code keep the value inside
        /// Minimum..Maximum before assigning it.
        /// </summary>
        private int _value = 0;
        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue(0)]
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    this.OnValueChanged();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Step between drawn ticks. OnPaint adds it to the loop counter from Minimum to Maximum.
        /// </summary>
        private int _tickFrequency;
        [Category("Appearance")]
        [DefaultValue(1)]
        [Browsable(true)]
        public int TickFrequency
        {
            get
            {
                return _tickFrequency;
            }
            set
            {
                _tickFrequency = value;
            }
        }

        /// <summary>
        /// Alias for SmallChange. It is also the step between snap points, so the knob rests only
        /// on Minimum plus whole Intervals. Example: Minimum 0, Interval 2, Value 5 gives index 5/2
        /// = 2, and the knob is drawn at the point for 4.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        [Category("Appearance")]
        public int Interval
        {
            get
            {
                return SmallChange;
            }
            set
            {
                this.SmallChange = value;
            }
        }

        private int _smallChange;
        public int SmallChange
        {
            get
            {
                return _smallChange;
            }
            set
            {
                _smallChange = value;
            }
        }

        /// <summary>
        /// Step used by clicks beside the knob and by PageUp and PageDown.
        /// </summary>
        private int _largeChange;
        public int LargeChange
        {
            get
            {
                return _largeChange;
            }
            set
            {
                _largeChange = value;
            }
        }

        #endregion

        /// <summary>
        /// Subscribes to the parent's Resize the first time layout starts, which assumes Parent is
        /// already set at that point. The parent is stored so the handler can be removed later even
        /// if Parent changes.
        /// </summary>
        protected override void InitLayout()
        {
            if (this.parentEvent == false)
            {
                this.Parent.Resize += new EventHandler(Parent_Resize);
                this.subscribedParent = this.Parent;
                this.parentEvent = true;
            }
            base.InitLayout();
        }


        void Parent_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Unsubscribes from the stored parent. A new delegate for the same method and instance
        /// compares equal, so removing it this way detaches the handler added in InitLayout.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.subscribedParent != null)
                this.subscribedParent.Resize -= new EventHandler(Parent_Resize);
            base.Dispose(disposing);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Ends any drag. Later mouse moves no longer change the value.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            this.pressed = false;
            this.isDragging = false;
            base.OnMouseUp(mevent);
        }
          
        /// <summary>
        /// Takes focus so the key handlers receive input. A press inside the knob starts a drag. A
        /// press left of the knob's left edge subtracts LargeChange, and any other press adds it,
        /// including one above or below the knob within its horizontal span.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            this.pressed = true;
            this.Focus();
            if (knobHotRect.Contains(mevent.Location) == true)
            {
                mouseDownPoint = mevent.Location;
                this.isDragging = true;
            }
            else
                if (mevent.Location.X < knobHotRect.Location.X) //decrement
                {
                    this.ValueDec(this.LargeChange);
                    this.Invalidate(); 
                }
                else
                {
                    this.ValueInc(this.LargeChange);       //increment
                    this.Invalidate();
                }

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.hover = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.hover = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// While dragging, the value jumps to the snap point horizontally nearest the pointer.
        /// Example: points at x 9, 27, 45 for values 0, 1, 2 and pointer at x 40 give squared gaps
        /// 961, 169 and 25, so the value becomes 2.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.isDragging == true)
            {
                float diff;
                float distance = float.MaxValue;
                int aproxmitySnapValue =  this.Minimum;
                int count = this.Minimum;
                HotPoints closest = null;
                foreach (HotPoints pnt in this.valueHotMousePoints)
                {
                    // Only the X distance counts. Squaring removes the sign without needing
                    // Math.Abs.
                    diff = (e.Location.X - pnt.Location.X);
                    diff *= diff;
                    if (diff < distance)
                    {
                        distance = diff;
                        aproxmitySnapValue = count;
                        closest = pnt;
                    }
                    count++;
                }
                oldValue = _value;
                // The field is written directly instead of through the Value setter. This way
                // ValueChanged fires once below, after clamping, together with Scroll.
                _value = closest.Value;
                if (_value < Minimum)
                {
                    _value = Minimum;
                }
                if (_value > Maximum)
                {
                    _value = Maximum;
                }
                // Events and a repaint happen only when the snapped value differs from the value
                // before this move, so moving within one snap zone raises nothing.
                if(_value != oldValue)
                {
                    this.OnScroll();
                    this.OnValueChanged();
                    this.Invalidate();
                }
                oldValue = _value;
            }

            base.OnMouseMove(e);
        }

        

        /// <summary>
        /// Recomputes all geometry on every paint from the current size, TickStyle and Value. It
        /// fills the snap points and knob rectangle that the mouse handlers rely on, then draws
        /// ticks, track and knob in that order.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Color trims = Color.FromArgb(237, 237, 237);  //inner circle border
            Color outlineBorder = Color.FromArgb(202, 202, 202);  //outer circle border
            Color outerStop = Color.FromArgb(240, 240, 240);       //outer circle radial
            Color outerStart = Color.FromArgb(246, 246, 246);       //outer circle radial
            Color innerStart = Color.FromArgb(152, 243, 236);      //inner circle center
            Color innerStop = Color.FromArgb(29, 211, 210);        //inner circle radial
            
            
            Color light = Color.FromArgb(216, 243, 241);
            Color dark = Color.FromArgb(160, 224, 220);
            Color hoverOutline = Color.FromArgb(182, 182, 182);
            Color focus = Color.FromArgb(29, 211, 210);
            Color border = Color.Black;
            Color baseline = Color.Gray;
            Color darkrule = Color.DarkGray;


            Color backgroundFill = trims;
            Color baselineBorder = border;
            Color outline = hoverOutline;
            

            Color stop = Color.White;
            Color trackDrag = Color.FromArgb(0, 176, 176);

            Color knobOutline = Color.LightGray;
            Color grippyOutline = hoverOutline;
            Color tickRuleColor = hoverOutline;
            Color knobOutlineColor = hoverOutline;

            // Focus or hover switches the outline to the accent color.
            if (this.Focused == true)
            {
                outline = focus;
            }
            if (this.hover == true)
            {
                outline = focus;
            }
            if (this.pressed == true)
            {
            }

            // Disabled state swaps in pale grays: ticks and knob outline at 215, knob fill colors
            // at 240.
            if (this.Enabled == false)
            {
                baselineBorder = baseline;
                darkrule = outerStop;
                backgroundFill = outerStart;
                int dc = 215;
                tickRuleColor = Color.FromArgb(dc, dc, dc);
                stop = Color.FromArgb(dc + 25, dc + 25, dc + 25);
                knobOutline = Color.FromArgb(dc + 25, dc + 25, dc + 25);
                knobOutlineColor = Color.FromArgb(dc, dc, dc);
            }


            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Clears with the parent's back color at full opacity, so a transparent parent color
            // still gives an opaque background.
            Color bgc = Color.White;
            if (Parent != null)
            {
                bgc = Color.FromArgb(255, Parent.BackColor.R, Parent.BackColor.G, Parent.BackColor.B);
            }
            g.Clear(bgc);

            int smallTrackBarHeight = MAX_HEIGHT;
            int tickSpacingFromTrack = 3;

            // Layout uses at most MAX_HEIGHT of height even if the client area is taller.
            Rectangle clienRect = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);
            if (clienRect.Size.Height > smallTrackBarHeight)
            {
                clienRect.Size = new Size(clienRect.Width, MAX_HEIGHT);
            }


            // Upper two thirds of the layout height. Example: height 30 gives ctrlRect height 20,
            // and innerTrackRect then starts at y 6 with height 4 and a width 16 less than the
            // control.
            Rectangle ctrlRect = new Rectangle(0, 0, clienRect.Width, (int)(clienRect.Height * (2.0f / 3.0f)));
            Rectangle innerTrackRect;
            innerTrackRect = new Rectangle(5, ctrlRect.Height / 3, clienRect.Width - 16, (int)(ctrlRect.Height * ((1f / 5f))));

            Rectangle all = ClientRectangle;
            all.Inflate(-5, -5);
            Rectangle fullRect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height);

            int offset = ClientRectangle.Width / 15;
            if (offset < 10)
                offset = 10;

            knobTravel = new Rectangle(offset / 2, 0, ClientRectangle.Width - offset, ClientRectangle.Height);

            int range = this.Maximum - this.Minimum;
            float chunkSize = 1f;
            if(range != 0)
            {
                chunkSize = ((float)ClientRectangle.Width) / ((float)(range));
            }

            float addition = ((float)this.Value - (float)this.Minimum) * chunkSize;

            int width = 10;

            // Knob is 10 pixels wide, starts at x 0 and y 3, and is shifted onto its snap point
            // further down.
            Rectangle trackKnobRect = new Rectangle(0, 3, width, ctrlRect.Height);


            // Baseline for snap points and ticks. Example: width 200 and height 30 give left 9,
            // top 23 - 4 = 19, width 180 and height 4.
            Rectangle pixelValueLineRect = new Rectangle(innerTrackRect.Left + 4, trackKnobRect.Bottom - 4, innerTrackRect.Width - 4, (int)(clienRect.Height * (2.0f/14f)));
            // With ticks on both sides, the track is centered vertically and raised 3 pixels.
            // Example: height 30 and track height 4 give y 15 - 2 - 3 = 10. The tick baseline
            // moves 5 pixels down.
            if (this.TickStyle == TickStyle.Both)
            {
                int pw = clienRect.Width - 16;
                int ph = (int)(ctrlRect.Height * ((1f / 5f)));
                innerTrackRect = new Rectangle(5, clienRect.Height / 2 - ph / 2, pw, ph);
                innerTrackRect.Offset(0, -3);
                pixelValueLineRect.Offset(0, 5);
            }
            // Ticks above: the tick baseline moves 20 pixels up and the track 4 pixels down.
            if (this.TickStyle == TickStyle.TopLeft)
            {
                pixelValueLineRect.Offset(0, -20);
                innerTrackRect.Offset(0, 4);
            }


            // Rebuilt here on each paint; with Minimum equal to Maximum the list stays empty.
            valueHotMousePoints.Clear();
            if (this.Maximum - this.Minimum != 0)
            {
                float pixelWidth = (float)(pixelValueLineRect.Width) / ((float)(Maximum - Minimum));
                // Example: baseline left 9, width 180, range 0..10 and Interval 1 give 18 pixels
                // per unit and points at x 9, 27, up to 189. With Interval 3 the points are for 0,
                // 3, 6 and 9 only.
                for (int i = Minimum; i <= Maximum; i += this.Interval)
                {
                    float offsetCount = ((float)i - (float)this.Minimum);
                    float addedCounter = offsetCount * pixelWidth;
                    Rectangle one = new Rectangle((int)(addedCounter + (pixelValueLineRect.Left)), pixelValueLineRect.Top, 1, tickSpacingFromTrack);
                    valueHotMousePoints.Add(new HotPoints (one.Location, i));
                }
            }

            // Same spacing as the snap points but stepped by TickFrequency, each tick a
            // 1-pixel-wide, 3-pixel-tall rectangle on the baseline.
            List<Rectangle> tickRects = new List<Rectangle>();
            if (this.Maximum - this.Minimum != 0)
            {
                float pixelWidth = (float)(pixelValueLineRect.Width) / ((float)(Maximum - Minimum));
                for (int i = Minimum; i <= Maximum; i += this.TickFrequency)
                {
                    float offsetCount = ((float)i - (float)this.Minimum);

                    float addedCounter = offsetCount * pixelWidth;

                    Rectangle tick = new Rectangle((int)(addedCounter + (pixelValueLineRect.Left)), pixelValueLineRect.Top, 1, tickSpacingFromTrack);
                    tickRects.Add(tick);
                }
            }
            // The snap index is (Value - Minimum) / Interval, clamped to the list bounds. The knob
            // is centered on that point by subtracting half its width of 10.
            if (valueHotMousePoints.Count > 0)
                trackKnobRect.Offset(valueHotMousePoints[Math.Max(0, Math.Min(valueHotMousePoints.Count - 1, (this.Value - this.Minimum) / this.Interval))].Location.X - trackKnobRect.Width / 2, 0);
            if (this.TickStyle == TickStyle.TopLeft)
            {
                trackKnobRect.Offset(0, 5);
            }

            // Stored after all offsets, so mouse hit testing matches the knob as drawn.
            knobHotRect = trackKnobRect;
            if (TicksVisible && this.TickStyle != TickStyle.None)
            {
                DrawTicks(g, tickRects, tickRuleColor);
                if (this.TickStyle == TickStyle.Both)
                {
                    // For TickStyle.Both the same ticks are drawn again 25 pixels higher. The
                    // transform is then reset so the track and knob are drawn without the shift.
                    using (Matrix m = new Matrix())
                    {
                        m.Translate(0, -25);
                        g.Transform = m;
                        DrawTicks(g, tickRects, tickRuleColor);
                    }
                    g.ResetTransform();
                }
            }

            // Track is drawn before the knob so the knob covers it.
            DrawTrack(g, innerTrackRect, darkrule, backgroundFill);
            DrawKnob(g, trackKnobRect, stop, knobOutline, knobOutlineColor);
        }

        private void DebugRectDraw(Graphics graphics, Rectangle rect, Color color)
        {
            using (Brush brush = new SolidBrush(color))
            {
                graphics.FillRectangle(brush, rect);

            }
        }

        /// <summary>
        /// Builds a capsule from two half circles of the track's height, the left one facing left
        /// at the rect's left edge and the right one starting at its right edge. It fills the
        /// capsule with a top-to-bottom gradient.
        /// </summary>
        private void DrawTrack(Graphics graphics, Rectangle trackRect, Color colorStart, Color colorEnd)
        {

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(trackRect.Left, trackRect.Top, trackRect.Height, trackRect.Height, 90, 180);
            path.AddArc(trackRect.Right, trackRect.Top, trackRect.Height, trackRect.Height, 270, 180);
            path.CloseFigure();

            using (LinearGradientBrush outer = new LinearGradientBrush(trackRect, colorStart, colorEnd, 90))
            {
                graphics.FillPath(outer, path);
            }
            path.Dispose();
        }

        /// <summary>
        /// Draws each tick as a 1-pixel vertical line from its rectangle's top to its bottom.
        /// </summary>
        private void DrawTicks(Graphics graphics, List<Rectangle> tickRects, Color color)
        {
            using (Pen pen = new Pen(color, 1))
            {
                foreach (Rectangle rect in tickRects)
                {
                    graphics.DrawLine(pen, rect.X, rect.Top, rect.X, rect.Bottom);
                }
            }

        }

        /// <summary>
        /// Shapes the knob by TickStyle. Both gives a plain rectangle. None and BottomRight give a
        /// top half circle with a point below. TopLeft gives a bottom half circle with a point 6
        /// pixels above its top. CloseFigure joins each outline's last point back to its first.
        /// </summary>
        private void DrawKnob(Graphics graphics, Rectangle knobRect, Color colorStart, Color colorEnd, Color colorOutline)
        {
            GraphicsPath path = new GraphicsPath();
            List<Point> points = new List<Point>();
            path.StartFigure();

            if(TickStyle == System.Windows.Forms.TickStyle.Both)
            {
                points.Add(new Point(knobRect.Left, knobRect.Top));
                points.Add(new Point(knobRect.Right, knobRect.Top));
                points.Add(new Point(knobRect.Right, knobRect.Bottom));
                points.Add(new Point(knobRect.Left, knobRect.Bottom));
                path.AddLines(points.ToArray());
            }
            if (TickStyle == System.Windows.Forms.TickStyle.None)
            {
                path.AddArc(knobRect.Left, 0, knobRect.Width, knobRect.Width, 180, 180);
                // From the right side at about 43% of the height down to the center at about 71%,
                // then back up to the left side.
                path.AddLine(knobRect.Right, (int)(knobRect.Top + knobRect.Height / 2.3f), (int)(knobRect.Left + knobRect.Width / 2f), (int)(knobRect.Top + knobRect.Height / 1.4f));
                path.AddLine((int)(knobRect.Left + knobRect.Width / 2f), (int)(knobRect.Top + knobRect.Height / 1.4f), knobRect.Left, (int)(knobRect.Top + knobRect.Height / 2.3f));
            }
            if (TickStyle == System.Windows.Forms.TickStyle.BottomRight)
            {
                path.AddArc(knobRect.Left, 0, knobRect.Width, knobRect.Width, 180, 180);
                path.AddLine(knobRect.Right, (int)(knobRect.Top + knobRect.Height / 2.3f), (int)(knobRect.Left + knobRect.Width / 2f), (int)(knobRect.Top + knobRect.Height / 1.4f));
                path.AddLine((int)(knobRect.Left + knobRect.Width / 2f), (int)(knobRect.Top + knobRect.Height / 1.4f), knobRect.Left, (int)(knobRect.Top + knobRect.Height / 2.3f));
            }
            if(TickStyle == System.Windows.Forms.TickStyle.TopLeft)
            {
                path.AddArc(knobRect.Left, knobRect.Bottom - MIN_HEIGHT, knobRect.Width, knobRect.Width, 0, 180);
                points.Add(new Point(knobRect.Left, knobRect.Top));
                points.Add(new Point(knobRect.Left + knobRect.Width / 2, knobRect.Top - 6));
                points.Add(new Point(knobRect.Right, knobRect.Top));
                path.AddLines(points.ToArray());
            }
            

            path.CloseFigure();

            // The gradient spans the whole client area, so the knob shading stays the same
            // wherever the knob sits.
            using (LinearGradientBrush inner = new LinearGradientBrush(this.ClientRectangle, colorStart, colorEnd, 90))
            {
                graphics.FillPath(inner, path);
            }

            using (Pen pen = new Pen(colorOutline, 1))
            {
                graphics.DrawPath(pen, path);
            }
            path.Dispose();

        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

        #region "Keyboard and Key Commands"

        /// <summary>
        /// Space marks the control as pressed until key up. Left and Right step by SmallChange.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs kevent)
        {

            if (kevent.KeyCode == Keys.Space)
            {
                this.pressed = true;
                this.Invalidate();
            }

            if (kevent.KeyCode == Keys.Left) ValueDec(this.SmallChange);
            if (kevent.KeyCode == Keys.Right) ValueInc(this.SmallChange);
            base.OnKeyDown(kevent);
        }

        /// <summary>
        /// Handles key-down messages (0x100) before normal key processing and returns true for the
        /// keys it uses, so the keystroke is consumed here. It also writes the message's wParam and
        /// lParam in hex to the console.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 0x100)
            {
                Console.WriteLine(msg.WParam.ToString("X") + "  " + msg.LParam.ToString("X"));
                // Right and Down add SmallChange; Left and Up subtract it.
                if (msg.WParam.ToInt32() == (int)Keys.Right || msg.WParam.ToInt32() == (int)Keys.Down)
                {
                    this.ValueInc(this.SmallChange);
                    this.Invalidate();
                    return true;
                }
                if (msg.WParam.ToInt32() == (int)Keys.Left || msg.WParam.ToInt32() == (int)Keys.Up)
                {
                    this.ValueDec(this.SmallChange);
                    this.Invalidate();
                    return true;
                }
                if (msg.WParam.ToInt32() == (int)Keys.End || msg.WParam.ToInt32() == (int)Keys.Home)
                {
                    if (msg.WParam.ToInt32() == (int)Keys.End)
                        this.ValueMax(); else
                        this.ValueMin();
                    this.Invalidate();
                    return true;
                }
                // PageDown adds LargeChange and PageUp subtracts it.
                if (msg.WParam.ToInt32() == (int)Keys.PageUp || msg.WParam.ToInt32() == (int)Keys.PageDown)
                {
                    if (msg.WParam.ToInt32() == (int)Keys.PageDown)
                        this.ValueInc(this.LargeChange); else
                        this.ValueDec(this.LargeChange);
                    this.Invalidate();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Saturates at Maximum. Example: Value 8, amount 5, Maximum 10 gives 10. It goes through
        /// the setter, so ValueChanged fires only on a real change and Scroll never fires.
        /// </summary>
        private void ValueInc(int amount)
        {
            if (Value + amount > Maximum)
            {
                this.Value = Maximum;
            }
            else
            {
                this.Value = Value + amount;
            }
        }

        /// <summary>
        /// Saturates at Minimum. Example: Value 2, amount 5, Minimum 0 gives 0.
        /// </summary>
        private void ValueDec(int amount)
        {
            if (Value - amount < Minimum)
            {
                this.Value = Minimum;
            }
            else
            {
                this.Value = Value - amount;
            }
        }

        private void ValueMax()
        {
            this.Value = this.Maximum;
        }

        private void ValueMin()
        {
            this.Value = this.Minimum;
        }

        /// <summary>
        /// Clears the pressed state from Space or a mouse press and repaints only if it was set.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (this.pressed == true)
            {
                this.pressed = false;
                this.Invalidate();
            }
            base.OnKeyUp(kevent);
        }

        /// <summary>
        /// Assigning Size re-enters this method, and the second pass finds the height in range.
        /// Example: height 40 becomes 30, and height 10 becomes 18.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.Size.Height > MAX_HEIGHT)
            {
                this.Size = new System.Drawing.Size(this.Size.Width, MAX_HEIGHT);
            }

            if (this.Size.Height < MIN_HEIGHT)
            {
                this.Size = new System.Drawing.Size(this.Size.Width, MIN_HEIGHT);
            }
            base.OnSizeChanged(e);
        }
        #endregion

        /// <summary>
        /// Pairs a snap point's pixel location on the value baseline with the track value it stands
        /// for.
        /// </summary>
        private class HotPoints
        {
            public Point Location { get; set; }
            public int Value { get; set; }
            public HotPoints(Point location, int value)
            {
                Location = location;
                Value = value;
            }
        }
    }
}
