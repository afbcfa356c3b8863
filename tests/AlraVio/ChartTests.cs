/*
 * Drives a ChartControl through key presses, a scroll-bar drag and renders, then checks its axis
 * spans, the visibility marks on series points, its scroll bars' size ratios and where overlays
 * land. Each test builds its chart with Chart, whose 101-point sine over x 0..100 is far wider
 * than the 0..10 view. Bar rectangles, thumb offsets and point visibility are read only after a
 * Ui.Render call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraVio;
using Xunit;

namespace Tests.AlraVioLib
{
    public class ChartTests
    {
        // A chart showing x 0..10 of a sine over x 0..100, y -0.5..0.5 of -1..1: both scroll bars show.
        static ChartControl Chart(out Series series)
        {
            var chart = new ChartControl { Size = new Size(400, 300) };
            chart.Axis = new AxisInfo
            {
                AxisXMin = 0, AxisXMax = 10, AxisYMin = -0.5, AxisYMax = 0.5, Title = "", XAxis_Label = "", YAxis_Label = "",
                GridXMinor = 1, GridXMajor = 5, GridYMinor = 0.25, GridYMajor = 0.5,
                DrawAxisXTicks = true, DrawAxisYTicks = true, MajorTickLength = 8, MinorTickLength = 4,
            };
            series = new Series("sine", Color.Red, 1000);
            for (int x = 0; x <= 100; x++)
                series.Add(x, Math.Sin(x / 5.0));
            chart.SetSeries(series);
            return chart;
        }

        [Fact]
        public void ChartZoomsOnKeysAndScrollsWithItsBar()
        {
            var chart = Chart(out _);
            Ui.Render(chart);

            Ui.Call(chart, "OnKeyPress", new KeyPressEventArgs('+'));
            // '+' shrinks the x span by a third, so 10 becomes 10 × 2/3 ≈ 6.667.
            Assert.Equal(10 * 2 / 3.0, chart.Axis.AxisXSpan, 6);
            Assert.Equal(2 / 3.0, chart.Axis.AxisYSpan, 6);       // y zooms in about its middle too
            // '-' widens the current span by 4/3, so 6.667 becomes ≈ 8.889 rather than going back
            // to 10.
            Ui.Call(chart, "OnKeyPress", new KeyPressEventArgs('-'));
            Assert.Equal(10 * 2 / 3.0 * 4 / 3.0, chart.Axis.AxisXSpan, 6);

            // Rendered again after the zoom, before the grip position is read from the bar.
            Ui.Render(chart);
            var bar = chart.Axis.narrowHScrollBar;
            // The press lands 5 pixels into the thumb and 3 pixels below the bar's top, so it
            // takes the handle and not the track.
            var grip = new Point(bar.ControlRectangle.X + bar.scrollTranslation.ScrollBarHandleOffset + 5, bar.ControlRectangle.Y + 3);
            Ui.Call(chart, "OnMouseDown", Ui.Mouse(grip.X, grip.Y));
            // Dragging by half the bar's width moves the view about half way through the 0..100
            // data, and the wide 30..70 range allows for the thumb's own length.
            Ui.Call(chart, "OnMouseMove", Ui.Mouse(grip.X + bar.ControlRectangle.Width / 2, grip.Y));
            Ui.Call(chart, "OnMouseUp", Ui.Mouse(grip.X + bar.ControlRectangle.Width / 2, grip.Y));
            Assert.InRange(chart.Axis.AxisXMin, 30, 70);         // half way through the series
            // Scrolling moves the view without changing the zoomed span.
            Assert.Equal(10 * 2 / 3.0 * 4 / 3.0, chart.Axis.AxisXSpan, 6);
        }

        [Fact]
        public void ChartMarksPointsPastItsRightEdgeAndSizesTheVerticalBar()
        {
            var chart = Chart(out var series);
            Ui.Render(chart);
            // Point 50 lies at x 50, past AxisXMax 10, so it is marked not visible and past the
            // right edge.
            Assert.False(series.Data[50].IsRenderedVisible);
            Assert.Equal(XYPair.eRenderedNotVisibleEdge.eRightEdge, series.Data[50].RenderedNotVisibleEdge);
            // Each ratio is the shown span over the data span: y shows 1 of the sine's 2 (-1..1),
            // and x shows 10 of 100.
            Assert.Equal(0.5f, chart.Axis.narrowVScrollBar.ScrollBarSizeRatio, 3);
            Assert.Equal(0.1f, chart.Axis.narrowHScrollBar.ScrollBarSizeRatio, 3);

            // Without a series the axis is still drawn: its frame's left edge is at x 57.
            chart.SetSeries(null);
            var empty = Ui.Render(chart);
            Assert.NotEqual(empty.GetPixel(5, 150), empty.GetPixel(57, 150));
        }

        [Fact]
        public void ChartOverlaysFollowTheirParentAndDrawShadowsOnlyWhenAsked()
        {
            var chart = Chart(out _);
            // The child takes its X and Y from this parent at (100, 50).
            var parent = new Overlay { IsVisible = true, Text = "parent", Location = new Point(100, 50) };
            var child = new Overlay
            {
                IsVisible = true, Text = "child", Location = new Point(10, 20), ParentOffset = parent,
                ParentOffsetType = Overlay.eParentOffsetType.eOffsetX | Overlay.eParentOffsetType.eOffsetY,
            };
            var alone = new Overlay { IsVisible = true, Text = "child", Location = new Point(110, 70) };
            var line = new Overlay { IsVisible = true, TypeOfOverlay = Overlay.eType.eLine, LineFromPoint = new Point(100, 12), LineToPoint = new Point(300, 12) };
            chart.Overlays.AddRange(new[] { parent, child, alone, line });

            var plain = Ui.Render(chart);
            // With both offsets the child's (10, 20) lands at (100, 50) + (10, 20) = (110, 70),
            // where the independent overlay with the same text sits, so their rendered rectangles
            // match.
            Assert.Equal(alone._renderedRectangle, child._renderedRectangle);

            line.Shadow = true;
            var shadowed = Ui.Render(chart);
            // Any changed pixel in the band x 100..299, y 8..15 around the line at y 12 counts as
            // the shadow being drawn.
            bool differs = false;
            for (int x = 100; x < 300; x++)
                for (int y = 8; y < 16; y++)
                    differs |= plain.GetPixel(x, y) != shadowed.GetPixel(x, y);
            Assert.True(differs);
        }
    }
}
