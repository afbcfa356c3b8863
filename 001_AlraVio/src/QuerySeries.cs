/*
 * Scans a Series once, in order, to collect its local maxima, local minima and sign changes of y
 * into four lists, and can write a series' points out as comma-separated text. Analyse compares
 * each point's y with the one before it and keeps the last direction of travel that was not flat.
 * It records the previous point whenever that direction flips. The constructor creates the four
 * lists and each Analyse call refills them, so callers read them after Analyse returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace AlraVio
{
    public class QuerySeries
    {
        /// <summary>
        /// The Positive peaks.
        /// </summary>
        private List<XYPair> _positivePeaks;
        /// <summary>
        /// Analyse calls Clear on this list and on the other three, so none of them may be set to
        /// null before it runs.
        /// </summary>
        public List<XYPair> PositivePeaks
        {
            get { return _positivePeaks; }
            set { _positivePeaks = value; }
        }

        /// <summary>
        /// The Negative peaks.
        /// </summary>
        private List<XYPair> _negativePeaks;
        public List<XYPair> NegativePeaks
        {
            get { return _negativePeaks; }
            set { _negativePeaks = value; }
        }

        /// <summary>
        /// The Zero crossings high to low.
        /// </summary>
        private List<XYPair> _zeroCrossingsHighToLow;
        public List<XYPair> ZeroCrossingsHighToLow
        {
            get { return _zeroCrossingsHighToLow; }
            set { _zeroCrossingsHighToLow = value; }
        }
        
        /// <summary>
        /// The Zero crossings low to high.
        /// </summary>
        private List<XYPair> _zeroCrossingsLowToHigh;
        public List<XYPair> ZeroCrossingsLowToHigh
        {
            get { return _zeroCrossingsLowToHigh; }
            set { _zeroCrossingsLowToHigh = value; }
        }


        /// <summary>
        /// The Query series.
        /// </summary>
        public QuerySeries()
        {
            PositivePeaks = new List<XYPair>();
            NegativePeaks = new List<XYPair>();
            ZeroCrossingsHighToLow = new List<XYPair>();
            ZeroCrossingsLowToHigh = new List<XYPair>();
        }

        /// <summary>
        /// The Dump series to file.
        /// </summary>
        /// <param name="filename">The filename<see cref="string"/>.</param>
        /// <param name="series">The series<see cref="Series"/>.</param>
        public void DumpSeriesToFile(string filename, Series series)
        {
            // File.CreateText creates the file or overwrites an existing one. Each point becomes
            // one line holding x, y, rendered X and rendered Y, joined by commas, with no header
            // line.
            using (TextWriter tw = File.CreateText(filename))
            {
                for (int p = 0; p < series.Data.Count; p++)
                {
                    tw.WriteLine(string.Format("{0},{1},{2},{3}",
                        series.Data[p].x.ToString(),
                        series.Data[p].y.ToString(),
                        series.Data[p].RenderedPointX.ToString(),
                        series.Data[p].RenderedPointY.ToString()));
                }
            }
        }

        /// <summary>
        /// Defines the <see cref="eBehaviour" />.
        /// </summary>
        private enum eBehaviour
        {
            eIncreasing,
            eNochange,
            eDecreasing
        }

        /// <summary>
        /// The Analyse.
        /// </summary>
        /// <param name="series">The series<see cref="Series"/>.</param>
        public void Analyse(Series series)
        {
            // Returning here, before the lists are cleared, leaves the results of any earlier
            // Analyse call in place for null or empty input.
            if (null == series || null == series.Data || 0 == series.Data.Count) return;

            PositivePeaks.Clear();
            NegativePeaks.Clear();
            ZeroCrossingsHighToLow.Clear();
            ZeroCrossingsLowToHigh.Clear();

            // Seeding with the first point makes it compare equal to itself, so it counts as no
            // change and can never be a peak or a crossing.
            double lastValue = series.Data[0].y;
            eBehaviour lastBehaviour = eBehaviour.eNochange;
            // calculate the behaviour of the Y axis
            eBehaviour YBehaviour = eBehaviour.eNochange;
            int index = 0;

            XYPair last = series.Data[0];
            XYPair xypair;

            foreach (XYPair xypair_loopVariable in series.Data)
            {
                xypair = xypair_loopVariable;
                if (xypair.y == lastValue)
                {
                    YBehaviour = eBehaviour.eNochange;
                }
                if (xypair.y > lastValue)
                {
                    YBehaviour = eBehaviour.eIncreasing;
                }
                if (xypair.y < lastValue)
                {
                    YBehaviour = eBehaviour.eDecreasing;
                }

                // Because lastBehaviour skips flat steps, a plateau still forms a peak, recorded
                // at its last point. For y = 1, 3, 3, 2 the second 3 is added. For y = 0, 2, 5, 3
                // the 5 is added when the 3 arrives.
                if (YBehaviour == eBehaviour.eDecreasing && lastBehaviour == eBehaviour.eIncreasing)
                {
                    // we have a peak
                    PositivePeaks.Add(last);
                }

                if (YBehaviour == eBehaviour.eIncreasing && lastBehaviour == eBehaviour.eDecreasing)
                {
                    // we have a negative peak
                    NegativePeaks.Add(last);
                }
                
                // Both values must be strictly nonzero, so a point that lands exactly on zero
                // hides the crossing: for y = 1, 0, -1 nothing is recorded. The crossing point
                // gets RenderedPointY set to the origin's screen Y before it is added.
                if (xypair.y < 0 && lastValue > 0)
                {
                    // high to low crossing
                    xypair.RenderedPointY = series.ScreenSpaceOrigin.Y;
                    ZeroCrossingsHighToLow.Add(xypair);
                }

                if (xypair.y > 0 && lastValue < 0)
                {
                    // low to high crossing
                    xypair.RenderedPointY = series.ScreenSpaceOrigin.Y;
                    ZeroCrossingsLowToHigh.Add(xypair);
                }

                // Keeping the old direction on flat steps is what lets a rise, a flat run and then
                // a fall count as one peak.
                if (YBehaviour != eBehaviour.eNochange)
                {
                    lastBehaviour = YBehaviour;
                }
                lastValue = xypair.y; // set the value of the last 
                last = xypair;
                index++;
            }
        }
    }
}
