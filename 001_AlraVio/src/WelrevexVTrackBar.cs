/*
 * Draws a vertical track bar entirely in OnPaint and keeps an integer Value clamped to
 * Minimum..Maximum. Knob dragging, clicks on the track, and the arrow, Home, End and Page keys
 * change it. Each paint recomputes the track, tick and knob geometry from the client width and
 * TickStyle, and rebuilds valueHotMousePoints (one pixel row per Interval step) and knobHotRect;
 * OnMouseDown and OnMouseMove hit-test against those, so they follow the most recent paint.
 * ValuesMirror flips which end holds Minimum. Value changes raise ValueChanged, dragging also
 * raises TrackBarScroll, and OnSizeChanged keeps the width between 18 and 30 pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using AlraVio;

namespace AlraVio
{
    [ToolboxBitmap(typeof(TrackBar))]
    public class WelrevexVTrackBar : System.Windows.Forms.Control
    {
        /// <summary>
        /// Set by mouse enter and leave, and read in OnPaint when choosing outline colours.
        /// </summary>
        private bool hover = false;
        private bool pressed = false;
        private bool spacePressed = false;
        private const int MAX_WIDTH = 30;
        private const int MIN_WIDTH = 18;
        /// <summary>
        /// Knob bounds from the last paint; OnMouseDown uses them to decide between starting a drag
        /// and paging by LargeChange.
        /// </summary>
        private Rectangle knobHotRect = Rectangle.Empty;
        private bool isDragging = false;
        private Point mouseDownPoint;
        /// <summary>
        /// Rebuilt on each paint with the pixel location of each Interval step from Minimum to
        /// Maximum; OnMouseMove searches it to snap a drag to the nearest step.
        /// </summary>
        List<HotPoints> valueHotMousePoints = new List<HotPoints>();
        /// <summary>
        /// Value at the previous drag step; OnMouseMove compares against it so events fire only
        /// when the snapped value changes.
        /// </summary>
        private int oldValue;
        private int _value;
        private bool ticksVisible = true;
        /// <summary>
        /// parentEvent and hookedParent record whether, and on which parent, Parent_Resize is
        /// subscribed, so it is added once and removed again when the parent changes.
        /// </summary>
        private bool parentEvent = false;
        private Control hookedParent;
        /// <summary>
        /// When false, Minimum sits at the bottom of the track; when true, at the top. It also
        /// inverts which side of the knob a click pages toward.
        /// </summary>
        private bool _valuesMirror;

        public bool ValuesMirror
        {
            get { return _valuesMirror; }
            set { _valuesMirror = value; }
        }

        /// <summary>
        /// Pairs one selectable value with the pixel location OnPaint computed for it.
        /// </summary>
        private class HotPoints
        {
            #region Variables
            private Point _location;
            private int _value;
            #endregion

            #region Properties
            public Point Location
            {
                get { return _location; }
                set { _location = value; }
            }

            public int Value
            {
                get { return _value; }
                set { _value = value; }
            }
            #endregion

            public HotPoints(Point location, int value)
            {
                this.Location = location;
                this.Value = value;
            }
        }
        #region Events

        private System.EventHandler _trackBarScroll;
        private System.EventHandler _valueChanged;
        /// <summary>
        /// Both events use the same lock-free add and remove: a CompareExchange retry loop combines
        /// or removes the handler against a snapshot of the field and retries if the field changed
        /// meanwhile.
        /// </summary>
        [DisplayName("Scroll")]
        [Description("Occurs when the user moves the scroll box.")]
        public event System.EventHandler TrackBarScroll
        {
            add
            {
                System.EventHandler handler = _trackBarScroll;
                System.EventHandler assumedHandler;

                do
                {
                    assumedHandler = handler;
                    System.EventHandler newHandler = (System.EventHandler)Delegate.Combine(assumedHandler, value);
                    handler = System.Threading.Interlocked.
                        CompareExchange<System.EventHandler>(ref _trackBarScroll, newHandler, assumedHandler);
                } while (handler != assumedHandler);
            }
            remove
            {
                System.EventHandler handler = _trackBarScroll;
                System.EventHandler assumedHandler;

                do
                {
                    assumedHandler = handler;
                    System.EventHandler newHandler = (System.EventHandler)Delegate.Remove(assumedHandler, value);
                    handler = System.Threading.Interlocked.
                        CompareExchange<System.EventHandler>(ref _trackBarScroll, newHandler, assumedHandler);
                } while (handler != assumedHandler);
            }
        }

        /// <summary>
        /// Raises TrackBarScroll with empty EventArgs; OnMouseMove calls it during a drag, before
        /// ValueChanged.
        /// </summary>
        public void OnScroll()
        {
            if (this._trackBarScroll != null)
            {
                EventArgs eventArgs = new EventArgs();
                this._trackBarScroll(this, eventArgs);
            }
        }


        [Description("Occurs when the value of the control changes.")]
        [DisplayName("ValueChanged")]
        public event System.EventHandler ValueChanged
        {
            add
            {
                System.EventHandler handler = _valueChanged;
                System.EventHandler assumedHandler;

                do
                {
                    assumedHandler = handler;
                    System.EventHandler newHandler = (System.EventHandler)Delegate.Combine(assumedHandler, value);
                    handler = System.Threading.Interlocked.
                        CompareExchange<System.EventHandler>(ref _valueChanged, newHandler, assumedHandler);
                } while (handler != assumedHandler);
            }
            remove
            {
                System.EventHandler handler = _valueChanged;
                System.EventHandler assumedHandler;

                do
                {
                    assumedHandler = handler;
                    System.EventHandler newHandler = (System.EventHandler)Delegate.Remove(assumedHandler, value);
                    handler = System.Threading.Interlocked.
                        CompareExchange<System.EventHandler>(ref _valueChanged, newHandler, assumedHandler);
                } while (handler != assumedHandler);
            }
        }

        /// <summary>
        /// Raises ValueChanged; called from the Value setter and from drag handling, which writes
        /// _value directly and so raises it itself.
        /// </summary>
        public void OnValueChanged()
        {
            if (this._valueChanged != null)
            {
                EventArgs eventArgs = new EventArgs();
                this._valueChanged(this, eventArgs);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Minimum and Maximum are plain auto-properties: changing them neither re-clamps the
        /// current Value nor repaints.
        /// </summary>
        [Category("Appearance"), DefaultValue(0)]
        [Browsable(true)]
        public int Minimum { get; set; }

        [Browsable(true), DefaultValue(true)]
        [Category("Appearance")]
        public bool TicksVisible
        {
            get { return ticksVisible; }
            set { ticksVisible = value; Invalidate(); }
        }
        private TickStyle _ticksStyle;

        [Browsable(true), Category("Appearance"), DefaultValue(10)]
        public int Maximum { get; set; }

        [Category("Appearance"), DefaultValue(0)]
        [Browsable(true)]
        public int Value
        {
            get
            {
                return _value;
            }

            // The equality test runs before clamping, so an out-of-range assignment still raises
            // ValueChanged and repaints even when clamping restores the old value; e.g. with Value
            // 10 and Maximum 10, assigning 15 stores 10 again and still raises the event.
            set
            {
                if (_value != value)
                {
                    _value = value;
                    if (_value < Minimum)
                        _value = Minimum;
                    if (_value > Maximum)
                        _value = Maximum;

                    OnValueChanged();
                    Invalidate();
                    
                }
            }
        }
        /// <summary>
        /// Step between drawn tick lines in OnPaint; it does not change which values a drag can
        /// reach.
        /// </summary>
        [Browsable(true), Category("Appearance"), DefaultValue(1)]
        public int TickFrequency { get; set; }

        /// <summary>
        /// Interval is another name for SmallChange: it sets both the arrow-key step and the
        /// spacing of the drag snap points built in OnPaint.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        [Category("Appearance")]
        public int Interval
        {
            get { return SmallChange; }
            set { SmallChange = value; }
        }

        public int SmallChange { get; set; }
        public int LargeChange { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Chooses where ticks are drawn and which knob shape DrawKnob builds; setting it does not
        /// repaint by itself.
        /// </summary>
        public TickStyle TickStyle
        {
            get { return _ticksStyle; }
            set
            {
                this._ticksStyle = value;
            }
        }
        #endregion

        #region Initialization Stuff

        //WelrevexVTrackBar
        public WelrevexVTrackBar()
        {
            // UserPaint with optimized double buffering means OnPaint produces all of the
            // control's drawing, into an off-screen buffer.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint,true);
            this.AutoSize = false;
            
            // The range is set before Value so the setter clamps against 0..10; since _value
            // already starts at 0, assigning 0 raises no ValueChanged.
            this.Minimum = 0;
            this.Maximum = 10;
            this.TickFrequency = 1;
            this.Interval = 1;
            this.LargeChange = 5;
            this.Value = 0;
            this.TicksVisible = true;
            this.ValuesMirror = false;
        }
        #endregion

        #region Parental Stuff

        /// <summary>
        /// Subscribes to the current parent's Resize once; parentEvent blocks repeat subscriptions
        /// on later InitLayout calls.
        /// </summary>
        protected override void InitLayout()
        {
            if (!parentEvent)
            {
                hookedParent = Parent;
                Parent.Resize += new EventHandler(Parent_Resize);
                parentEvent = true;
            }
            base.InitLayout();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // On a move to a different parent, this unsubscribes from the old one and clears the
            // flag so the next InitLayout hooks the new parent. Removal works with a fresh
            // delegate instance because delegates compare equal by target and method.
            if (hookedParent != null && hookedParent != Parent)
            {
                hookedParent.Resize -= new EventHandler(Parent_Resize);
                hookedParent = null;
                parentEvent = false;
            }
            base.OnParentChanged(e);
        }

        void Parent_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
        }
        #endregion

        #region Mouse Events

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            pressed = false;
            isDragging = false;
            base.OnMouseUp(mevent);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Focus is taken on every press so the keys handled in ProcessCmdKey reach this
            // control afterwards.
            pressed = true;
            this.Focus();
            // A press inside the knob from the last paint starts a drag and snapshots the value; a
            // press anywhere else pages by LargeChange.
            if (knobHotRect.Contains(mevent.Location))
            {
                mouseDownPoint = mevent.Location;
                isDragging = true;
                oldValue = _value;
            }
            else
            {
                //Tratar o mouse down
                if ((mevent.Location.Y > knobHotRect.Location.Y) != ValuesMirror)
                {
                    // The test uses the knob's top edge. Unmirrored, a press below it lowers
                    // Value, since Minimum is at the bottom, and a press above raises it;
                    // ValuesMirror inverts the test.
                    ValueDec(LargeChange);
                    this.Invalidate();
                }
                else
                {
                    ValueInc(LargeChange);
                    this.Invalidate();
                }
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
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Only an active drag changes the value; other moves just pass to the base handler.
            if (isDragging)
            {
                float distance, dx, minimalDistance = float.MaxValue;
                int minimalIndex = Minimum;
                int i = Minimum;
                HotPoints minimalPoint = null;
                // Linear scan for the hot point whose Y is closest to the cursor, using the
                // squared difference and ignoring X; on equal distance the earlier point wins.
                // E.g. with points at Y 107, 97, 87 for values 0, 1, 2, a cursor at Y 90 gives
                // distances 289, 49 and 9 and snaps to value 2.
                foreach (HotPoints p in valueHotMousePoints)
                {
                    dx = e.Location.Y - p.Location.Y;
                    distance = dx * dx;
                    if (distance < minimalDistance)
                    {
                        minimalDistance = distance;
                        minimalIndex = i;
                        minimalPoint = p;
                    }
                    i++;
                }
                // Written to the field directly, bypassing the Value setter, so events are raised
                // here and only when the snapped value differs from the previous drag step.
                _value = minimalPoint.Value;
                if (_value < Minimum)
                    _value = Minimum;
                if (_value > Maximum)
                    _value = Maximum;
                if (_value != oldValue)
                {
                    // TrackBarScroll is raised before ValueChanged.
                    OnScroll();
                    OnValueChanged();
                    Invalidate();
                }
                oldValue = _value;
            }
            base.OnMouseMove(e);
        }
        #endregion

        #region Painting
        /// <summary>
        /// Lays out and draws ticks, track and knob, and as a side effect rebuilds
        /// valueHotMousePoints and knobHotRect, which the mouse handlers rely on.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Color trackStartColor = Color.FromArgb(237, 237, 237);
            Color trackEndColor = Color.FromArgb(202, 202, 202);
            Color knobStartColor = Color.FromArgb(240, 240, 240);
            Color knobEndColor = Color.FromArgb(246, 246, 246);

            Color knobHotStartColor = Color.FromArgb(152, 243, 236);
            Color knobHotEndColor = Color.FromArgb(29, 211, 210);
            Color knobHotStartColor2 = Color.FromArgb(216, 243, 241);
            Color knobHotEndColor2 = Color.FromArgb(160, 224, 220);
            Color ticksColor = Color.FromArgb(160, 160, 160);
            Color knobOutlineColor = Color.FromArgb(29, 211, 210);

            Color knobHotTextColor = Color.Black;
            Color trackHotTextColor = Color.Gray;
            Color knobTextColor = Color.DarkGray;

            Color trackStartColorCurrent = knobTextColor;
            Color trackEndColorCurrent = trackStartColor;
            Color knobStartColorCurrent = knobStartColor;
            Color knobEndColorCurrent = knobEndColor;

            Color knobTextColorCurrent = knobTextColor;
            Color trackTextColorCurrent = knobHotTextColor;

            Color knobStartColorCurrent2 = knobHotStartColor2;

            Color ticksColorCurrent = ticksColor;

            Color knobOutlineColorCurrent = knobOutlineColor;
            if (Focused)
            {
                knobOutlineColorCurrent = knobHotEndColor;
            }
            if (hover)
            {
                knobOutlineColorCurrent = knobHotEndColor;
            }

            Color knobStartColorCurrent3 = Color.White;
            Color knobStopColorCurrent3 = Color.LightGray;
            Color scrollTextColor = ticksColor;
            Color outlineColor = ticksColor;

            // The disabled state swaps the track gradient to the knob colours, greys the tick and
            // knob outlines to 215, and fills the knob with 240 (215 + 25).
            if (!Enabled)
            {
                trackTextColorCurrent = trackHotTextColor;
                trackStartColorCurrent = knobStartColor;
                trackEndColorCurrent = knobEndColor;
                int c = 215;
                outlineColor = Color.FromArgb(c, c, c);
                knobStartColorCurrent3 = Color.FromArgb(c + 25, c + 25, c + 25);
                knobStopColorCurrent3 = Color.FromArgb(c + 25, c + 25, c + 25);
                scrollTextColor = Color.FromArgb(c, c, c);
            }


            Graphics g = pevent.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Color colorf = Color.White;
            if (this.Parent != null)
            {
                //Transparency because transparencycontrol bugs in .NET 3.5 on tree controls
                colorf = Color.FromArgb(255, (int)colorf.R, (int)colorf.G, (int)colorf.B);
            }
            g.Clear(colorf);
            int maxWidth = MAX_WIDTH;
            int hotWidth = 3;

            Rectangle arrowsRect = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);

            // Layout width is capped at MAX_WIDTH even if the client area is wider.
            if (arrowsRect.Size.Width > maxWidth)
            {
                arrowsRect.Size = new Size(MAX_WIDTH, arrowsRect.Height);
            }
            //Valor inicial
            //Track arrow
            Rectangle topBounds = new Rectangle(0, 0,
            (int)(arrowsRect.Width * .6666666666666666666666666f), arrowsRect.Height);

            // Default layout (BottomRight or None) for a 30-pixel width: topBounds is 20 wide,
            // trackRect starts at x 6 with width 4 (30/7 truncated) and height H-10. hotRect sits
            // 11 pixels right of the track at x 21, starts at y 10 and is H-20 tall.
            Rectangle trackRect = new Rectangle(topBounds.Width / 3, 3, (int)(arrowsRect.Width * ((float)1 / 7)), topBounds.Height - 10);
            Rectangle hotRect = new Rectangle(trackRect.Right + 11, 10, (int)(arrowsRect.Width * ((float)1 / 7)), trackRect.Height - 10);
            
            // TopLeft moves topBounds to the right edge and puts hotRect just left of it; for
            // width 30 that gives topBounds x 10, track x 16 and hotRect x 6.
            if (TickStyle == TickStyle.TopLeft)
            {
                int width = (int)(arrowsRect.Width * .6666666666666666666666666f);
                topBounds = new Rectangle(arrowsRect.Width - width, 0, width, arrowsRect.Height);
                int left = topBounds.Width / 3 + topBounds.Left;
                trackRect = new Rectangle(left, 3, (int)(arrowsRect.Width * ((float)1 / 7)), topBounds.Height - 10);
                //HotRect


                int width2 = (int)(arrowsRect.Width * ((float)1 / 7));
                int left2 = topBounds.Left - width2;
                hotRect = new Rectangle(left2, 10, (int)(arrowsRect.Width * ((float)1 / 7)), trackRect.Height - 10);
            }

            // Both centres topBounds and the track (track x 13 for width 30) and puts hotRect just
            // right of topBounds at x 26; the second tick column comes later from translating this
            // one.
            if (TickStyle == TickStyle.Both)
            {
                int width = (int)(arrowsRect.Width * .6666666666666666666666666f);
                topBounds = new Rectangle(arrowsRect.Width / 2 - width / 2, 0, width, arrowsRect.Height);
                int widthx = (int)(arrowsRect.Width * ((float)1 / 7));
                trackRect = new Rectangle(arrowsRect.Width / 2 - widthx / 2, 3, widthx, topBounds.Height - 10);
                hotRect = new Rectangle(topBounds.Right + 1, 10, (int)(arrowsRect.Width * ((float)1 / 7)), trackRect.Height - 10);
            }

            Rectangle knobRect = ClientRectangle;
            knobRect.Inflate(-5, -5);

            //Definindo a distância
            Rectangle mouseHotRect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height);
            int minMouseRange = ClientRectangle.Height / 15;
            if (minMouseRange < 10)
                minMouseRange = 10;
            float flrange = (float)(this.Maximum - this.Minimum);
            float flpixratio = 1;
            if (flrange != 0)
            {
                flpixratio = ((float)ClientRectangle.Width) / flrange;
            }
            float flheaddistance = (((float)this.Value) - ((float)this.Minimum)) * flpixratio;

            // Knob height is width/25 clamped to 10..15; for the widths OnSizeChanged allows (18
            // to 30) it is always 10.
            minMouseRange = ClientRectangle.Width / 25;
            if (minMouseRange < 10)
                minMouseRange = 10;
            if (minMouseRange > 15)
                minMouseRange = 15;
            // The knob spans topBounds horizontally; its vertical position is added below from the
            // current value's hot point.
            Rectangle headerKnobHotBounds = new Rectangle(topBounds.X, 3, topBounds.Width, (int)(minMouseRange));
            // Hit points are cleared and rebuilt on every paint; when Maximum equals Minimum none
            // are built.
            valueHotMousePoints.Clear();
            if (Maximum - Minimum != 0)
            {
                

                // Each step sits (i - Minimum) * lineDistance from one end of hotRect, raised 3
                // pixels. E.g. Minimum 0, Maximum 10, hotRect top 10 and height 100: lineDistance
                // is 10, and value 3 lands at 110 - 30 - 3 = 77 unmirrored or 10 + 30 - 3 = 37
                // mirrored.
                float lineDistance = (float)hotRect.Height / (float)(Maximum - Minimum);
                for (int i = Minimum; i <= Maximum; i += Interval)
                {
                    float point = ((float)i - (float)Minimum) * lineDistance;
                    int top = (int)(point + hotRect.Top - 3);
                    if (!ValuesMirror)
                    {
                        top = (int)(-point + hotRect.Bottom - 3);
                    }
                    Rectangle lineRect = new Rectangle(hotRect.Left, top, hotWidth, 1);
                    valueHotMousePoints.Add(new HotPoints(lineRect.Location, i));
                }
            }

            List<Rectangle> tickMarks = new List<Rectangle>();
            if (Maximum - Minimum != 0)
            {
                
                float lineDistance = (float)hotRect.Height / (float)(Maximum - Minimum);
                // Tick positions do not depend on ValuesMirror or the 3-pixel lift: each is
                // hotRect.Top + (i - Minimum) * lineDistance, e.g. 10, 20, up to 110 for the same
                // 0..10 range with TickFrequency 1.
                for (int i = Minimum; i <= Maximum; i += TickFrequency)
                {
                    float point = ((float)i - (float)Minimum) * lineDistance;
                    Rectangle lineRect = new Rectangle(hotRect.Left, (int)(point + hotRect.Top), hotWidth, 1);
                    tickMarks.Add(lineRect);
                }
            }

            // Maps Value to its hot point by integer division by Interval, clamped into the list,
            // so a value between steps uses the lower step. E.g. Value 3 at point Y 77 with knob
            // height 10 gives top2 72, so the knob's top becomes 3 + 72 = 75.
            int hotIndex = Math.Max(0, Math.Min((Value - Minimum) / Interval, valueHotMousePoints.Count - 1));
            int top2 = (valueHotMousePoints.Count > 0 ? valueHotMousePoints[hotIndex].Location.Y : hotRect.Top) - headerKnobHotBounds.Height / 2;
            headerKnobHotBounds.Offset(0, top2);
            // Saved for the hit test in OnMouseDown.
            knobHotRect = headerKnobHotBounds;
            if (TicksVisible && TickStyle != TickStyle.None)
            {               
                DrawTicks(g, tickMarks, outlineColor);
                if (TickStyle == TickStyle.Both)
                {
                    // For Both, the ticks are drawn again shifted left by topBounds.Width + 5 (25
                    // for width 30), moving the column from x 26 to x 1 on the other side of the
                    // track.
                    System.Drawing.Drawing2D.Matrix transformMatrix = new System.Drawing.Drawing2D.Matrix();
                    //HARDCODED
                    transformMatrix.Translate(-topBounds.Width - 5, 0);
                    g.Transform = transformMatrix;
                    DrawTicks(g, tickMarks, outlineColor);
                    g.ResetTransform();
                    transformMatrix.Dispose();
                }
            }
            // The track is drawn after the ticks and the knob last, so the knob overlaps both.
            DrawTrack(g, trackRect, trackStartColorCurrent, trackEndColorCurrent);
            DrawKnob(g, headerKnobHotBounds, knobStartColorCurrent3, knobStopColorCurrent3, scrollTextColor, TickStyle);
        }

        private void DebugRectDraw(Graphics graphics,
            Rectangle rect, Color color)
        {
            using (Brush brush = new SolidBrush(color))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        private void DebugPointDraw(Graphics graphics,
            Point point, Color color)
        {
            DebugPointDraw(graphics, point.X, point.Y, color);
        }

        private void DebugPointDraw(Graphics graphics,
            float x, float y, Color color)
        {
            using (Brush brush = new SolidBrush(color))
            {
                RectangleF rect =
                    new RectangleF(x - 1, y - 1, 2, 2);
                graphics.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// Builds a capsule from a top half-circle of diameter trackRect.Width at the rectangle's
        /// top and a bottom half-circle whose box starts at trackRect.Bottom. CloseFigure joins
        /// them with straight sides, so the bottom cap extends one track width below trackRect. The
        /// fill is a left-to-right gradient.
        /// </summary>
        private void DrawTrack(Graphics graphics, Rectangle trackRect,
            Color colorStart, Color colorEnd)
        {
            System.Drawing.Drawing2D.GraphicsPath trackPath =
                    new System.Drawing.Drawing2D.GraphicsPath();
            trackPath.StartFigure();
            trackPath.AddArc(trackRect.Left, trackRect.Top,
                trackRect.Width, trackRect.Width, 180, 180);
            trackPath.AddArc(trackRect.Left, trackRect.Bottom,
                trackRect.Width, trackRect.Width, 0, 180);
            trackPath.CloseFigure();
            using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                new System.Drawing.Drawing2D.LinearGradientBrush(trackRect, colorStart, colorEnd,
                (float) 0))
            {
                graphics.FillPath(brush, trackPath);
            }
            trackPath.Dispose();
        }

        /// <summary>
        /// Each tick is a 1-pixel horizontal line across its rectangle's width (hotWidth, 3 pixels)
        /// at the rectangle's Y.
        /// </summary>
        private void DrawTicks(Graphics graphics, List<Rectangle> tickRects, Color color)
        {
            using (Pen boundPen = new Pen(color,
                    (float)1))
            {
                foreach (Rectangle rect in tickRects)
                {
                    graphics.DrawLine(boundPen, rect.Left, rect.Y, rect.Right, rect.Y);
                }
            }
        }

        /// <summary>
        /// Traces the knob outline into one path, fills it with a gradient spread across the whole
        /// client rectangle, and strokes it with colorOutline. Both draws a plain rectangle;
        /// BottomRight and None draw a half-circle on the left with a point on the right; TopLeft
        /// draws the mirror image, with the gradient angle set to 180 so it runs right to left.
        /// </summary>
        private void DrawKnob(Graphics graphics, Rectangle knobRect,
            Color colorStart, Color colorEnd, Color colorOutline, TickStyle tickStyle)
        {
            System.Drawing.Drawing2D.GraphicsPath knobHotPath =
                    new System.Drawing.Drawing2D.GraphicsPath();
            knobHotPath.StartFigure();
            List<Point> NewTrackArrow = new List<Point>();

            Color left = colorStart;
            Color right = colorEnd;
            float angle = 0;

            if (tickStyle == TickStyle.Both)
            {
                NewTrackArrow.Add(new Point(knobRect.Left,knobRect.Top));
                NewTrackArrow.Add(new Point(knobRect.Right, knobRect.Top));
                NewTrackArrow.Add(new Point(knobRect.Right, knobRect.Bottom));
                NewTrackArrow.Add(new Point(knobRect.Left, knobRect.Bottom));
                knobHotPath.AddLines(NewTrackArrow.ToArray());
            }

            if (tickStyle ==TickStyle.BottomRight ||
                tickStyle == TickStyle.None)
            {
                // The half-circle has diameter knobRect.Height and sweeps from the bottom through
                // the left side to the top, then the arrow points follow. E.g. for a 20x10 knob at
                // x 0 the shoulders are at x 13 (20 / 1.5 truncated) and the tip at (20, top + 5).
                knobHotPath.AddArc(knobRect.Left, knobRect.Top,
                    knobRect.Height, knobRect.Height, 90, 180);
                NewTrackArrow.Add(new Point(
                    (int)(knobRect.Left + knobRect.Width / 1.5f),
                    knobRect.Top));
                NewTrackArrow.Add(new Point(
                    knobRect.Right,
                    (int)(knobRect.Top + knobRect.Height / 2f)));
                NewTrackArrow.Add(new Point(
                    (int)(knobRect.Left + knobRect.Width / 1.5f),
                    knobRect.Bottom));
                knobHotPath.AddLines(NewTrackArrow.ToArray());
            }

            if (tickStyle == TickStyle.TopLeft)
            {
                // The arc box sits at the right edge, one pixel in, and sweeps from the top
                // through the right side to the bottom; the points then run bottom shoulder, left
                // tip, top shoulder.
                knobHotPath.AddArc(knobRect.Right - knobRect.Height - 1, knobRect.Top,
                    knobRect.Height, knobRect.Height, 270, 180);
                angle = 180;
                NewTrackArrow.Add(new Point(
                    (int)(knobRect.Right - knobRect.Width / 1.5f),
                    knobRect.Bottom));
                NewTrackArrow.Add(new Point(
                    knobRect.Left,
                    (int)(knobRect.Top + knobRect.Height / 2f)));
                NewTrackArrow.Add(new Point(
                    (int)(knobRect.Right - knobRect.Width / 1.5f),
                    knobRect.Top));
                knobHotPath.AddLines(NewTrackArrow.ToArray());
            }
            knobHotPath.CloseFigure();

            using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle,
                left, right,
                angle))
            {
                graphics.FillPath(brush, knobHotPath);
            }
            using (Pen boundPen = new Pen(colorOutline,
                    (float)1))
            {
                graphics.DrawPath(boundPen, knobHotPath);
            }
            knobHotPath.Dispose();
        }
        #endregion 

        #region Trackbar Functions
        /// <summary>
        /// Space only sets pressed and repaints; value changes from keys come from ProcessCmdKey.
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
        /// Handles WM_KEYDOWN (0x100) before normal key routing, so these keys change the value
        /// instead of moving focus; returning true marks the key as consumed. WParam carries the
        /// virtual-key code, compared against Keys values without modifiers.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            {
                if (msg.Msg == 0x100)
                {
                    Console.WriteLine(msg.WParam.ToString("X") + "  " + msg.LParam.ToString("X"));
                    // Right and Down lower the value and Left and Up raise it, each by
                    // SmallChange.
                    if (msg.WParam.ToInt32() == (int)Keys.Right || msg.WParam.ToInt32() == (int)Keys.Down)
                    {
                        ValueDec(SmallChange);
                        this.Invalidate();
                        return true;
                    }
                    if (msg.WParam.ToInt32() == (int)Keys.Left || msg.WParam.ToInt32() == (int)Keys.Up)
                    {
                        ValueInc(SmallChange);
                        this.Invalidate();
                        return true;
                    }
                    // End jumps to Minimum and Home to Maximum.
                    if (msg.WParam.ToInt32() == (int)Keys.End || msg.WParam.ToInt32() == (int)Keys.Home)
                    {
                        if (msg.WParam.ToInt32() == (int)Keys.End)
                            ValueMin();
                        else
                            ValueMax();
                        this.Invalidate();
                        return true;
                    }
                    // PageDown lowers and PageUp raises the value by LargeChange.
                    if (msg.WParam.ToInt32() == (int)Keys.PageUp || msg.WParam.ToInt32() == (int)Keys.PageDown)
                    {
                        if (msg.WParam.ToInt32() == (int)Keys.PageDown)
                            ValueDec(LargeChange);
                        else
                            ValueInc(LargeChange);
                        this.Invalidate();
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Clamps before assigning, so the setter receives an in-range value; e.g. Value 8, amount
        /// 5, Maximum 10 gives 10.
        /// </summary>
        private void ValueInc(int amount)
        {
            if (Value + amount > Maximum)
            {
                Value = Maximum;
            }
            else
            {
                Value += amount;
            }
        }

        /// <summary>
        /// Same clamping against Minimum; e.g. Value 2, amount 5, Minimum 0 gives 0.
        /// </summary>
        private void ValueDec(int amount)
        {
            if (Value - amount < Minimum)
            {
                Value = Minimum;
            }
            else
            {
                Value -= amount;
            }
        }

        private void ValueMax()
        {
            Value = Maximum;
        }
        private void ValueMin()
        {
            Value = Minimum;
        }

        /// <summary>
        /// Any key release clears pressed, not only Space, and repaints only if it was set.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (pressed)
            {
                pressed = false;
                this.Invalidate();
            }
            base.OnKeyUp(kevent);
        }
        #endregion
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);

        }

        /// <summary>
        /// Keeps the width within MIN_WIDTH..MAX_WIDTH. Assigning Size here raises SizeChanged
        /// again, and that nested call passes through because the width is then in range.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (Size.Width > MAX_WIDTH)
            {
                Size = new Size(MAX_WIDTH, Size.Height);
            }
            if (Size.Width < MIN_WIDTH)
            {
                Size = new Size(MIN_WIDTH, Size.Height);
            }
            base.OnSizeChanged(e);
        }
    }
}
