/*
 * Renders a line chart into a given client rectangle with GDI+. Draw first shrinks the rectangle
 * by four padding values to get the plotting area. It then draws the axis (title, labels, grid,
 * ticks, optional scroll bars) and line segments for the single Series and every entry of
 * SeriesList, raises PreDrawOverlay, and finally paints label and line overlays. While drawing,
 * each data point gets its screen position and visibility written back onto it for later use by
 * callers. One SeriesInfo instance is shared with whatever AxisInfo is assigned, so the axis's
 * scroll bars can size themselves against the current series. Mouse events and zoom/scroll
 * requests are forwarded to that axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraVio;

namespace AlraVio
{
    public class ChartBackend
    {
        #region private data members
        private Series _series;
        private AxisInfo _axis;
        private List<Series> _seriesList;
        public int PadOffsetForAxisTop { get; set; }
        public int PadOffsetForAxisBottom { get; set; }
        public int PadOffsetForAxisLeft { get; set; }
        public int PadOffsetForAxisRight { get; set; }

        //static color used for grid lines 
        private Color colorMinor = ColorString.Parse("e9e9f9"); //light blue grid lines between major gridlines
        private Color colorMajor = ColorString.Parse("beccd5"); //light blue leaning towards gray
        private Color colorTick = ColorString.Parse("606060"); //darker gray used for ticks
        private Color colorGraphText = ColorString.Parse("797979");
        private Color axisLabelColor = Color.FromArgb(70, 70, 70);

        /// <summary>
        /// This single instance is never replaced. The Series and SeriesList setters update it, and
        /// the Axis setters hand the same object to the axis, so the axis sees later series changes
        /// without being reassigned.
        /// </summary>
        private SeriesInfo seriesInfo = new SeriesInfo();
        /// <summary>
        /// This flag makes DesignModeExampleGraphInit run only once per backend.
        /// </summary>
        private bool designModeGraphInitFlag = false;
        #endregion

        #region constructor
        /// <summary>
        /// Starts with empty overlay and series lists, so Draw and the mouse handlers have lists to
        /// iterate before any data is set. Draw still needs an Axis once SeriesList has entries.
        /// </summary>
        public ChartBackend()
        {
            Overlays = new List<Overlay>();
            SeriesList = new List<Series>();
            // The top pad leaves room for the title, and the bottom and left pads leave room for
            // tick labels and axis labels. The right pad is zero because nothing is drawn to the
            // right of the plotting area.
            PadOffsetForAxisTop = 25;
            PadOffsetForAxisBottom = 57;
            PadOffsetForAxisLeft = 57;
            PadOffsetForAxisRight = 0;
        }

        /// <summary>
        /// Replaces Axis with a fixed demo layout: x 0..100, y -5..5, major/minor grid of 5/1 on x
        /// and 1/0.2 on y. Through the Axis setter, the new axis is linked to the shared
        /// seriesInfo. Later calls return immediately, even if Axis has been changed since.
        /// </summary>
        public void DesignModeExampleGraphInit()
        {
            if (designModeGraphInitFlag)
                return;
            // populate axis to set up an example graph
            Axis = new AxisInfo();
            Axis.AxisXMin = 0;
            Axis.AxisXMax = 100;
            Axis.AxisYMin = -5;
            Axis.AxisYMax = 5;
            Axis.Title = "Title";
            Axis.XAxis_Label = "X Axis Label";
            Axis.YAxis_Label = "Y Axis Label";
            Axis.DisplayLimitXMin = 0;
            Axis.DisplayLimitXMax = 1000;
            Axis.DisplayLimitYMin = -10;
            Axis.DisplayLimitYMax = 10;
            Axis.ShowXAxis = true;
            Axis.ShowYAxis = true;
            Axis.DrawAxisXTicks = true;
            Axis.MinorTickLength = 4;
            Axis.MajorTickLength = 8;
            Axis.DrawAxisYTicks = true;
            Axis.GridYMajor = 1;
            Axis.GridYMinor = 0.2;
            Axis.GridXMajor = 5;
            Axis.GridXMinor = 1;

            designModeGraphInitFlag = true;
        }
        #endregion

        #region public methods

        /// <summary>
        /// The returned rectangle is also one pixel narrower and shorter so the border drawn with
        /// Width/Height stays inside the client area. For example, a 650×250 client at (0,0) gives
        /// X=57, Y=25, Width=650-57-0-1=592, Height=250-25-57-1=167.
        /// </summary>
        public Rectangle GetGraphArea(Rectangle clientRectangle)
        {
            Rectangle graphingArea = new Rectangle(clientRectangle.X + this.PadOffsetForAxisLeft,
                                                    clientRectangle.Y + this.PadOffsetForAxisTop,
                                            clientRectangle.Width - this.PadOffsetForAxisLeft - this.PadOffsetForAxisRight - 1,
                                            clientRectangle.Height - this.PadOffsetForAxisTop - this.PadOffsetForAxisBottom - 1);
            return graphingArea;
        }
        public void Draw(System.Drawing.Graphics graphics, Rectangle clientRectangle)
        {
            // Antialiasing stays on for everything drawn afterwards, including overlays.
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle graphRect = GetGraphArea(clientRectangle);
            // The axis is drawn before the series so the data lines paint over the grid.
            if (this.Series != null)
            {
                DrawAxis(graphics, this.Axis, graphRect);
                DrawSeries(graphics, this.Series, this.Axis, graphRect);
            }

            if (this.SeriesList != null)
            {
                if (this.SeriesList.Count > 0)
                {
                    DrawAxis(graphics, this.Axis, graphRect);
                    foreach (Series series in this.SeriesList)
                    {
                        DrawSeries(graphics, series, this.Axis, graphRect);
                    }
                }
            }

            // With no data at all, the axis is still drawn as long as one is set, so an empty
            // chart shows its frame and grid.
            if (this.Series == null && (this.SeriesList == null || this.SeriesList.Count == 0) && this.Axis != null)
            {
                DrawAxis(graphics, this.Axis, graphRect);
            }

            // The handler runs after all series are drawn and their RenderedPoint values are
            // fresh, and before overlays are painted. It can therefore reposition overlays against
            // the current rendering. It receives this backend as sender and null arguments.
            if (PreDrawOverlay != null)
            {
                PreDrawOverlay(this, null);
            }

            DrawOverlays(graphics, this.Axis, graphRect, this.Overlays);
        }

        /// <summary>
        /// Paints each visible overlay on top of the chart using the tick colour. Label overlays
        /// use the axis font unless the overlay carries its own font. Line overlays are either
        /// clipped to the overlay's own ClipRectangle or drawn as given.
        /// </summary>
        private void DrawOverlays(Graphics graphics, AxisInfo axisInfo, Rectangle graphRect, List<Overlay> Overlays)
        {
            double graphWidth = graphRect.Width;
            double graphHeight = graphRect.Height;
            double graphPadAwayFromLeftEdge = graphRect.X;
            double graphPadAwayFromTopEdge = graphRect.Y;

            foreach (Overlay overlay in Overlays)
            {
                if (overlay.IsVisible == false)
                    continue;

                if (overlay.TypeOfOverlay == Overlay.eType.eLabel)
                {
                    using (SolidBrush solidBrush = new SolidBrush(colorTick))
                    {
                        // The text rectangle is positioned relative to the overlay's Location and
                        // then shifted by the parent offset before the bounds test.
                        Rectangle rect = TextLayoutHelper.BuildTextRectangle(graphics, axisInfo.AxisFont, overlay.Text, overlay.Location, overlay.TextRectPosition);
                        // don't draw text out of bounds
                        rect.Offset(overlay.GetParentOffset());
                        // Only the right edge is tested: a label whose rectangle reaches the right
                        // side of the plotting area is not drawn. Labels past the left, top or
                        // bottom edges are still drawn.
                        if (rect.Right < graphPadAwayFromLeftEdge + graphWidth)
                        {
                            Font fontTouse = axisInfo.AxisFont;
                            if (overlay.font != null)
                            {
                                fontTouse = overlay.font;
                            }
                            graphics.DrawString(overlay.Text, fontTouse , solidBrush, rect);
                        }
                        // save rect for clients use
                        overlay._renderedRectangle = rect;
                    }
                }

                if (overlay.TypeOfOverlay == Overlay.eType.eLine)
                {
                    using (Pen pen = new Pen(colorTick))
                    {
                        // Culling looks only at the start point's X. A line starting left or right
                        // of the plotting area is skipped entirely, whatever its end point; the
                        // continue still disposes the pen through the using block.
                        if (overlay.CullOutGraphBoundaries)
                        {
                            if (overlay.LineFromPoint.X > graphPadAwayFromLeftEdge + graphWidth)
                                continue; // don't draw line out of bounds
                            if (overlay.LineFromPoint.X < graphPadAwayFromLeftEdge)
                                continue;
                        }
                        if (overlay.ClipOnRectangleBountries)
                        {
                            _CCGraphHelper.PointDType pointD = new _CCGraphHelper.PointDType(overlay.LineFromPoint.X, overlay.LineFromPoint.Y);
                            _CCGraphHelper.PointDType pointD2 = new _CCGraphHelper.PointDType(overlay.LineToPoint.X, overlay.LineToPoint.Y);

                            List<_CCGraphHelper.PointDType> lineClipped = _CCGraphHelper.ClipLine(pointD, pointD2, overlay.ClipRectangle);
                            // ClipLine can return null or fewer than two points when nothing of
                            // the segment lies inside the clip rectangle, and then nothing is
                            // drawn.
                            if (lineClipped != null && lineClipped.Count >= 2)
                            {
                                // draw a line from the last drawn point to the (x, y) point     
                                graphics.DrawLine(pen, lineClipped[0].ToPointF(), lineClipped[1].ToPointF());
                                if (overlay.Shadow)
                                {
                                    using (Pen shadowPen = new Pen(Color.FromArgb(200, 200, 200)))
                                    {
                                        // The shadow is the same segment shifted one pixel up and
                                        // left in light gray, drawn after the main line.
                                        // ResetTransform clears the whole transform, not just this
                                        // offset.
                                        graphics.TranslateTransform(-1, -1);
                                        graphics.DrawLine(shadowPen, lineClipped[0].ToPointF(), lineClipped[1].ToPointF());
                                        graphics.ResetTransform();
                                    }
                                }
                            }
                        }
                        else
                        {
                            graphics.DrawLine(pen, overlay.LineFromPoint, overlay.LineToPoint);
                            if (overlay.Shadow)
                            using (Pen shadowPen = new Pen(Color.FromArgb(200, 200, 200)))
                            {
                                graphics.TranslateTransform(-1, -1);
                                graphics.DrawLine(shadowPen, overlay.LineFromPoint, overlay.LineToPoint);
                                graphics.ResetTransform();
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Maps each consecutive pair of data points from axis units to pixels and draws the
        /// segment between them, clipped to the plotting area. Along the way, it stores each
        /// point's rendered pixel position and whether it lies inside the area. An empty or
        /// one-point series draws nothing, because the loop runs Count - 1 times.
        /// </summary>
        private void DrawSeries(Graphics graphics, Series series, AxisInfo axisInfo, Rectangle graphRect)
        {
            double graphWidth = graphRect.Width;
            double graphHeight = graphRect.Height;
            double graphLeft = graphRect.X;
            double graphTop = graphRect.Y;

            double xAxisMin = axisInfo.AxisXMin;
            double xaxisMax = axisInfo.AxisXMax;
            double xSpan = xaxisMax - xAxisMin;

            double yAxisMin = axisInfo.AxisYMin;
            double yAxisMax = axisInfo.AxisYMax;
            double ySpan = yAxisMax - yAxisMin;

            // These are pixels per axis unit. With the example 592×167 area and an axis of x
            // 0..10, y -1.5..1.5, the factors are 59.2 and 167/3 ≈ 55.67.
            double widthScaleFactor = graphWidth / xSpan;
            double heightScaleFactor = graphHeight / ySpan;

            _CCGraphHelper.PointDType pMod = new _CCGraphHelper.PointDType();
            _CCGraphHelper.PointDType pMod2 = new _CCGraphHelper.PointDType();

            // we need to draw the graphs with respect to the screen-space origin which is not generally the 
            // cartesean-0's
            int screenSpaceOriginX = (int) ((0 - xAxisMin) * widthScaleFactor);
            // This is where the Cartesian (0,0) lands in the client area. Y is flipped because
            // screen Y grows downward. In the example, X = 0·59.2 + 57 = 57 and Y = int(1.5·55.67)
            // = 83, so 25 + 167 - 83 = 109.
            int screenSpaceOriginY = (int) ((0 - yAxisMin) * heightScaleFactor);
            screenSpaceOriginX = (int)(screenSpaceOriginX + graphLeft);
            screenSpaceOriginY = (int)(graphTop + graphHeight - screenSpaceOriginY);
            series.ScreenSpaceOrigin = new Point(screenSpaceOriginX, screenSpaceOriginY);


            using (Pen seriesPen = new Pen(series.seriesColor, 2))
            {
                for (int i = 0; i < series.Data.Count - 1; i++)
                {
                    // A segment whose two points both lie left of the axis minimum is marked
                    // invisible at the left edge and skipped without drawing. Segments lying
                    // wholly right of the maximum are still mapped and then removed by clipping.
                    if ((series.Data[i].x < xAxisMin && series.Data[i + 1].x < xAxisMin))
                    {
                        series.Data[i].IsRenderedVisible = false;
                        series.Data[i].RenderedNotVisibleEdge = XYPair.eRenderedNotVisibleEdge.eLeftEdge;

                        series.Data[i + 1].IsRenderedVisible = false;
                        series.Data[i + 1].RenderedNotVisibleEdge = XYPair.eRenderedNotVisibleEdge.eLeftEdge;
                        continue;
                    }


                    // we need to draw the graphs with respect to the screen-space origin

                    pMod.X = (series.Data[i].x - xAxisMin) * widthScaleFactor;
                    // This maps data Y to a pixel and flips it so larger values sit higher. For
                    // the point (1, 0.82) in the example, X = 1·59.2 + 57 = 116.2 and Y = 167 -
                    // (0.82+1.5)·55.67 + 25 ≈ 62.9.
                    pMod.Y = (series.Data[i].y - yAxisMin) * heightScaleFactor;
                    pMod.Y = graphHeight - pMod.Y;
                    pMod.X = pMod.X + graphLeft;
                    pMod.Y = pMod.Y + graphTop;

                    pMod2.X = (series.Data[i + 1].x - xAxisMin) * widthScaleFactor;
                    pMod2.Y = (series.Data[i + 1].y - yAxisMin) * heightScaleFactor;
                    pMod2.Y = graphHeight - pMod2.Y;
                    pMod2.X = pMod2.X + graphLeft;
                    pMod2.Y = pMod2.Y + graphTop;

                    // save the rendered coordinates for the graph
                    series.Data[i].RenderedPointX = (int) pMod.X;
                    // Each inner point is written twice, as the end of one pair and the start of
                    // the next. Both writes compute the same values.
                    series.Data[i].RenderedPointY = (int)pMod.Y;
                    // Rectangle.Contains excludes the Right and Bottom edges, so a point exactly
                    // on either edge counts as not visible.
                    series.Data[i].IsRenderedVisible = graphRect.Contains((int) pMod.X, (int) pMod.Y);
                    if (series.Data[i].IsRenderedVisible == false)
                        FindEdgeCulledOut(series.Data[i], graphRect);

                    series.Data[i + 1].RenderedPointX = (int) pMod2.X;
                    series.Data[i + 1].RenderedPointY = (int) pMod2.Y;
                    series.Data[i + 1].IsRenderedVisible = graphRect.Contains((int)pMod2.X, (int)pMod2.Y);
                    if (series.Data[i + 1].IsRenderedVisible == false)
                        FindEdgeCulledOut(series.Data[i + 1], graphRect);

                    // Clipping against the plotting area keeps lines from spilling into the
                    // padding where the labels are drawn.
                    List<_CCGraphHelper.PointDType> lineClipped = _CCGraphHelper.ClipLine(pMod, pMod2, graphRect);
                    if (lineClipped != null)
                    {
                        // The dash style is set on every segment from the series' pattern. A
                        // pattern not listed here leaves whatever style the pen already had.
                        switch (series.linePattern)
                        {
                            case _CCGraphHelper.LinePattern.Dash:
                                seriesPen.DashStyle = DashStyle.Dash;
                                break;
                            case _CCGraphHelper.LinePattern.Dot:
                                seriesPen.DashStyle = DashStyle.Dot;
                                break;
                            case _CCGraphHelper.LinePattern.DashDot:
                                seriesPen.DashStyle = DashStyle.DashDot;
                                break;
                            case _CCGraphHelper.LinePattern.DashDotDot:
                                seriesPen.DashStyle = DashStyle.DashDotDot;
                                break;
                            case _CCGraphHelper.LinePattern.Solid:
                                seriesPen.DashStyle = DashStyle.Solid;
                                break;
                        }
                        // draw a line from the last drawn point to the (x, y) point     
                        graphics.DrawLine(seriesPen, lineClipped[0].ToPointF(), lineClipped[1].ToPointF());
                    }
                }
            }
        }

        /// <summary>
        /// this helper function determines which edge cut off a drawn graph
        /// </summary>
        /// <param name="xYPair"></param>
        /// <param name="graphRect"></param>
        void FindEdgeCulledOut(XYPair xYPair, Rectangle graphRect)
        {
            // Only the left and right edges are recorded. A point that is off-screen only above or
            // below keeps whatever edge value it already had.
            if (xYPair.RenderedPointX < graphRect.Left)
                xYPair.RenderedNotVisibleEdge = XYPair.eRenderedNotVisibleEdge.eLeftEdge;
            if (xYPair.RenderedPointX > graphRect.Right)
                xYPair.RenderedNotVisibleEdge = XYPair.eRenderedNotVisibleEdge.eRightEdge;
        }

        /// <summary>
        /// This overload ignores the series and draws the backend's own Axis.
        /// </summary>
        private void DrawAxis(Graphics graphics, Series series, Rectangle graphRect)
        {
            DrawAxis(graphics, this.Axis, graphRect);
        }
        /// <summary>
        /// Paints the chart frame: the title above the plotting area, the x label below it, and the
        /// y label rotated on the left. It then draws the grid lines and tick marks every minor
        /// step, with labels at major steps, and optional narrow scroll bars. The major grid lines
        /// and the border go last so they sit on top.
        /// </summary>
        private void DrawAxis(Graphics graphics, AxisInfo axisInfo, Rectangle graphRect)
        {
            double graphWidth = graphRect.Width;
            double graphHeight = graphRect.Height;
            int graphLeft = graphRect.X;
            int graphTop = graphRect.Y;

            // avoid div-by-zero errors

            double xAxisMin = axisInfo.AxisXMin;
            double xaxisMax = axisInfo.AxisXMax;
            double xSpan = xaxisMax - xAxisMin;
            // A zero span is replaced by 1 so the scale factors below stay finite. Only this
            // method does that.
            if (xSpan == 0)
                xSpan = 1;

            double yAxisMin = axisInfo.AxisYMin;
            double yAxisMax = axisInfo.AxisYMax;
            double ySpan = yAxisMax - yAxisMin;
            if (ySpan == 0)
                ySpan = 1;

            double widthScaleFactor = graphWidth / xSpan;
            double heightScaleFactor = graphHeight / ySpan;

            // These two rectangles are computed but not read again in this method.
            Rectangle tmpRect = new Rectangle(graphRect.X, graphRect.Y + graphRect.Height, graphRect.Width, 7);
            Rectangle vRect = new Rectangle(graphRect.X - 7, graphRect.Y, 7, graphRect.Height); // left edge, x=0


            using (SolidBrush brush = new SolidBrush(colorTick))
            {
                #region Draw the Chart-Title

                float fHeightFromTop = 5;
                SizeF cchSize = graphics.MeasureString(axisInfo.Title, axisInfo.AxisFont);
                // The title box spans the plotting width and sits 5 pixels above the top of the
                // area.
                RectangleF rectTitle = new RectangleF(graphLeft, graphTop - cchSize.Height - fHeightFromTop, (float)graphWidth, cchSize.Height);
                graphics.DrawString(axisInfo.Title, axisInfo.AxisFont, brush, rectTitle);

                #endregion
            }

            StringFormat sfXaxis = new StringFormat();
            sfXaxis.Alignment = StringAlignment.Center;
            sfXaxis.LineAlignment = StringAlignment.Center;
            if (axisInfo.ShowXAxis)
            {
                #region Draw the X-Axis
                    // <axis> label - 
                    // draw after Y Axis 
                    // but before ticks are done since we can have a scrollbar in the mid

                    float offSetFromXAxisTick = 30;    
                    SizeF szlblXaxis = graphics.MeasureString(axisInfo.XAxis_Label, axisInfo.AxisFont);

                    float nLeft = graphLeft;
                    // The x label is centred 30 pixels below the end of a major tick, under the
                    // tick labels.
                    float nTop = graphTop + (float)graphHeight + axisInfo.MajorTickLength + offSetFromXAxisTick;
                    float nRight = nLeft + (float)graphWidth;
                    float nBottom = nTop + szlblXaxis.Height;

                    RectangleF rectLabelSpace = RectangleF.FromLTRB(nLeft, nTop, nRight, nBottom);
                    using (SolidBrush brush = new SolidBrush(colorTick))
                    {
                        graphics.DrawString(axisInfo.XAxis_Label, axisInfo.AxisFont, brush, rectLabelSpace, sfXaxis);
                    }
                #endregion
            }

            if (axisInfo.ShowYAxis)
            {
                #region Draw the Y-Axis
                // draw y-axis label 
                float offsetFromYAxisTicks = 20; // presentation offset 
                SizeF ylblXSize = graphics.MeasureString(axisInfo.YAxis_Label, axisInfo.AxisFont);
                float lL = -ylblXSize.Width / 2;
                float lT = -ylblXSize.Height / 2;
                float lR = ylblXSize.Width / 2;
                float lB = ylblXSize.Height / 2;
                RectangleF rectYspace = RectangleF.FromLTRB(lL, lT, lR, lB);

                sfXaxis.FormatFlags = StringFormatFlags.NoClip;
                using (SolidBrush brush = new SolidBrush(colorTick))
                {
                    // Rotating by 270° and then translating makes the translate act in rotated
                    // space. Local (tx, ty) lands on screen at (ty, -tx), which is (graphLeft -
                    // MajorTickLength - labelHeight - 20, graphTop + graphHeight/2). The label is
                    // centred there and reads bottom to top. The rectangle is built around the
                    // origin, so the text is centred on that point.
                    graphics.RotateTransform(270);
                    float tx = -graphTop - (float)graphHeight / 2;
                    float ty = graphLeft - axisInfo.MajorTickLength - ylblXSize.Height - offsetFromYAxisTicks;
                    graphics.TranslateTransform(tx, ty);
                    graphics.DrawString(axisInfo.YAxis_Label, axisInfo.AxisFont, brush, rectYspace, sfXaxis);
                    graphics.ResetTransform();
                }
                #endregion
            }
            // The StringFormat is shared by both axis labels, so it is disposed only after the y
            // label, which also turns on NoClip.
            sfXaxis.Dispose();

            List<queueElementMajorLine> queueMajorLines = new List<queueElementMajorLine>();

            // The grid range is widened outward to whole multiples of the minor step. For example,
            // AxisXMin 0.3 and AxisXMax 9.5 with GridXMinor 1 give 0 to 10. Positions outside the
            // plotting area are filtered inside the loop.
            double GridStartX = (xAxisMin / axisInfo.GridXMinor);
            GridStartX = Math.Floor(GridStartX);
            GridStartX = axisInfo.GridXMinor * GridStartX;
            double GridEndX = (xaxisMax / axisInfo.GridXMinor);
            GridEndX = Math.Ceiling(GridEndX);
            GridEndX = axisInfo.GridXMinor * GridEndX;

            bool isMajorIndexX = false;
            // down the x-axis 
            if (axisInfo.DrawAxisXTicks || axisInfo.DrawGrid)
            {
                #region Draw X ticks

                RectangleF scrollBarRect = RectangleF.Empty;
                double axisXSpan = axisInfo.AxisXSpan;
                double xSpan1 = 20; // 20 seconds is a reasonable region size for the <x> time axis - default
                xSpan1 = seriesInfo.XSpan;

                // This ratio compares the axis span with the series span held in the shared
                // seriesInfo. At 1 or more, the whole series fits and the scroll bar is hidden.
                // Below 1, the bar is shown and sized by that fraction.
                float scrollRatio = (float)(axisXSpan / xSpan1);
                if (scrollRatio >= 1)
                {
                    axisInfo.narrowHScrollBar.Visible = false;
                }
                else
                    axisInfo.narrowHScrollBar.Visible = true;

                if (axisInfo.narrowHScrollBar.Visible)
                {
                    // When the scroll bar is shown, the tick row moves down by the bar's width.
                    // The bar itself occupies the strip directly under the plotting area.
                    scrollBarRect = new RectangleF(graphLeft, (float)(graphTop + graphHeight + axisInfo.narrowHScrollBar.ScrollBarWidth), (float)graphWidth, axisInfo.MajorTickLength);
                    axisInfo.narrowHScrollBar.ScrollBarSizeRatio = scrollRatio;
                    Rectangle newRect = new Rectangle((int)scrollBarRect.X, (int) scrollBarRect.Y - axisInfo.narrowHScrollBar.ScrollBarWidth, (int) scrollBarRect.Width, axisInfo.narrowHScrollBar.ScrollBarWidth);
                    axisInfo.narrowHScrollBar.ControlRectangle = newRect;
                    axisInfo.narrowHScrollBar.Draw(graphics);
                }
                else
                    scrollBarRect = new RectangleF(graphLeft, (float)(graphTop + graphHeight), (float)graphWidth, axisInfo.MajorTickLength);

                float xMinorTickOffsetX = (float)axisInfo.GridXMinor;
                float xMinorTickOffsetY = 1;
                double majorIndexLoopX = axisInfo.GridXMajor;
                double xCurrPos = GridStartX;
                while (xCurrPos <= GridEndX)
                {
                    // we need to draw the ticks with respect to the screen-space origin
                    float xPosition = (float)(((xCurrPos - xAxisMin) * widthScaleFactor) + graphLeft);
                    float yPositionTop = graphTop;
                    float yPositionBottom = graphTop + (float)(graphHeight);
                    Color color = colorMinor;
                    // Rounding to 8 decimals removes the drift from repeatedly adding the minor
                    // step, for example 0.30000000000000004 becomes 0.3. The modulo test against
                    // the major step then gives exact multiples such as 5 % 5 == 0.
                    double anIndex = Math.Round(xCurrPos, 8);
                    if (anIndex % majorIndexLoopX == 0)
                        isMajorIndexX = true;
                    else
                        isMajorIndexX = false;
                    if (isMajorIndexX)
                        color = colorMajor;

                    // A line at or left of the left edge is not drawn, since the border rectangle
                    // covers that position.
                    if (xPosition <= graphLeft)
                    {

                    }
                    else
                    {
                        // X positions only grow, so the first one at or past the right edge ends
                        // the loop.
                        if (xPosition >= graphLeft + graphWidth)
                            break;

                        if (!isMajorIndexX)
                        {
                            using (Pen pen = new Pen(color, 2))
                            {
                                graphics.DrawLine(pen, xPosition, yPositionTop, xPosition, yPositionBottom);
                            }
                        }
                        else
                        {
                            // make vertical lines drawn later, so they appear on top of the 
                            // specks of time and not obscured by those specks that are drawn after
                            queueMajorLines.Add(new queueElementMajorLine(xPosition, yPositionTop, 
                                xPosition, yPositionBottom));
                        }

                        if (axisInfo.DrawAxisXTicks)
                        {
                            // draw a tick-mark going down 
                            float offsetFromAxis = axisInfo.MinorTickLength;
                            if (isMajorIndexX)
                                offsetFromAxis = axisInfo.MajorTickLength;
                            float yPosition1 = scrollBarRect.Y;
                            float yPosition2 = yPosition1 + offsetFromAxis;
                            using (Pen pen = new Pen(colorTick, 1))
                            {
                                graphics.DrawLine(pen, xPosition, yPosition1, xPosition, yPosition2);
                            }
                        }

                        if (isMajorIndexX)
                        {
                            // draw the tick label below the tick
                            if (Axis.DrawXTickLabels)
                            {
                                // A label is shown unless negative suppression is on and the value
                                // is below zero.
                                if (!Axis.SuppressShowingXNegativeValues || (Axis.SuppressShowingXNegativeValues && anIndex >= 0))
                                {
                                    using (SolidBrush brush = new SolidBrush(colorTick))
                                    {
                                        float offsetFromTick = axisInfo.MajorTickLength + 5;
                                        // The label is formatted with the current culture and
                                        // centred horizontally on its tick, MajorTickLength + 5
                                        // pixels below the top of the tick row.
                                        string Max = string.Format("{0}", anIndex);
                                        SizeF sz = graphics.MeasureString(Max, axisInfo.AxisFont);
                                        float l = xPosition - (sz.Width / 2);
                                        float r = xPosition + (sz.Width / 2);
                                        float t = scrollBarRect.Top + offsetFromTick;
                                        float b = t + sz.Height;
                                        RectangleF rect = RectangleF.FromLTRB(l, t, r, b);

                                        graphics.DrawString(Max, axisInfo.AxisFont, brush, rect);
                                    }
                                }
                            }
                        }
                    }

                    xCurrPos += xMinorTickOffsetX;
                }

                #endregion
            }

            double GridStartY = (yAxisMin / axisInfo.GridYMinor);
            GridStartY = Math.Floor(GridStartY);
            GridStartY = (axisInfo.GridYMinor * GridStartY);
            double GridEndY = (yAxisMax / axisInfo.GridYMinor);
            GridEndY = Math.Ceiling(GridEndY);
            GridEndY = (axisInfo.GridYMinor * GridEndY);

            bool isMajorIndexY = false;
            // down the y-axis 
            if (axisInfo.DrawAxisYTicks || axisInfo.DrawGrid)
            {
                #region Draw Y ticks
                
                RectangleF vScrollBarRect = RectangleF.Empty;
                double yAxisSpan = axisInfo.AxisYSpan;
                double ySpan1 = 20; // 20 seconds is a reasonable region size for the <x> time axis - default
                ySpan1 = seriesInfo.YSpan;

                // This works the same way as the horizontal case, using the Y spans from the axis
                // and the shared seriesInfo.
                float yScrollRatio = (float)(yAxisSpan / ySpan1);
                if (yScrollRatio >= 1)
                {
                    axisInfo.narrowVScrollBar.Visible = false;
                }
                else
                    axisInfo.narrowVScrollBar.Visible = true;

                if (axisInfo.narrowVScrollBar.Visible)
                {
                    // When the vertical bar is shown, the tick column shifts left by
                    // ScrollBarWidth - 1. The bar's own rectangle starts ScrollBarWidth to the
                    // right of the column's left edge.
                    vScrollBarRect = new RectangleF(graphLeft - axisInfo.MajorTickLength - axisInfo.narrowVScrollBar.ScrollBarWidth + 1, graphTop, axisInfo.MajorTickLength, (float)graphHeight);
                    axisInfo.narrowVScrollBar.ScrollBarSizeRatio = yScrollRatio;
                    Rectangle newRect = new Rectangle((int)vScrollBarRect.X + axisInfo.narrowVScrollBar.ScrollBarWidth, (int)vScrollBarRect.Y, axisInfo.narrowVScrollBar.ScrollBarWidth, (int)vScrollBarRect.Height);
                    axisInfo.narrowVScrollBar.ClientRectangleF = newRect;
                    axisInfo.narrowVScrollBar.Draw(graphics);
                }
                else
                    vScrollBarRect = new RectangleF(graphLeft - axisInfo.MajorTickLength, graphTop, axisInfo.MajorTickLength, (float)graphHeight);
 
                
                for (double yCurrPos = GridStartY; yCurrPos <= GridEndY; yCurrPos = yCurrPos + (double)axisInfo.GridYMinor)
                {
                    // we need to draw the ticks with respect to the screen-space origin

                    float yPosition = (float)(((yCurrPos - yAxisMin) * heightScaleFactor));
                    // Y increases upward, so rising yCurrPos moves the pixel toward graphTop. The
                    // first iterations are therefore the ones near the bottom.
                    yPosition = (float)graphHeight - yPosition + graphTop;
                    float xPosition = graphLeft;
                    float xPosition2 = (float)(graphLeft + graphWidth);
                    Color color = colorMinor;
                    double anIndex = Math.Round(yCurrPos, 8);
                    if (anIndex % axisInfo.GridYMajor == 0)
                        isMajorIndexY = true;
                    else
                        isMajorIndexY = false;
                    if (isMajorIndexY)
                        color = colorMajor;

                    if (yPosition <= graphTop)
                    {

                    }
                    else
                    {
                        // Positions at or below the bottom edge come first in this loop, so they
                        // are skipped with continue rather than ending the loop. Positions at or
                        // above the top fall into the empty branch.
                        if (yPosition >= graphTop + graphHeight)
                            continue;

                        if (isMajorIndexY == false)
                        {
                            using (Pen pen = new Pen(color, 2))
                            {
                                graphics.DrawLine(pen, xPosition, yPosition, xPosition2, yPosition);
                            }
                        }
                        else
                        {
                            // make horizontal lines drawn later, so they appear on top of the 
                            // specks of time and not obscured by those specks that are drawn after
                            queueMajorLines.Add(new queueElementMajorLine(xPosition, yPosition,
                                xPosition2, yPosition));

                        }

                        // draw a tick-mark going left 
                        float offsetFromAxis = axisInfo.MinorTickLength;
                        if (isMajorIndexY)
                            offsetFromAxis = axisInfo.MajorTickLength;
                        // The tick ends at the right side of the tick column, which is graphLeft
                        // when no scroll bar is shown, and extends left by the minor or major
                        // length. Unlike the x loop, this tick is drawn whenever this block runs.
                        xPosition = (float)(vScrollBarRect.X + vScrollBarRect.Width - offsetFromAxis);
                        xPosition2 = xPosition + offsetFromAxis;
                        using (Pen pen = new Pen(colorTick, 1))
                        {
                            graphics.DrawLine(pen, xPosition, yPosition, xPosition2, yPosition);
                        }

                        if (Axis.DrawYTickLabels)
                        {

                            if (isMajorIndexY)
                            {
                                if (!Axis.SuppressShowingYNegativeValues || (Axis.SuppressShowingYNegativeValues && anIndex >= 0))
                                {
                                    // draw the tick label left of the tick
                                    using (SolidBrush brush = new SolidBrush(colorTick))
                                    {
                                        float offsetFromTick = axisInfo.MajorTickLength + 5;
                                        string Max = string.Format("{0}", anIndex);
                                        SizeF sz = graphics.MeasureString(Max, axisInfo.AxisFont);
                                        // With no scroll bar, vScrollBarRect.Right equals
                                        // graphLeft. The label box is then exactly the text width,
                                        // right-aligned MajorTickLength + 5 pixels left of the
                                        // area and vertically centred on the tick.
                                        float l = vScrollBarRect.Right - sz.Width - offsetFromTick;
                                        float r = graphLeft - offsetFromTick;
                                        float nyPosition = (float)yPosition;
                                        float t = nyPosition - sz.Height / 2;
                                        float b = nyPosition + sz.Height / 2;
                                        RectangleF rect = RectangleF.FromLTRB(l, t, r, b);

                                        graphics.DrawString(Max, axisInfo.AxisFont, brush, rect);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }

            using (Pen pen = new Pen(colorMajor, 2))
            {
                // lastly, draw the major lines so they don't get covered up
                foreach (queueElementMajorLine queueMajorLine in queueMajorLines)
                {
                    graphics.DrawLine(pen, queueMajorLine.x1, queueMajorLine.y1, queueMajorLine.x2, queueMajorLine.y2);
                }
            }

            using (Pen pen = new Pen(colorTick, 1))
            {
                // lastly, draw a rectangle around the border
                graphics.DrawRectangle(pen, (float)graphLeft, (float)graphTop, (float)graphWidth, (float)graphHeight);
            }

        }
        #endregion
        
        #region Accessors

        /// <summary>
        /// The event is passed to both scroll bars, which decide for themselves whether it concerns
        /// them. The early return happens only when both Series and SeriesList are null. The
        /// constructor sets SeriesList to an empty list, so this needs SeriesList to have been set
        /// to null.
        /// </summary>
        internal void OnMouseUp(MouseEventArgs mevent)
        {
            if (this.Series == null && this.SeriesList == null)
                return;
            Axis.narrowVScrollBar.OnMouseUp(mevent);
            Axis.narrowHScrollBar.OnMouseUp(mevent);
        }

        internal void OnMouseDown(MouseEventArgs mevent)
        {
            if (this.Series == null && this.SeriesList == null)
                return;
            Axis.narrowVScrollBar.OnMouseDown(mevent);
            Axis.narrowHScrollBar.OnMouseDown(mevent);
        }

        /// <summary>
        /// Returns true when either scroll bar reports the move as a hit. With no axis or no series
        /// at all it returns false.
        /// </summary>
        internal bool OnMouseMove(MouseEventArgs mevent)
        {
            bool verticalScrollBarHit = false;
            bool horizontalScrollBarHit = false;

            if (this.Series != null || SeriesList != null)
            {
                if (Axis != null)
                {
                    verticalScrollBarHit = Axis.narrowVScrollBar.OnMouseMove(mevent);
                    horizontalScrollBarHit = Axis.narrowHScrollBar.OnMouseMove(mevent);
                }
            }
            return verticalScrollBarHit || horizontalScrollBarHit;
        }

        internal void ZoomOut()
        {
            Axis.ZoomOut();
        }

        internal void ZoomIn()
        {
            Axis.ZoomIn();
        }

        internal void ScrollToEnd(Series series)
        {
            Axis.ScrollToEnd(series);
        }

        /// <summary>
        /// Clears the data of the single Series only; entries of SeriesList are not touched.
        /// </summary>
        internal void ClearSeries()
        {
            this.Series.ClearData();
        }

        public Series Series
        {
            get { return _series; }
            // The same series is recorded in the shared seriesInfo, and the link to the current
            // axis is refreshed.
            set { _series = value;
                this.seriesInfo.Series = value;
                if (Axis != null)
                    this.Axis.seriesInfo = this.seriesInfo;
            }
        }

        public AxisInfo Axis
        {
            get { return _axis; }
            // Whichever axis is assigned receives the shared seriesInfo, so Axis and Series can be
            // set in either order.
            set {
                _axis = value;
                if (Axis != null)
                    this.Axis.seriesInfo = this.seriesInfo;
            }
        }

        public List<Overlay> Overlays { get; set; }


        /// <summary>
        /// This handler is called once per Draw, between the series and the overlays.
        /// </summary>
        public ChartControl.PreDrawOverlayEventHandler PreDrawOverlay { get; set; }

        public List<Series> SeriesList
        {
            get { return _seriesList; }
            // Only seriesInfo is updated here. An assigned axis already holds that same object, so
            // it sees the new list.
            set { _seriesList = value;
                this.seriesInfo.SeriesList = value;
            }
        }

        #endregion
    }

}
