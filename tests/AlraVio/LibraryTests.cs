/*
 * Tests the non-visual pieces behind the controls. These are register descriptions loaded from XML
 * into WelrevexRegisterView, ScrollTranslation's mapping between a value and the handle's pixel
 * offset, QuerySeries's peak and zero-crossing search, and NormalizeAxisValues's rounding of an
 * axis range. Each test builds its object directly and checks exact results for small hand-made
 * inputs.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlraVio;
using Xunit;

namespace Tests.AlraVioLib
{
    public class LibraryTests
    {
        /// <summary>
        /// Two registers: CTRL at index 0x01, split into two 4-bit fields, and STAT at index 0 as
        /// one 8-bit field. The test writes this to a temporary file and loads it from there.
        /// </summary>
        const string RegisterFile =
@"<?xml version=""1.0""?>
<RegisterDescriptors>
  <RegisterDescriptions>
    <Register>
      <Name>CTRL</Name>
      <BitLength>8</BitLength>
      <RegIndex>0x01</RegIndex>
      <BitInfo>
        <BitInfo><Name>HIGH</Name><Span>4</Span></BitInfo>
        <BitInfo><Name>LOW</Name><Span>4</Span></BitInfo>
      </BitInfo>
    </Register>
    <Register>
      <Name>STAT</Name>
      <BitLength>8</BitLength>
      <RegIndex>0</RegIndex>
      <BitInfo><BitInfo><Name>ALL</Name><Span>8</Span></BitInfo></BitInfo>
    </Register>
  </RegisterDescriptions>
</RegisterDescriptors>";

        [Fact]
        public void RegisterViewLoadsDescriptionsAndReadsThroughCallback()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, RegisterFile);
            var view = new WelrevexRegisterView();
            var read = new System.Collections.Generic.List<int>();
            // The read callback records each index it is asked for and returns 0x10 plus that
            // index, so the view's reads can be checked in order.
            view.ReadRegisterCallback = index => { read.Add(index); return (uint)(0x10 + index); };
            view.WriteRegisterCallback = (index, value) => { };
            view.LoadDescriptionData(file);

            // Loading makes one read, of index 0, rather than one per described register.
            Assert.Equal(new[] { 0 }, read);                    // register 0 shown first
            Assert.Equal("CTRL", view.RegisterByAddress(1).Name);
            // Lookup is by RegIndex, so address 1 finds CTRL and the undescribed address 7 gives
            // null.
            Assert.Null(view.RegisterByAddress(7));
            view.DisplayRegister(1);
            // DisplayRegister(1) adds exactly one read, of index 1.
            Assert.Equal(new[] { 0, 1 }, read);
            File.Delete(file);
        }

        [Fact]
        public void ScrollTranslationMapsValueToHandleOffsetAndBack()
        {
            var st = new ScrollTranslation { Min = 0, Max = 100, ScrollBarSizeRatio = 0.2f, ControlFrameLength = 100 };
            // The handle is 0.2 × 100 = 20 pixels long, which leaves 80 pixels of travel.
            Assert.Equal(20, st.ScrollBarHandleLength);
            st.Value = 50;
            Assert.Equal(40, st.ScrollBarHandleOffset);          // half of the 80 pixels of travel
            // Moving the handle 20 pixels, from 40 to 60, maps back as 60/80 × 100 = 75.
            st.ScrollDelta(20);
            Assert.Equal(60, st.ScrollBarHandleOffset);
            Assert.Equal(75, st.Value);
            st.ScrollDelta(500);                                 // clamped at the end
            // The offset stops at 80, the end of travel, while Value stops at Max, 100.
            Assert.Equal(80, st.ScrollBarHandleOffset);
            Assert.Equal(100, st.Value);
            st.ScrollDelta(-500);
            Assert.Equal(0, st.Value);
            st.Value = 50;
            st.ControlFrameLength = 200;                         // the handle keeps the value's place
            // The handle becomes 40 pixels long with 160 pixels of travel, and value 50 is half of
            // that, 80.
            Assert.Equal(80, st.ScrollBarHandleOffset);
        }

        [Fact]
        public void QuerySeriesFindsPeaksAndZeroCrossings()
        {
            var series = new Series("s", Color.Red, 16);
            double[] ys = { -1, 2, 1, -2, -1, 3 };
            for (int i = 0; i < ys.Length; i++)
                series.Add(i, ys[i]);
            var query = new QuerySeries();
            query.Analyse(series);

            // With y values -1, 2, 1, -2, -1, 3 at x 0..5, the peak above zero is at x 1 and the
            // one below at x 3. The last point, 3 at x 5, is not counted as a peak.
            Assert.Equal(new double[] { 1 }, query.PositivePeaks.ConvertAll(p => p.x));
            Assert.Equal(new double[] { 3 }, query.NegativePeaks.ConvertAll(p => p.x));
            // A crossing is reported at the x of the point after the sign change. So 1 to -2 gives
            // x 3, and -1 to 2 and -1 to 3 give x 1 and x 5.
            Assert.Equal(new double[] { 3 }, query.ZeroCrossingsHighToLow.ConvertAll(p => p.x));
            Assert.Equal(new double[] { 1, 5 }, query.ZeroCrossingsLowToHigh.ConvertAll(p => p.x));
        }

        [Fact]
        public void NormalizeAxisValuesRoundsToWholeSteps()
        {
            var n = new NormalizeAxisValues(0, 60, 5, 6).CalculateNormals();
            // For 0..60 the step is 10, and the range widens by one step on each side to -10..70.
            Assert.Equal(10, n.axisStepNormalized);
            Assert.Equal(-10, n.axisMinNormalized);
            Assert.Equal(70, n.axisMaxNormalized);

            n = new NormalizeAxisValues(0, 600, 5, 6).CalculateNormals();     // a step of 20 resolutions
            Assert.Equal(100, n.axisStepNormalized);
            Assert.Equal(610, n.axisMaxNormalized);
        }
    }
}
