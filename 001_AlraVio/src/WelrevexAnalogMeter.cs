using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Threading;


namespace AlraVio
{
    public class WelrevexAnalogMeter : Control
    {
        #region Public Definitions
        /// <summary>
        /// The Color needed for the progress bar
        /// </summary>
        public enum eColor
        {
            WelrevexTeal = 0,
            WelrevexPurple
        };

        /// <summary>
        /// The Control Style.  Allows developer to choose between a large or small 
        /// control.  
        /// </summary>
        public enum eControlStyle
        {
            Large = 0,
            Small
        };
        #endregion

        #region Protected definitions
        /// <summary>
        /// The Dominate axis, If the control is taller the x axis wants to be larger, 
        /// If the control is wider than tall the y axis will dominate.
        /// </summary>
        protected enum eDominateAxis
        {
            eXAxis = 0,
            eYAxis
        };
        #endregion

        #region Constants
        /// <summary>
        /// The Min graph angle.
        /// </summary>
        private const float MIN_GRAPH_ANGLE = -60f;
        /// <summary>
        /// The Max graph angle.
        /// </summary>
        private const float MAX_GRAPH_ANGLE = 60f;
        #endregion


        #region Protected Member Variables
        /// <summary>
        /// The Progress offset.
        /// </summary>
        protected int progressOffset = 0;

        /// <summary>
        /// The Progress offset min.
        /// </summary>
        protected int progressOffsetMin = 0;

        /// <summary>
        /// The Progress offset max.
        /// </summary>
        protected int progressOffsetMax = 0;

        /// <summary>
        /// The Outer radius.
        /// </summary>
        protected int outerRadius;

        /// <summary>
        /// The Inner radius.
        /// </summary>
        protected int innerRadius;

        /// <summary>
        /// The Bar color.
        /// </summary>
        protected eColor barColor;

        /// <summary>
        /// The Control style.
        /// </summary>
        protected eControlStyle controlStyle;

        /// <summary>
        /// The Dominate axis.
        /// </summary>
        protected eDominateAxis dominateAxis;

        /// <summary>
        /// The hand position.
        /// </summary>
        private float handPosition = 0.0f;

        /// <summary>
        /// The hand target.
        /// </summary>
        private float handTarget = 0.0f;

        /// <summary>
        /// The hand velocity.
        /// </summary>
        private float handVelocity = 0.0f;

        /// <summary>
        /// The hand acceleration.
        /// </summary>
        private float handAcceleration = 0.0f;

        /// <summary>
        /// The last hand move time.
        /// </summary>
        private long lastHandMoveTime = (long)-1;

        /// <summary>
        /// The should stop flag.
        /// </summary>
        private volatile bool _shouldStop;

        /// <summary>
        /// The Parent form.
        /// </summary>
        private System.Windows.Forms.Form parentForm = null;

        /// <summary>
        /// The Last width.
        /// </summary>
        private int lastWidth = -1;

        /// <summary>
        /// The Last height.
        /// </summary>
        private int lastHeight = -1;

        /// <summary>
        /// The Mut.
        /// </summary>
        private static Mutex mut = new Mutex();

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Units text.
        /// </summary>
        [
          DefaultValue(""),
          Description("Unit text to show on the background of the meter"),
          Category("Appearance"),
          Browsable(true)
        ]
        public String UnitsText { get; set; }

        /// <summary>
        /// Gets or sets the Units text font.
        /// </summary>
        [Description("Unit text to show on the background of the meter")]
        [Category("Appearance")]
        [Browsable(true)]
        public Font UnitsTextFont { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether animate.
        /// </summary>
        [
         Description("Animate the Needle"),
         Category("Appearance"),
         DefaultValue(true),
         Browsable(true)
        ]
        public bool Animate { get; set; }

        /// <summary>
        /// Gets or sets the needle speed.
        /// </summary>
        private double NeedleSpeed { get; set; }

        /// <summary>
        /// Gets or sets the needle max speed.
        /// </summary>
        private double NeedleMaxSpeed { get; set; }

        /// <summary>
        /// Gets or sets the minimum.
        /// </summary>
        [
         DefaultValue(0),
         Description("Minimum value."),
         Category("Appearance"),
         Browsable(true)
        ]
        public float Minimum { get; set; }

        /// <summary>
        /// Gets or sets the maximum.
        /// </summary>
        [
          Category("Appearance"),
          Browsable(true),
          DefaultValue(100)
        ]
        public float Maximum { get; set; }

        /// <summary>
        /// Gets or sets the step.
        /// </summary>
        [
        Category("Appearance"),
        Browsable(true),
        DefaultValue(10)
        ]
        public int Step { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [
          Category("Appearance"),
          Browsable(true),
          DefaultValue(50)
        ]
        public float Value
        {
            get { return handTarget; }
            set
            {
                handTarget = value;
                if (handTarget > Maximum)
                {
                    handTarget = Maximum;
                }
                if (handTarget < Minimum)
                {
                    handTarget = Minimum;
                }
            }
        }

        /// <summary>
        /// Selects the style of control: Large style is more suitable for control
        /// sizes larger then width:200pixels x height 100 pixels.  The smaller style
        /// of control is intended for smaller control dimensions.
        /// </summary>
        [
         Category("Appearance"),
         Browsable(true)
        ]
        public eControlStyle ControlStyle
        {
            get { return controlStyle; }
            set
            {
                controlStyle = value;
                this.Invalidate();
            }
        }
        #endregion

        #region WelrevexAnalogMeter
        /// <summary>
        /// Initializes a new instance of the <see cref="WelrevexAnalogMeter"/> class.
        /// </summary>
        public WelrevexAnalogMeter()
            : base()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.AutoSize = false;

            Minimum = 0.0f;
            Maximum = 100.0f;
            Value = 50.0f;
            Step = 10;

            barColor = eColor.WelrevexTeal;
            dominateAxis = eDominateAxis.eXAxis;

            Animate = true;
            NeedleSpeed = 150;
            NeedleMaxSpeed = 200;
            Minimum = 10f;
            Maximum = 100f;

            UnitsTextFont = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Finalizes an instance of the <see cref="WelrevexAnalogMeter"/> class.
        /// </summary>
        ~WelrevexAnalogMeter()
        {

        }
        #endregion

        #region CalculateNeedleAngle
        /// <summary>
        /// The Calculate needle angle.
        /// </summary>
        /// <param name="handPosition">The hand position<see cref="float"/>.</param>
        /// <returns>The <see cref="float"/>.</returns>
        private float CalculateNeedleAngle(float handPosition)
        {
            float ret = MIN_GRAPH_ANGLE;

            // the needle angle will be some value betweeen -60 degrees and 60 degrees
            float percentMaximum;
            float temp = (float)((float)Maximum - (float)Minimum);

            percentMaximum = (handPosition - Minimum) / temp;
            ret = (percentMaximum * ((float)(MAX_GRAPH_ANGLE - MIN_GRAPH_ANGLE)));
            ret += MIN_GRAPH_ANGLE;
            if (ret < MIN_GRAPH_ANGLE)
            {
                ret = MIN_GRAPH_ANGLE;
            }
            if (ret > MAX_GRAPH_ANGLE)
            {
                ret = MAX_GRAPH_ANGLE;
            }

            return ret;
        }
        #endregion

        #region DrawNeedle
        /// <summary>
        /// The Draw needle.
        /// </summary>
        /// <param name="graphics">The graphics<see cref="Graphics"/>.</param>
        /// <param name="needleColor">The needle color<see cref="Color"/>.</param>
        protected void DrawNeedle(Graphics graphics, Color needleColor)
        {
            int centreY = this.ClientRectangle.Top;
            int centreX = this.ClientRectangle.Left;
            int height = this.ClientRectangle.Height;
            float width = this.ClientRectangle.Width / 2.0f;
            float controlCenterY = (this.ClientRectangle.Height / 2.0f);

            //-- Draw needle (based on angle)
            graphics.TranslateTransform(width, (float)height);
            graphics.RotateTransform((float)CalculateNeedleAngle(handPosition));

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            path.AddLine(-2, 0, 0, -height + 30);
            path.AddLine(0, -height + 30, 2, 0);

            path.CloseFigure();

            using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, 150, 150)))
            {
                graphics.TranslateTransform(-2, 0);
                graphics.FillPath(brush, path);
                graphics.TranslateTransform(-1, 0);
                graphics.FillPath(brush, path);
            }

            // draw center of the needle
            graphics.TranslateTransform(3.0f, 0);
            Rectangle center = new Rectangle(-7, -7, 14, 14);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(20, 20, 20)))
            {
                graphics.FillPath(brush, path);
                graphics.FillEllipse(brush, center);
            }
            Rectangle center2 = new Rectangle(-3, -3, 6, 6);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, 50, 50)))
            {
                graphics.FillEllipse(brush, center2);
            }
            graphics.ResetTransform();
            path.Dispose();
        }
        #endregion

        #region DrawBackground
        /// <summary>
        /// The Draw background.
        /// </summary>
        /// <param name="graphics">The graphics<see cref="Graphics"/>.</param>
        /// <param name="rect">The rect<see cref="Rectangle"/>.</param>
        private void DrawBackground(Graphics graphics, Rectangle rect)
        {
            Color topColor = Color.FromArgb(0xed, 0xed, 0xed);
            Color bottomColor = Color.FromArgb(0xca, 0xca, 0xca);

            Color borderColor = topColor;
            Color bottomBorderColor = bottomColor;

            int curveSize = 5;

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            if (Focused)
            {
                path.Dispose();
                path = new GraphicsPath();
            }

            rect.Inflate(-2, -2);

            path.AddArc(rect.Left, rect.Top, curveSize, curveSize, 180, 90);
            path.AddArc(rect.Right - (curveSize + 1), rect.Top, curveSize, curveSize, 270, 90);
            path.AddArc(rect.Right - (curveSize + 1), rect.Bottom - (curveSize + 1), curveSize, curveSize, 0, 90);
            path.AddArc(rect.Left, rect.Bottom - (curveSize + 1), curveSize, curveSize, 90, 90);
            path.CloseFigure();

            path.CloseFigure();
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, topColor, bottomColor, 90.0f))
            {
                graphics.FillPath(brush, path);
            }

            path.Dispose();

            // add light shadow right/ top
            using (Pen p = new Pen(Color.FromArgb(0xdc, 0xdc, 0xdc), 3))
            {
                graphics.DrawLine(p, ClientRectangle.Width - 3, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
                graphics.DrawLine(p, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Y + 1);
            }

            // add dark border
            using (Pen p = new Pen(Color.FromArgb(0x6e, 0x6e, 0x6e)))
            {
                graphics.DrawRectangle(p, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
            }
        }
        #endregion

        #region DrawTickMarks
        /// <summary>
        /// The Draw tick marks.
        /// </summary>
        /// <param name="graphics">The graphics<see cref="Graphics"/>.</param>
        private void DrawTickMarks(Graphics graphics)
        {

        }
        #endregion

        #region DrawBackgrouns
        /// <summary>
        /// The Draw backgroun units.
        /// </summary>
        /// <param name="graphics">The graphics<see cref="Graphics"/>.</param>
        private void DrawBackgroundUnits(Graphics graphics)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, 100, 100)))
            {
                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.NoClip;

                Rectangle rect = TextLayoutHelper.BuildTextRectangle(graphics, UnitsTextFont, this.UnitsText, new Point(this.ClientRectangle.Width / 2, (this.ClientRectangle.Height / 2)), TextLayoutHelper.eTextRectPosition.eBottomCenter);
                graphics.DrawString(UnitsText, UnitsTextFont, brush, rect, format);
            }
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// The On paint.
        /// </summary>
        /// <param name="pevent">The pevent<see cref="PaintEventArgs"/>.</param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (!this.DesignMode)
            {
                if (null == parentForm)
                {
                    throw new Exception("You must call Initialize Member of control... Example: 'welrevexAnalogMeter1.Initialize(this);'");
                }
            }

            Color needleColor = Color.FromArgb(0x00, 0xb2, 0xa9);

            Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawBackground(graphics, this.ClientRectangle);

            int centreY = this.ClientRectangle.Top;
            int centreX = this.ClientRectangle.Left;
            int height = this.ClientRectangle.Height;
            float width = this.ClientRectangle.Width / 2.0f;
            float controlCenterY = (this.ClientRectangle.Height / 2.0f);

            if (this.ClientRectangle.Width < (this.ClientRectangle.Height * 2))
            {
                height = this.ClientRectangle.Width / 2;
            }

            // draw scale
            float tickSize = height / 10;
            float tickSizeShort = height / 15;
            float tickSizeOutOffset = tickSize - tickSizeShort;
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(100, 100, 100)))
            {
                // The number string will be a fixed width for all values..
                float angle = 0.0f;
                angle = MIN_GRAPH_ANGLE;
                for (; angle <= MAX_GRAPH_ANGLE; angle += 5.0f)
                {
                    string numberString = "1234"; // a chance to measure the size of the string needed for each tick mark
                    SizeF numberSize = graphics.MeasureString(numberString, this.Font);

                    float widthWork = -numberSize.Width / 2.0f;
                    float heightWork = -numberSize.Height / 2.0f;

                    float widthWork2 = numberSize.Width / 2.0f;
                    float heightWork2 = numberSize.Height / 2.0f;

                    float widthWork3 = numberSize.Width / 2.0f;
                    float heightWork3 = numberSize.Height / 2.0f;
                    RectangleF rect = new RectangleF(-widthWork3, -height, numberSize.Width, numberSize.Height);

                    // move the window
                    graphics.TranslateTransform(width, (float)height);

                    // rotate the rectangle as we are writing the text
                    graphics.RotateTransform((float)angle);

                    // draw the line
                    Rectangle tick = new Rectangle(-10, -10, 20, 20);

                    using (Pen p = new Pen(Color.DarkGray))
                    {
                        graphics.DrawLine(p, 0, -height + numberSize.Height + tickSizeOutOffset, 0, -height + numberSize.Height + tickSizeOutOffset + tickSizeShort);
                    }

                    StringFormat format = new StringFormat();
                    format.FormatFlags = StringFormatFlags.NoClip;

                    if (angle % 20.0f == 0)
                    {
                        // only draw text every 20 degrees
                        string tickText = "";
                        if (angle == MIN_GRAPH_ANGLE)
                        {
                            tickText = Minimum.ToString();
                        }
                        if (angle == MAX_GRAPH_ANGLE)
                        {
                            tickText = Maximum.ToString();
                        }
                        Rectangle textRect = TextLayoutHelper.BuildTextRectangle(graphics, this.Font, tickText, new Point(0, -height + 15), TextLayoutHelper.eTextRectPosition.eBottomCenter);
                        graphics.DrawString(tickText, this.Font, textBrush, textRect, format);

                        using (Pen p = new Pen(Color.FromArgb(0x46, 0x46, 0x46)))
                        {
                            graphics.DrawLine(p, 0, -height + numberSize.Height, 0, -height + numberSize.Height + tickSize);
                        }
                    }

                    format.Dispose();

                    // Reset the transform to its defaults.
                    graphics.ResetTransform();
                }
            }

            DrawBackgroundUnits(graphics);
            DrawNeedle(graphics, needleColor);


        }
        #endregion

        #region moveHand
        /// <summary>
        /// The Hand needs to move.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        private bool handNeedsToMove()
        {
            return Math.Abs(handPosition - handTarget) > 0.01f;
        }

        /// <summary>
        /// The Signum.
        /// </summary>
        /// <param name="val">The val<see cref="float"/>.</param>
        /// <returns>The <see cref="float"/>.</returns>
        private float Signum(float val)
        {
            if (val < 0)
                return -1;
            if (val > 0)
                return 1;
            return 0;
        }

        /// <summary>
        /// The Get time.
        /// </summary>
        /// <returns>The <see cref="long"/>.</returns>
        private long GetTime()
        {
            long ms = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            return ms;
        }

        /// <summary>
        /// The move hand.
        /// </summary>
        private void moveHand()
        {
            if (!handNeedsToMove())
                return;

            // adjust the hand position per the refresh.
            if (!Animate)
            {
                handPosition = handTarget;
            }
            if (lastHandMoveTime != -1)
            {
                long currentTime = GetTime();
                float delta = (float)(currentTime - this.lastHandMoveTime) / 1000.0f;
                float dir = Signum(handVelocity);
                if (Math.Abs(handVelocity) < NeedleMaxSpeed)
                {
                    handAcceleration = (float)NeedleSpeed * (handTarget - handPosition);
                }
                else
                {
                    handAcceleration = 0f;
                }

                handPosition += ((float)handVelocity * delta);
                handVelocity += ((float)handAcceleration * delta);
                if ((handTarget - handPosition) * dir < 0.01f * dir)
                {
                    handPosition = handTarget;
                    handVelocity = 0;
                    handAcceleration = 0;
                    lastHandMoveTime = -1L;
                }
                else
                {
                    lastHandMoveTime = GetTime();
                }
                // repaint on the UI thread: this runs on the needle's thread
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(Invalidate));
                }
            }
            else
            {
                lastHandMoveTime = GetTime();
                moveHand();
            }
        }
        #endregion

        #region Thread_Work
        /// <summary>
        /// The Start thread.
        /// </summary>
        public void StartThread()
        {
            workerThread = new Thread(DoWork);
            workerThread.Start();
        }

        /// <summary>
        /// The Stop thread.
        /// </summary>
        public void StopThread()
        {
            RequestStop();
            workerThread.Join();
        }

        /// <summary>
        /// The Do work.
        /// </summary>
        public void DoWork()
        {
            while (!_shouldStop)
            {
                mut.WaitOne();
                moveHand();
                mut.ReleaseMutex();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// The Request stop.
        /// </summary>
        public void RequestStop()
        {
            _shouldStop = true;
        }

        /// <summary>
        /// The worker thread.
        /// </summary>
        private Thread workerThread;
        #endregion

        #region InitializeComponent
        /// <summary>
        /// The Initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WelrevexAnalogMeter
            // 
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Resize += new System.EventHandler(this.WelrevexAnalogMeter_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        #region Initialize/dispose
        /// <summary>
        /// The Initialize.
        /// </summary>
        /// <param name="parentForm">The parent form<see cref="Form"/>.</param>
        public void Initialize(Form parentForm)
        {
            this.StartThread();

            this.parentForm = parentForm;
            parentForm.FormClosed += new FormClosedEventHandler(form_FormClosed);
        }

        /// <summary>
        /// The form_ form closed.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="FormClosedEventArgs"/>.</param>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.StopThread();
        }
        #endregion


        #region Size Change
        /// <summary>
        /// The On size changed.
        /// </summary>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (!this.DesignMode)
            {
                // we need to be able to change both dimensions as appropriate.
                if (this.Width != lastWidth)
                {
                    this.Height = this.Width / 2;
                }
                else if (this.Height != lastHeight)
                {
                    this.Width = this.Height * 2;
                }
            }
            lastWidth = this.Width;
            lastHeight = this.Height;
            this.Invalidate();
            base.OnSizeChanged(e);
        }
        #endregion

        /// <summary>
        /// The Welrevex analog meter_ resize.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void WelrevexAnalogMeter_Resize(object sender, EventArgs e)
        {
            this.Invalidate(); // invalidate the control when we resize the control (this is a refresh)
        }
    }
}
