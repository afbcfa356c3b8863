// Stand-in for the plot component Ixvotix.PlotLab.Scope, as the calibration program's main
// window uses it: a control that draws its title, the X and Y axes with ticks and labels, and
// each channel's data as a line against the sample index.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OpenWire.Proxy;
using Vcl;

namespace Ixvotix.PlotLab
{
    /// <summary>The samples of one channel; setting them redraws the scope.</summary>
    public class ScopeChannelData
    {
        internal Scope Owner;
        internal double[] YData = new double[0];

        public void SetYData(double[] data)
        {
            YData = (double[])data.Clone();
            Owner?.Invalidate();
        }
    }

    public class ScopeChannel
    {
        public Color Color { get; set; } = Color.Black;
        public int Width { get; set; } = 1;
        public string Name { get; set; }
        public Cursor MouseCursor { get; set; }
        public ScopePoints Points { get; set; }
        public int XAxisIndex { get; set; }
        public int YAxisIndex { get; set; }
        public ScopeChannelData Data { get; } = new ScopeChannelData();
    }

    public class ScopeChannels : List<ScopeChannel>
    {
        readonly Scope owner;

        internal ScopeChannels(Scope owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<ScopeChannel> channels)
        {
            foreach (var channel in channels)
                channel.Data.Owner = owner;
            base.AddRange(channels);
            owner.Invalidate();
        }
    }

    public class Scope : Control, ISupportInitialize
    {
        const int TickLength = 5;
        const int Gap = 4;

        public Scope(IContainer container)
        {
            container?.Add(this);
            Channels = new ScopeChannels(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ScopeChannels Channels { get; }
        public ScopeDataView DataView { get; set; } = new ScopeDataView();
        public DataDisplayHighlighting Highlighting { get; set; }
        public PinList InputPins { get; set; }
        public PinList XInputPins { get; set; }
        public VclBinaryData InternalData { get; set; }
        public ScopeLegendView Legend { get; set; }
        public uint RefreshInterval { get; set; }
        public uint SizeLimit { get; set; }
        public DisplayTitle Title { get; set; } = new DisplayTitle();
        public DisplayToolBar ToolBar { get; set; }
        public DisplayTrails Trails { get; set; }
        public ScopeXAxis XAxis { get; set; } = new ScopeXAxis();
        public ScopeYAxis YAxis { get; set; } = new ScopeYAxis();
        public DisplayZoom Zooming { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>The Y limits: the channels' data span when autoscaling, else Min..Max.</summary>
        internal void YRange(out double min, out double max)
        {
            min = YAxis.Min.Value;
            max = YAxis.Max.Value;
            if (!YAxis.AutoScaling.Enabled)
                return;
            double low = double.MaxValue, high = double.MinValue;
            foreach (var channel in Channels)
                foreach (var y in channel.Data.YData)
                {
                    low = Math.Min(low, y);
                    high = Math.Max(high, y);
                }
            if (low > high)
                return;
            if (low == high)
            {
                double half = Math.Abs(low) > 0 ? Math.Abs(low) * 0.05 : 1;
                low -= half;
                high += half;
            }
            min = low;
            max = high;
        }

        /// <summary>Tick values between min and max at a 1, 2 or 5 times a power of ten step.</summary>
        static List<double> Ticks(double min, double max)
        {
            var ticks = new List<double>();
            double raw = (max - min) / 8;
            if (!(raw > 0) || double.IsInfinity(raw))
                return ticks;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / magnitude;
            double step = (norm < 1.5 ? 1 : norm < 3 ? 2 : norm < 7 ? 5 : 10) * magnitude;
            for (double v = Math.Ceiling(min / step) * step; v <= max + step * 1e-9; v += step)
                ticks.Add(Math.Abs(v) < step * 1e-9 ? 0 : v);
            return ticks;
        }

        static string Label(ScopeAxis axis, double value)
        {
            return value.ToString("0." + new string('#', Math.Max(0, axis.Format.Precision)), CultureInfo.CurrentCulture);
        }

        static Font FontOf(VclFont font, Font fallback)
        {
            return font != null ? font.CreateFont() : (Font)fallback.Clone();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            double xMin = XAxis.Min.Value, xMax = XAxis.Max.Value, yMin, yMax;
            YRange(out yMin, out yMax);
            List<double> xTicks = Ticks(xMin, xMax), yTicks = Ticks(yMin, yMax);

            using (Font titleFont = FontOf(Title.Font, Font))
            using (Font xFont = FontOf(XAxis.Font, Font))
            using (Font yFont = FontOf(YAxis.Font, Font))
            using (Font xLabelFont = FontOf(XAxis.AxisLabel.Font, Font))
            using (Font yLabelFont = FontOf(YAxis.AxisLabel.Font, Font))
            {
                // Room for the title above, the Y tick labels and axis label left, the X ones below.
                float top = Gap, left = Gap, bottom = Gap;
                if (!string.IsNullOrEmpty(Title.Text))
                {
                    SizeF size = g.MeasureString(Title.Text, titleFont);
                    using (var brush = new SolidBrush(Title.Font?.Color ?? ForeColor))
                        g.DrawString(Title.Text, titleFont, brush, (Width - size.Width) / 2, top);
                    top += size.Height + Gap;
                }
                else
                    top += yFont.Height / 2;
                float yLabelWidth = 0;
                foreach (var v in yTicks)
                    yLabelWidth = Math.Max(yLabelWidth, g.MeasureString(Label(YAxis, v), yFont).Width);
                if (!string.IsNullOrEmpty(YAxis.AxisLabel.Text))
                    left += yLabelFont.Height + Gap;
                left += yLabelWidth + TickLength;
                bottom += TickLength + xFont.Height;
                if (!string.IsNullOrEmpty(XAxis.AxisLabel.Text))
                    bottom += xLabelFont.Height + Gap;
                var plot = new RectangleF(left, top, Width - left - Gap - g.MeasureString("0000", xFont).Width / 2, Height - top - bottom);
                if (plot.Width < 2 || plot.Height < 2)
                    return;

                Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
                Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);

                using (var background = new SolidBrush(DataView.Background.Color))
                    g.FillRectangle(background, plot);
                using (var pen = new Pen(XAxis.Color))
                using (var brush = new SolidBrush(XAxis.Font?.Color ?? ForeColor))
                    foreach (var v in xTicks)
                    {
                        float x = px(v);
                        g.DrawLine(pen, x, plot.Bottom, x, plot.Bottom + TickLength);
                        string text = Label(XAxis, v);
                        g.DrawString(text, xFont, brush, x - g.MeasureString(text, xFont).Width / 2, plot.Bottom + TickLength);
                    }
                using (var pen = new Pen(YAxis.Color))
                using (var brush = new SolidBrush(YAxis.Font?.Color ?? ForeColor))
                    foreach (var v in yTicks)
                    {
                        float y = py(v);
                        g.DrawLine(pen, plot.Left - TickLength, y, plot.Left, y);
                        string text = Label(YAxis, v);
                        SizeF size = g.MeasureString(text, yFont);
                        g.DrawString(text, yFont, brush, plot.Left - TickLength - size.Width, y - size.Height / 2);
                    }
                if (!string.IsNullOrEmpty(XAxis.AxisLabel.Text))
                    using (var brush = new SolidBrush(XAxis.AxisLabel.Font?.Color ?? ForeColor))
                    {
                        SizeF size = g.MeasureString(XAxis.AxisLabel.Text, xLabelFont);
                        g.DrawString(XAxis.AxisLabel.Text, xLabelFont, brush, plot.Left + (plot.Width - size.Width) / 2, Height - Gap - size.Height);
                    }
                if (!string.IsNullOrEmpty(YAxis.AxisLabel.Text))
                    using (var brush = new SolidBrush(YAxis.AxisLabel.Font?.Color ?? ForeColor))
                    {
                        SizeF size = g.MeasureString(YAxis.AxisLabel.Text, yLabelFont);
                        var state = g.Save();
                        g.TranslateTransform(Gap, plot.Top + (plot.Height + size.Width) / 2);
                        g.RotateTransform(-90);
                        g.DrawString(YAxis.AxisLabel.Text, yLabelFont, brush, 0, 0);
                        g.Restore(state);
                    }

                var clip = g.Clip;
                g.SetClip(plot);
                foreach (var channel in Channels)
                {
                    double[] data = channel.Data.YData;
                    if (data.Length < 2)
                        continue;
                    var points = new PointF[data.Length];
                    for (int i = 0; i < data.Length; i++)
                        points[i] = new PointF(px(i), Math.Max(-1e6f, Math.Min(1e6f, py(data[i]))));
                    using (var pen = new Pen(channel.Color, channel.Width))
                        g.DrawLines(pen, points);
                }
                g.Clip = clip;
                using (var pen = DataView.Border.Pen.CreatePen())
                    g.DrawRectangle(pen, plot.X, plot.Y, plot.Width, plot.Height);
            }
        }
    }
}
