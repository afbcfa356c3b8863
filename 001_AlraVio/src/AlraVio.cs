using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Timers;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Concurrent;





namespace AlraVio
{
    /// <summary>
    /// a needed class used by the graph helper.  
    /// </summary>
    public class SeriesInfo
    {
        List<Series> _seriesList;
        Series _series;

        public List<Series> SeriesList
        {
            get { return _seriesList; }
            set { _seriesList = value; }
        }

        /// <summary>
        /// max span in the X direction of all series combined
        /// </summary>
        public double XSpan
        {
            get { return GetMaxX() - GetMinX(); }
        }
        /// <summary>
        /// max span in the Y direction of all series combined
        /// </summary>
        public double YSpan
        {
            get { return GetMaxY() - GetMinY(); }
        }

        public Series Series
        {
            get { return _series; }
            set { _series = value; }
        }
        /// <summary>
        /// returns the minimum X value of all of the series combined on the graph
        /// </summary>
        public double MinX()
        {
            return GetMinX();
        }
        /// <summary>
        /// returns the maximum X value of all of the series combined on the graph
        /// </summary>
        public double MaxX()
        {
            return GetMaxX();
        }
        /// <summary>
        /// returns the minimum Y value of all of the series combined on the graph
        /// </summary>
        public double MinY()
        {
            return GetMinY();
        }
        /// <summary>
        /// returns the maximum Y value of all of the series combined on the graph
        /// </summary>
        public double MaxY()
        {
            return GetMaxY();
        }

        /// <summary>
        /// return minimum X value of all series combined that appear on the graph
        /// </summary>
        /// <returns>the minimum X value found in the set of series</returns>
        private double GetMinX()
        {
            double min = 0;
            if (this.Series != null)
                return this.Series.MinX();
            if (SeriesList != null && SeriesList.Count > 0)
            {
                min = SeriesList[0].MinX();  //set to first item in list
                foreach (Series ser in SeriesList)
                {
                    if (ser.MinX() < min) min = ser.MinX();
                }
            }

            return min;
        }

        /// <summary>
        /// return maximum X value of all series combined that appear on the graph
        /// </summary>
        /// <returns>the maximum X value found in the set of series</returns>
        private double GetMaxX()
        {
            double max = 20;
            if (this.Series != null)
                return this.Series.MaxX();
            if (SeriesList != null && SeriesList.Count > 0)
            {
                max = SeriesList[0].MaxX();  //set to first item in list
                foreach (Series ser in SeriesList)
                {
                    if (ser.MaxX() > max) max = ser.MaxX();
                }
            }
            return max;
        }
        /// <summary>
        /// return minimum Y value of all series combined that appear on the graph
        /// </summary>
        /// <returns>the minimum Y value found in the set of series</returns>
        private double GetMinY()
        {
            double min = 0;
            if (this.Series != null)
                return this.Series.MinY();
            if (SeriesList != null && SeriesList.Count > 0)
            {
                min = SeriesList[0].MinY();  //set to first item in list
                foreach (Series ser in SeriesList)
                {
                    if (ser.MinY() < min) min = ser.MinY();
                }
            }
            return min;
        }
        /// <summary>
        /// return maximum Y value of all series combined that appear on the graph
        /// </summary>
        /// <returns>the maximum Y value found in the set of series</returns>
        private double GetMaxY()
        {
            double max = 1;
            if (this.Series != null)
                return this.Series.MaxY();
            if (SeriesList != null && SeriesList.Count > 0)
            {
                max = SeriesList[0].MaxY();  //set to first item in list
                foreach (Series ser in SeriesList)
                {
                    if (ser.MaxY() > max) max = ser.MaxY();
                }
            }
            return max;
        }

    }


    public class XYPair
    {
        public double x, y;

        int _renderdPointX, _renderedPointY;
        bool _isRenderedVisible;
        
        public enum eRenderedNotVisibleEdge { eLeftEdge, eRightEdge, eTopEdge, eBottomEdge}
        eRenderedNotVisibleEdge _renderedNotVisibleEdge;

        public int RenderedPointX
        {
            get { return _renderdPointX; }
            set { _renderdPointX = value; }
        }

        public int RenderedPointY
        {
            get { return _renderedPointY; }
            set { _renderedPointY = value; }
        }

        public bool IsRenderedVisible
        {
            get { return _isRenderedVisible; }
            set { _isRenderedVisible = value; }
        }

        public eRenderedNotVisibleEdge RenderedNotVisibleEdge
        {
            get { return _renderedNotVisibleEdge; }
            set { _renderedNotVisibleEdge = value; }
        }

        public XYPair(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public Point RenderedPoint
        {
            get { return new Point(RenderedPointX, RenderedPointY); }
        }
    }

    /// <summary>
    /// a series holds a list of x,y pairs that can be rendered as a plot on a Graph
    /// </summary>
    public class Series
    {
        public int pointBufferSize;
        List<XYPair> dataPairList = new List<XYPair>();
        double minX;
        double maxX;
        double minY;
        double maxY;
        
        /// <summary>
        /// the text displayed for this series, e.g the legend text
        /// </summary>
        public string Name;
        /// <summary>
        /// color of lines drawn
        /// </summary>
        public Color seriesColor = Color.White;

        Point _screenSpaceOrigin;

        /// <summary>
        /// draws a marker at each point on the line also
        /// </summary>
        public bool showMarkers = true;

        /// <summary>
        /// gets/sets the origin point
        /// </summary>
        public Point ScreenSpaceOrigin
        {
            get { return _screenSpaceOrigin; }
            set { _screenSpaceOrigin = value; }
        }
        
        /// <summary>
        /// gets the list of x,y data 
        /// </summary>
        public List<XYPair> Data
        {
            get
            {
                return dataPairList;
            }
        }

        bool visible = true;
        public bool Visible
        {
            get { return visible; }
            set { if (visible != value)visible = value; }
        }

        public _CCGraphHelper.LinePattern linePattern = _CCGraphHelper.LinePattern.Solid;

        public Series(string name, Color color, int bufferSize)
        {
            Name = name;
            seriesColor = color;
            pointBufferSize = bufferSize;
            minX = double.MaxValue;
            maxX = double.MinValue;
            minY = double.MaxValue;
            maxY = double.MinValue;
            DrawSymbolAtPoints = false;
        }

        /// <summary>
        /// Clear out the data.
        /// </summary>
        public void ClearData()
        {
            dataPairList.Clear();
            minX = double.MaxValue;
            maxX = double.MinValue;
            minY = double.MaxValue;
            maxY = double.MinValue;
        }
        /// <summary>
        /// add an x,y pair to data set
        /// </summary>
        public void Add(double time, double value)
        {
            dataPairList.Add(new XYPair(time, value));

            if (time < minX) minX = time;
            if (time > maxX) maxX = time;
            if (value < minY) minY = value;
            if (value > maxY) maxY = value;

            if (dataPairList.Count > pointBufferSize)
            {
                int numberToRemove = dataPairList.Count - pointBufferSize;
                dataPairList = dataPairList.GetRange(numberToRemove, pointBufferSize);
                minX = double.MaxValue;
                maxX = double.MinValue;
                minY = double.MaxValue;
                maxY = double.MinValue;
                foreach (XYPair pair in dataPairList)
                {
                    if (pair.x < minX) minX = pair.x;
                    if (pair.x > maxX) maxX = pair.x;
                    if (pair.y < minY) minY = pair.y;
                    if (pair.y > maxY) maxY = pair.y;
                }
            }
        }
        /// <summary>
        /// get the maximum x value for this series
        /// </summary>
        public double MaxX() { return maxX; }
        /// <summary>
        /// get the maximum y value for this series
        /// </summary>
        public double MaxY() { return maxY; }
        /// <summary>
        /// get the minimum x value for this series
        /// </summary>
        public double MinX() { return minX; }
        /// <summary>
        /// get the minimum y value for this series
        /// </summary>
        public double MinY() { return minY; }

        /// <summary>
        /// set recommended axis delta based on span of this series
        /// </summary>
        /// <returns>recommended position for axis tic delta</returns>
        public double AutoAxisXDelta() { return 5; }
        /// <summary>
        /// set recommended axis min based on span of this series
        /// </summary>
        /// <returns>recommended position for axis tic min pos</returns>
        public double AutoAxisXMin()
        {
            return 5;
        }
        /// <summary>
        /// set recommended axis max based on span of this series
        /// </summary>
        /// <returns>recommended position for axis tic max pos</returns>
        public double AutoAxisXMax() { return 5; }


        /// <summary>
        /// span in the X direction of this series
        /// </summary>
        public double XSpan
        {
            get { return maxX - minX; }
            set { }
        }
        /// <summary>
        /// span in the Y direction of this series
        /// </summary>
        public double YSpan
        {
            get { return maxY - minY; }
            set { }
        }

        bool _drawSymbolAtPoints;

        /// <summary>
        /// boolean for whether or not it should draw a symbol at each point (like triangle or rectange or cross etc)
        /// </summary>
        public bool DrawSymbolAtPoints
        {
            get { return _drawSymbolAtPoints; }
            set { _drawSymbolAtPoints = value; ; }
        }
    }

    /// <summary>
    /// holds the graphs boundary info, tic positions and size of its X and Y range.
    /// </summary>
    public class AxisInfo
    {
        public NarrowHScrollBar narrowHScrollBar;
        public NarrowVScrollBar narrowVScrollBar;

        SeriesInfo _seriesInfo;
        public SeriesInfo seriesInfo { get { return _seriesInfo; } set { _seriesInfo = value; } }

        Font _axisFont;
        public Font AxisFont { get { return _axisFont; } set { _axisFont = value; } }
        

        #region fields


        double axisXMin = 0;
        double axisXMax = 1;
        double axisYMin = 0;
        double axisYMax = 1;

        int displayLimitXMin;
        int displayLimitXMax;
        int displayLimitYMin;
        int displayLimitYMax;
        public bool zoomOutMaxedY = false;

        string xAxis_Label;
        string title;
        string yAxis_Label;
        bool showXAxis;
        float majorTickLength;
        bool showYAxis;
        double gridXMinor;
        bool drawAxisXTicks;
        double gridXMajor;
        float minorTickLength;
        double gridYMinor;
        bool drawAxisYTicks;
        double gridYMajor;
        bool suppressShowingXNegativeValues;
        bool suppressShowingYNegativeValues;
        bool useHScrollBar;
        bool useVScrollBar;
        bool drawGrid;
        bool drawXTickLabels;
        bool drawYTickLabels;

        # endregion
        public bool currentTimeStick = true;

        public AxisInfo()
        {
            AxisFont = new Font("Times New Roman", 7.75f, FontStyle.Regular);


            narrowHScrollBar = new NarrowHScrollBar();
            narrowHScrollBar.Min = 0;
            narrowHScrollBar.Max = 100;
            narrowHScrollBar.ScrollBarSizeRatio = 0.3f;
            narrowHScrollBar.Value = 0;
            narrowHScrollBar.ScrollEvent +=new ScrollEventHandler(narrowHScrollBar_ScrollEvent);

            narrowVScrollBar = new NarrowVScrollBar();
            narrowVScrollBar.Min = -50;
            narrowVScrollBar.Max = 50;
            narrowVScrollBar.ScrollBarSizeRatio = 0.3f;
            narrowVScrollBar.Value = 0;
            narrowVScrollBar.ScrollEvent += new ScrollEventHandler(narrowVScrollBar_ScrollEvent);
        }

        void narrowHScrollBar_ScrollEvent(object sender, ScrollEventArgs e)
        {
            if (seriesInfo == null) return;

            double factor = narrowHScrollBar.CalculateFactor();//num [0,1]
            double min, max;

            double d1 = seriesInfo.XSpan - AxisXSpan; 
            min = d1 * factor + seriesInfo.MinX();
            max = min + AxisXSpan;
            axisXMin = min;
            AxisXMax = max;
        }

        void narrowVScrollBar_ScrollEvent(object sender, ScrollEventArgs e)
        {
            if (seriesInfo == null) return;

            double factor = 1-narrowVScrollBar.CalculateFactor();//num [0,1]
            double min, max;

            double d1 = seriesInfo.YSpan - AxisYSpan;

            min = d1 * factor + seriesInfo.MinY();
            max = min + AxisYSpan;
            axisYMin = min;
            AxisYMax = max;
        }



        /// <summary>
        /// minimum X point of graph
        /// </summary>
        public double AxisXMin
        {
            get { return axisXMin; }
            set
            {
                axisXMin = value;
            }
        }

        /// <summary>
        /// Maximum X point of graph
        /// </summary>
        public double AxisXMax
        {
            get { return axisXMax; }
            set
            {
                axisXMax = value;
            }
        }
        /// <summary>
        /// Minimum Y point of graph
        /// </summary>
        public double AxisYMin
        {
            get { return axisYMin; }
            set
            {
                axisYMin = value;
            }
        }
        /// <summary>
        /// Maximum Y graph of graph
        /// </summary>
        public double AxisYMax
        {
            get { return axisYMax; }
            set
            {
                axisYMax = value;
            }
        }
        /// <summary>
        /// Size of graph in Y direction should be AxisYMax-AxisYMin
        /// </summary>
        public double AxisYSpan
        {
            get { return AxisYMax - AxisYMin; }
        }
        /// <summary>
        /// Size of graph in X direction should be AxisXMax-AxisXMin
        /// </summary>
        public double AxisXSpan
        {
            get { return AxisXMax - AxisXMin; }
        }




        internal void NudgeLeft(int adjust)
        {
            AxisXMin -= adjust;
            AxisXMax -= adjust;
        }
        internal void NudgeRight(double adjust)
        {
            if (adjust == 0)
                return;
            if (AxisXMin == Double.MinValue) //cant adjust anymore
                return;
            if (AxisXMax == Double.MaxValue)
                return;


            AxisXMin += adjust;
            AxisXMax += adjust;

        }
        public bool IsCurrentTimeInAxisSpan(double currentTime)
        {
            if ((currentTime >= AxisXMin) && (currentTime <= AxisXMax + 5))  //extending 5
            {
                return true;
            }
            return false;
        }

        public bool IsCurrentTimeInAxisSpan(double currentTime,double min, double max)
        {
            if ((currentTime >= min) && (currentTime <= max + 1))  //extending 1
            {
                return true;
            }
            return false;
        }

        double ZOOM_IN_FACTOR = 0.6666666666666666;
        double ZOOM_OUT_FACTOR = 1.3333333333333333;

        internal void ZoomIn()
        {
            if (seriesInfo == null) 
                return;
            if (AxisXSpan < 0.2)
                return;
            if (AxisYSpan < 0.2)
                return;

            double span = AxisXSpan;
            double newSpan = span * ZOOM_IN_FACTOR;
            double newHalfSpan = newSpan / 2;
            double halfSpan = span / 2;
            double mid = halfSpan + AxisXMin;

            double newAxisXMin = mid - newHalfSpan;
            double newAxisXMax = mid + newHalfSpan;
            if (newAxisXMin < seriesInfo.MinX()) //set it to the minimum of the series
            {
                newAxisXMin = seriesInfo.MinX();
            }
            if (newAxisXMax > seriesInfo.MaxX()) //set it to the max of the series
            {
                newAxisXMax = seriesInfo.MaxX();
            }


            //for Y
            span = AxisYSpan;
            newSpan = span * ZOOM_IN_FACTOR;
            newHalfSpan = newSpan / 2;
            halfSpan = span / 2;
            mid = halfSpan + AxisYMin;

            double newAxisYMin = mid - newHalfSpan;
            double newAxisYMax = mid + newHalfSpan;
            if (newAxisYMin < seriesInfo.MinY()) //set it to the minimum of the series
            {
                newAxisYMin = seriesInfo.MinY();
            }
            if (newAxisYMax > seriesInfo.MaxY()) //set it to the max of the series
            {
                newAxisYMax = seriesInfo.MaxY();
            }




            AxisXMin = newAxisXMin;
            AxisXMax = newAxisXMax;

            AxisYMin = newAxisYMin;
            AxisYMax = newAxisYMax;

        }

        internal void ZoomOut()
        {
            double newSpan = AxisXSpan * ZOOM_OUT_FACTOR;
            double newHalfSpan = newSpan / 2;
            double middle = AxisXSpan / 2 + AxisXMin;

            double newAxisXMin = middle - newHalfSpan;
            double newAxisXMax = middle + newHalfSpan;

            if (newAxisXMin < seriesInfo.MinX()) //set it to the minimum of the series
            {
                newAxisXMin = seriesInfo.MinX();
            }
            if (newAxisXMax > seriesInfo.MaxX()) //set it to the max of the series
            {
                newAxisXMax = seriesInfo.MaxX();
            }


            //for y
            newSpan = AxisYSpan * ZOOM_OUT_FACTOR;
            newHalfSpan = newSpan / 2;
            middle = AxisYSpan / 2 + AxisYMin;

            double newAxisYMin = middle - newHalfSpan;
            double newAxisYMax = middle + newHalfSpan;

            if (newAxisYMin < seriesInfo.MinY()) //set it to the minimum of the series
            {
                newAxisYMin = seriesInfo.MinY();
            }
            if (newAxisYMax > seriesInfo.MaxY()) //set it to the max of the series
            {
                newAxisYMax = seriesInfo.MaxY();
            }





            AxisXMin = newAxisXMin;
            AxisXMax = newAxisXMax;
            AxisYMin = newAxisYMin;
            AxisYMax = newAxisYMax;
        }

        public void ScaleToSeries(Series series, double yPadding)
        {
            AxisXMin = seriesInfo.MinX(); 
            AxisXMax = seriesInfo.MaxX();

            AxisYMin = seriesInfo.MinY()-yPadding;
            AxisYMax = seriesInfo.MaxY()+yPadding;
        }

        /// <summary>
        /// The minimum X graphing pixel. (for clipping)
        /// </summary>
        public int DisplayLimitXMin
        {
            get { return displayLimitXMin; }
            set { displayLimitXMin = value; }
        }
        /// <summary>
        /// The maximum X graphing pixel. (for clipping)
        /// </summary>
        public int DisplayLimitXMax
        {
            get { return displayLimitXMax; }
            set { displayLimitXMax = value; }
        }
        /// <summary>
        /// The minimum Y graphing pixel. (for clipping)
        /// </summary>
        public int DisplayLimitYMin
        {
            get { return displayLimitYMin; }
            set { displayLimitYMin = value; }
        }
        /// <summary>
        /// The maximum Y graphing pixel. (for clipping)
        /// </summary>
        public int DisplayLimitYMax
        {
            get { return displayLimitYMax; }
            set { displayLimitYMax = value; }
        }

        internal void ScrollToEnd(Series series)
        {
            double AxisSpan = AxisXSpan;
            double AxisMax = seriesInfo.MaxX();
            double AxisMin = AxisMax - AxisSpan;
            AxisXMin = AxisMin;
            AxisXMax = AxisMax;
            narrowHScrollBar.Value = 100;

        }
        /// <summary>
        /// the text for the XAxis
        /// </summary>
        public string XAxis_Label
        {
            get { return xAxis_Label; }
            set { xAxis_Label = value; }
        }
        /// <summary>
        /// the title of the graph
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// the text for the YAxis
        /// </summary>
        public string YAxis_Label
        {
            get { return yAxis_Label; }
            set { yAxis_Label = value; }
        }
        /// <summary>
        /// draw the XAxis line (normally on bootom of graph)
        /// </summary>
        public bool ShowXAxis
        {
            get { return showXAxis; }
            set { showXAxis = value; }
        }
        /// <summary>
        /// lgnth of the major tics in the gragh grid
        /// </summary>
        public float MajorTickLength
        {
            get { return majorTickLength; }
            set { majorTickLength = value; }
        }
        /// <summary>
        /// draw the Y Axis line (normally on an end )
        /// </summary>
        public bool ShowYAxis
        {
            get { return showYAxis; }
            set { showYAxis = value; }
        }
        /// <summary>
        /// set minor grid line gap for X
        /// </summary>
        public double GridXMinor
        {
            get { return gridXMinor; }
            set { gridXMinor = value; }
        }
        /// <summary>
        /// Draws tick marks on the X axis
        /// </summary>
        public bool DrawAxisXTicks
        {
            get { return drawAxisXTicks; }
            set { drawAxisXTicks = value; }
        }
        /// <summary>
        /// set major grid line gap for X
        /// </summary>
        public double GridXMajor
        {
            get { return gridXMajor; }
            set { gridXMajor = value; }
        }
        /// <summary>
        /// length of tick marks for minor grid lines
        /// </summary>
        public float MinorTickLength
        {
            get { return minorTickLength; }
            set { minorTickLength = value; }
        }
        /// <summary>
        /// set minor grid line gap for Y
        /// </summary>
        public double GridYMinor
        {
            get { return gridYMinor; }
            set { gridYMinor = value; }
        }
        /// <summary>
        /// Draws tick marks on the Y axis
        /// </summary>
        public bool DrawAxisYTicks
        {
            get { return drawAxisYTicks; }
            set { drawAxisYTicks = value; }
        }
        /// <summary>
        /// set major grid line gap for Y
        /// </summary>
        public double GridYMajor
        {
            get { return gridYMajor; }
            set { gridYMajor = value; }
        }
        /// <summary>
        /// flag to ignore negative values on X axis tick labels
        /// </summary>
        public bool SuppressShowingXNegativeValues
        {
            get { return suppressShowingXNegativeValues; }
            set { suppressShowingXNegativeValues = value; }
        }
        /// <summary>
        /// flag to ignore showing negative Y axis tick labels
        /// </summary>
        public bool SuppressShowingYNegativeValues
        {
            get { return suppressShowingYNegativeValues; }
            set { suppressShowingYNegativeValues = value; }
        }

        public void AdjustZeroOnRight()
        {
            double AxisSpan = AxisXSpan;
            double AxisMin = 0.2 - AxisSpan;
            AxisXMin = AxisMin;
            AxisXMax = .2;
            narrowHScrollBar.Value = 100;
        }

        public void AdjustZeroOnLeft()
        {
            double AxisSpan = AxisXSpan;
            double AxisMin = -0.2;
            double AxisMax = AxisMin + AxisSpan;
            AxisXMin = AxisMin;
            AxisXMax = AxisMax;
            narrowHScrollBar.Value = 0;
        }

        /// <summary>
        /// shows the horizontal scroll bar
        /// </summary>
        public bool UseHScrollBar
        {
            get { return useHScrollBar; }
            set { useHScrollBar = value; }
        }
        /// <summary>
        /// flag to draw the scroll bar a the right edge of the graph
        /// </summary>
        public bool UseVScrollBar
        {
            get { return useVScrollBar; }
            set { useVScrollBar = value; }
        }
        /// <summary>
        /// flag to draw the gridlines
        /// </summary>
        public bool DrawGrid
        {
            get { return drawGrid; }
            set { drawGrid = value; }
        }
        /// <summary>
        /// flag to draw the X Axis Tick Labels (numbers)
        /// </summary>
        public bool DrawXTickLabels
        {
            get { return drawXTickLabels; }
            set { drawXTickLabels = value; }
        }
        /// <summary>
        /// flag to draw the Y Axis Tick Labels (numbers)
        /// </summary>
        public bool DrawYTickLabels
        {
            get { return drawYTickLabels; }
            set { drawYTickLabels = value; }
        }

    }
    /// <summary>
    /// Simple class to represent a hex color value string. It has a Parse method to turn a string into a Colorobject
    /// </summary>
    public class ColorString
    {
        public static Color Parse(string str)
        {
            int red = 0, blue = 0,green = 0;
            bool error = false;
            while (true)
            {
                if (!int.TryParse(str.Substring(0, 2), NumberStyles.HexNumber,null,out red))
                {
                    error = true;
                    break;
                }
                if (!int.TryParse(str.Substring(2, 2), NumberStyles.HexNumber, null, out green))
                {
                    error = true;
                    break;
                }
                if (!int.TryParse(str.Substring(4, 2), NumberStyles.HexNumber, null, out blue))
                {
                    error = true;
                    break;
                }
                break;
            }
            if (error)
                throw new Exception("Invalid hex input string!");
            Color returnThis = Color.FromArgb(red, green, blue);
            return returnThis;
        }
    }

    class queueElementMajorLine
    {
        public float x1;
        public float y1;
        public float x2;
        public float y2;

        public queueElementMajorLine(float x1, float y1, float x2, float y2)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
        }
    }

    public class Overlay
    {
        public string Name { get; set; }
        public TextLayoutHelper.eTextRectPosition TextRectPosition { get; set; }
        public enum eType { eLabel,eLine };
        public eType TypeOfOverlay { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Point LineFromPoint { get; set; }
        public Point LineToPoint { get; set; }
        public Overlay ParentOffset { get; set; }
        [FlagsAttribute]
        public enum eParentOffsetType { eOffsetX = 1, eOffsetY = 2 };
        public eParentOffsetType ParentOffsetType { get; set; }
        public Rectangle _renderedRectangle { get; set; }
        public bool Shadow { get; set; }
        public Color ShadowColor { get; set; }
        public enum eShadowPosition { eOneOClock, eFourOClock, eSevenOClock, eElevenOClock };
        public eShadowPosition  ShadowPosition { get; set; }
        
        public Point GetParentOffset()
        {
            int offsetX = 0;
            int offsetY = 0;
            for (Overlay parent = ParentOffset; parent != null; parent = parent.ParentOffset)
            {
                if ((ParentOffsetType & eParentOffsetType.eOffsetX) != 0)
                    offsetX += parent.Location.X;
                if ((ParentOffsetType & eParentOffsetType.eOffsetY) != 0)
                    offsetY += parent.Location.Y;
            }
            Point p = new Point(offsetX, offsetY);
            return p;
        }
        public bool IsVisible { get; set; }
        public Font font { get; set; }
        public bool CullOutGraphBoundaries { get; set; }
        public bool ClipOnRectangleBountries { get; set; }
        public Rectangle ClipRectangle { get; set; }

        public Overlay()
        {
            CullOutGraphBoundaries = true;
            ClipOnRectangleBountries = false;
        }
    }
}
