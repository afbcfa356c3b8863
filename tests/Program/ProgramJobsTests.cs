using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlraVio;
using MAXREFDES75_calibration_GUI;
using Xunit;

namespace Tests.Program
{
    /// <summary>Each job of the calibration program, from its start, on the board stand-in.</summary>
    public class ProgramJobsTests
    {
        /// <summary>
        /// The shape of the device object's read methods: a reply buffer and a value, both passed
        /// by ref, and a bool result.
        /// </summary>
        delegate bool BoardRead<T>(ref char[] reply, ref T value);

        /// <summary>A value as the board stand-in holds it now.</summary>
        static T Board<T>(BoardRead<T> read)
        {
            var reply = new char[100];
            T value = default(T);
            // A false result is taken as a successful read; ClosingTheWindowReleasesTheBoard shows
            // the same read returning true once the board is released.
            Assert.False(read(ref reply, ref value));
            return value;
        }

        static double[] PlotData(ProgramRun run)
        {
            var data = run.Form.MAX11270_History_Plot.Channels[0].Data;
            // YData is a private field of channel 0's data, read by reflection to get the plotted
            // values.
            return (double[])data.GetType().GetField("YData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data);
        }

        static void SetText(Form window, int box, string text)
        {
            // Boxes are picked by their order among the window's TextBox controls, so index 0 is
            // the first one found there.
            window.Controls.OfType<TextBox>().ElementAt(box).Text = text;
        }

        [Fact]
        public void StartShowsSplashThatClosesItselfThenVersionAndNoAdvancedTab()
        {
            // splash: true clears DisableSplash, so only this run shows the splash screen.
            using (var run = new ProgramRun(splash: true))
            {
                run.Form = new MAX11270_weightscale_calibration_GUI();
                bool shown = false;
                run.Get<SplashScreen>("splashScreen").Shown += (s, e) => shown = true;
                var clock = Stopwatch.StartNew();
                // The time around Show must be 2 to 10 seconds, with the splash already shown and
                // hidden again when Show returns.
                run.Form.Show();

                Assert.True(shown);
                Assert.InRange(clock.ElapsedMilliseconds, 2000, 10000);
                Assert.False(run.Get<SplashScreen>("splashScreen").Visible);
                var strip = run.Get<WelrevexStatusStrip>("ss_Status");
                Assert.Equal("MAXREFDES75 Software Version 0.8", strip.Items[1].Text);
                // Two tab pages only: the advanced tab needs IamExpert.txt in the current
                // directory, which only the expert-mode test provides.
                Assert.Equal(2, run.Get<WelrevexTabControl>("Tab_Sheet").TabPages.Count);
            }
        }

        [Fact]
        public void AbsentBoardIsNotDetectedAndDeviceChangeConnectsIt()
        {
            using (var run = new ProgramRun("absent=1").Start())
            {
                var strip = run.Get<WelrevexStatusStrip>("ss_Status");
                Assert.Equal("MAXREFDES75 not Detected!", strip.Items[2].Text);
                Assert.False(run.Get<WelrevexButton>("Calibrate_Weight_button").Enabled);

                // The board file is rewritten to a present board before the notification, so the
                // program finds it when it looks again.
                run.Board("adc_count=5");
                var m = Message.Create(run.Form.Handle, 0x0219, IntPtr.Zero, IntPtr.Zero);
                // The message 0x0219 is handed straight to the form's WndProc through reflection;
                // the test's name calls it a device change.
                typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(run.Form, new object[] { m });
                Assert.Equal("MAXREFDES75 Connected", strip.Items[2].Text);
                Assert.Contains("MAXREFDES75 connected.", run.Log);
                Assert.True(run.Get<WelrevexButton>("Calibrate_Weight_button").Enabled);
            }
        }

        [Fact]
        public void TimerShowsCountsGramsAndPlotsHistory()
        {
            using (var run = new ProgramRun("adc_count=1200000").Start())
            {
                // With offset 200000 and 0.001 g per count, a reading of 1200000 gives (1200000 -
                // 200000) × 0.001 = 1000 g, shown with three decimals.
                run.Get<TextBox>("weight_offset_LSB_textbox").Text = "200000";
                run.Get<TextBox>("weight_per_LSB_textbox").Text = "0.001";
                var grams = run.Get<TextBox>("Weight_in_gram_textbox");
                // Lets the program's own timer tick, for 2 s at most, until the gram box has text.
                ProgramRun.Pump(2000, () => grams.Text != "");

                Assert.Equal(500, run.Get<Timer>("timer1").Interval);
                Assert.Equal("1200000", run.Get<TextBox>("ADC_counts_textbox").Text);
                Assert.Equal((1000.0).ToString("f3"), grams.Text);
                var plot = run.Form.MAX11270_History_Plot;
                var data = PlotData(run);
                // The history holds 256 points, the newest last.
                Assert.Equal(256, data.Length);
                Assert.Equal(1000.0, data[255], 6);
                Assert.Equal("Weight (gram)", plot.YAxis.AxisLabel.Text);
                Assert.True(plot.YAxis.AutoScaling.Enabled);

                run.Get<WelrevexRadioButton>("plot_lsb_radiobutton").Checked = true;
                run.Get<WelrevexCheckBox>("Plot_Autoscale_checkbox").Checked = false;
                // With count plotting chosen and autoscale off, one tick raised directly must plot
                // the raw count and fix the axis maximum at 8388608.
                ProgramRun.Raise(run.Get<Timer>("timer1"), "OnTick", EventArgs.Empty);
                Assert.Equal(1200000.0, PlotData(run)[255]);
                Assert.Equal("Amplitude (counts)", plot.YAxis.AxisLabel.Text);
                Assert.Equal(8388608.0, plot.YAxis.Max.Value);
                Assert.False(plot.YAxis.AutoScaling.Enabled);
            }
        }

        [Fact]
        public void FailedReadIsLoggedAndRetriedOnceOnly()
        {
            using (var run = new ProgramRun("adc_count=7").Start())
            {
                var timer = run.Get<Timer>("timer1");
                run.Board("absent=1");
                ProgramRun.Raise(timer, "OnTick", EventArgs.Empty);
                Assert.Contains("\nMAXREFDES75 does not answer\r\n", run.Log);
                Assert.Contains("Retrying once...", run.Log);
                Assert.Contains("MAXREFDES75 not connected.", run.Log);

                // The second failing tick gives up: a USB failure message, the retry message still
                // there once only, and the timer stopped.
                ProgramRun.Raise(timer, "OnTick", EventArgs.Empty);
                Assert.Contains("REFDES75 USB failure, try reconnecting USB.", run.Log);
                // Splitting on the retry text yields one part more than its occurrences, so a
                // single part after the first means it appears exactly once.
                Assert.Single(run.Log.Split(new[] { "Retrying once..." }, StringSplitOptions.None).Skip(1));
                Assert.False(timer.Enabled);
            }
        }

        [Fact]
        public void ReadFromBoardFillsEverySettingBox()
        {
            using (var run = new ProgramRun().Start())
            {
                run.Device.Write_weight_offset(4321);
                run.Device.Write_DAC_offset(-12);
                run.Device.Write_DAC_high_weight(2500f);
                run.Device.Set_mov_avg_length(4);
                var tabs = run.Get<WelrevexTabControl>("Tab_Sheet");
                // The Manual Calibration page is selected first, as a user would before pressing
                // the button.
                tabs.SelectedTab = run.Get<TabPage>("Manual_Calibration_TabPage");
                run.Get<WelrevexButton>("Read_from_board_button").PerformClick();

                Assert.Equal("4321", run.Get<TextBox>("weight_offset_LSB_textbox").Text);
                Assert.Equal("-12", run.Get<TextBox>("DAC_Offset_textbox").Text);
                // The expected text is formatted in the current culture, like the text the program
                // writes into the box.
                Assert.Equal((2500.0).ToString("0.00"), run.Get<TextBox>("DAC_10V_at_Xgram_textbox").Text);
                // A stored average length of 4 selects drop-down index 4.
                Assert.Equal(4, run.Get<ComboBox>("mov_avg_dropdownbox").SelectedIndex);
            }
        }

        [Fact]
        public void ManualBoxWritesItsValueOnLeaveAndOnEnterKey()
        {
            using (var run = new ProgramRun().Start())
            {
                var box = run.Get<TextBox>("weight_offset_LSB_textbox");
                // Entering grays the box while it is edited; leaving writes the value and turns it
                // white again.
                ProgramRun.Raise(box, "OnEnter", EventArgs.Empty);
                Assert.Equal(System.Drawing.Color.LightGray, box.BackColor);
                box.Text = "31415";
                ProgramRun.Raise(box, "OnLeave", EventArgs.Empty);
                Assert.Equal(31415, Board<int>(run.Device.Read_weight_offset));
                Assert.Equal(System.Drawing.Color.White, box.BackColor);
                Assert.Contains("Write weight offset successful", run.Log);

                var gain = run.Get<TextBox>("DAC_Gain_textbox");
                gain.Text = "0.0002";
                // Enter in the gain box writes its value without leaving the box.
                ProgramRun.Raise(gain, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(0.0002f, Board<float>(run.Device.Read_DAC_gain));

                var high = run.Get<TextBox>("DAC_10V_at_Xgram_textbox");
                high.Text = "heavy";                            // not a number: box and board get 1000
                ProgramRun.Raise(high, "OnLeave", EventArgs.Empty);
                Assert.Equal("1000", high.Text);
                Assert.Equal(1000f, Board<float>(run.Device.Read_DAC_high_weight));
            }
        }

        [Fact]
        public void ExpertModeShowsAdvancedTabWhoseDropdownsSetTheBoard()
        {
            string home = Directory.GetCurrentDirectory();
            // A new temporary directory holding an empty IamExpert.txt becomes the current
            // directory, and the finally block restores the old one and deletes it even when an
            // assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "expert" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "IamExpert.txt"), "");
            Directory.SetCurrentDirectory(dir);
            try
            {
                using (var run = new ProgramRun().Start())
                {
                    var tabs = run.Get<WelrevexTabControl>("Tab_Sheet");
                    Assert.True(tabs.TabPages.Contains(run.Get<TabPage>("Special_Calibration_TabPage")), "the program finds IamExpert.txt under MONO_IOMAP=all");
                    // Each drop-down's new index must reach the board as the same byte value.
                    run.Get<ComboBox>("sample_rate_dropdownbox").SelectedIndex = 6;
                    run.Get<ComboBox>("pga_gain_dropdownbox").SelectedIndex = 7;
                    run.Get<ComboBox>("mov_avg_dropdownbox").SelectedIndex = 9;

                    Assert.Equal(6, Board<byte>(run.Device.Read_ADC_samplerate));
                    Assert.Equal(7, Board<byte>(run.Device.Read_ADC_PGA_gain));
                    Assert.Equal(9, Board<byte>(run.Device.Read_mov_avg_length));
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(home);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void WeightCalibrationWithTwoLoadsWritesOffsetAndGramsPerCount()
        {
            using (var run = new ProgramRun("adc_count=200000").Start())
            {
                // Handlers keyed by window title, run by ProgramRun's timer while each step of the
                // procedure waits.
                run.When("Calibrate Zero Weight", w => ProgramRun.Click(w, "OK"));
                // The load becomes 1200000 counts before OK: 1000 g over 1200000 - 200000 =
                // 1000000 counts gives 0.001 g per count, and the empty reading 200000 becomes the
                // offset.
                run.When("Setup Known Weight", w => { SetText(w, 0, "1000"); run.Board("adc_count=1200000"); ProgramRun.Click(w, "OK"); });
                run.When("Calibrate Weight Done", w => ProgramRun.Click(w, "OK"));
                run.Get<WelrevexButton>("Calibrate_Weight_button").PerformClick();

                Assert.Equal(200000, Board<int>(run.Device.Read_weight_offset));
                Assert.Equal(0.001f, Board<float>(run.Device.Read_weight_per_LSB));
            }
        }

        [Fact]
        public void DacCalibrationFromTwoMeasuredVoltagesWritesOffsetAndGain()
        {
            using (var run = new ProgramRun().Start())
            {
                run.When("DAC Calibration - Low Point", w => { SetText(w, 0, "0.63"); ProgramRun.Click(w, "OK"); });
                run.When("DAC Calibration - High Point", w => { SetText(w, 0, "9.38"); ProgramRun.Click(w, "OK"); });
                run.When("DAC Calibration - Results", w => ProgramRun.Click(w, "OK"));
                run.Get<WelrevexButton>("Calibrate_DAC_button").PerformClick();

                // The measured span is 9.38 - 0.63 = 8.75 V, and the expected gain is that span
                // over 57344, compared to 9 decimals.
                Assert.Equal(-33, Board<int>(run.Device.Read_DAC_offset));
                Assert.Equal(8.75 / 57344, Board<float>(run.Device.Read_DAC_gain), 9);
            }
            // The same voltage at both points gives no gain: the procedure stops, and the board keeps its own.
            using (var run = new ProgramRun().Start())
            {
                run.When("DAC Calibration - Low Point", w => { SetText(w, 0, "5"); ProgramRun.Click(w, "OK"); });
                run.When("DAC Calibration - High Point", w => { SetText(w, 0, "5"); ProgramRun.Click(w, "OK"); });
                // Equal voltages lead to an ERROR window, which is just closed.
                run.When("ERROR", w => w.Close());
                // The gain read before the procedure must survive it unchanged.
                var gain = Board<float>(run.Device.Read_DAC_gain);
                run.Get<WelrevexButton>("Calibrate_DAC_button").PerformClick();

                Assert.Equal(gain, Board<float>(run.Device.Read_DAC_gain));
            }
        }

        [Fact]
        public void OutputSetupWritesTheWeightsForZeroAndTenVolts()
        {
            using (var run = new ProgramRun().Start())
            {
                // The first box takes the weight for zero volts and the second the weight for ten
                // volts, as the assertions read them back.
                run.When("Calibrate Output", w => { SetText(w, 0, "10"); SetText(w, 1, "2500"); ProgramRun.Click(w, "OK"); });
                run.Get<WelrevexButton>("Calibrate_Output_button").PerformClick();

                Assert.Equal(10f, Board<float>(run.Device.Read_DAC_low_weight));
                Assert.Equal(2500f, Board<float>(run.Device.Read_DAC_high_weight));
            }
        }

        [Fact]
        public void SavedCalibrationIsReadAtTheNextStart()
        {
            using (var run = new ProgramRun().Start())
            {
                var box = run.Get<TextBox>("weight_offset_LSB_textbox");
                box.Text = "271828";
                ProgramRun.Raise(box, "OnLeave", EventArgs.Empty);
                run.Get<WelrevexButton>("Save_Cal_to_Flash").PerformClick();
                // The log must hold both lines back to back, in this order.
                Assert.Contains("0 calibration saved to FLASH\r\nSaved all calibration data to Flash\r\n", run.Log);

                // A second Start closes this window and opens a new one; the flash file is removed
                // only by ProgramRun's constructor and Dispose, so the new window reads the saved
                // offset.
                run.Start();
                Assert.Equal("271828", run.Get<TextBox>("weight_offset_LSB_textbox").Text);
            }
        }

        [Fact]
        public void ClearLogEmptiesTheStatusLog()
        {
            using (var run = new ProgramRun("absent=1").Start())
            {
                // The failed detection at start-up leaves text in the log, so clearing it has
                // something to remove.
                Assert.NotEqual("", run.Log);
                run.Get<WelrevexButton>("btn_Clear").PerformClick();
                Assert.Equal("", run.Log);
            }
        }

        [Fact]
        public void AboutShowsTheSplashUntilOk()
        {
            using (var run = new ProgramRun().Start())
            {
                // About reuses the splash form, this time with an OK button; OK hides it without
                // disposing it.
                run.Get<ToolStripMenuItem>("tsm_about").PerformClick();
                var about = run.Get<SplashScreen>("splashScreen");
                Assert.True(about.Visible);
                Assert.True(about.btn_OK.Visible);
                about.btn_OK.PerformClick();
                Assert.False(about.Visible);
                Assert.False(about.IsDisposed);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (var run = new ProgramRun().Start())
            {
                run.Get<ToolStripMenuItem>("tsm_exit").PerformClick();
                // Closing a window shown without ShowDialog disposes it, which is what the test
                // checks.
                Assert.True(run.Form.IsDisposed);
            }
        }

        [Fact]
        public void ClosingTheWindowReleasesTheBoard()
        {
            using (var run = new ProgramRun().Start())
            {
                var board = run.Device;
                var buffer = new char[100];
                // Read_Sample returns false while the window holds the board and true once closing
                // has released it.
                Assert.False(board.Read_Sample(ref buffer));
                run.Form.Close();
                Assert.True(board.Read_Sample(ref buffer));
            }
        }
    }
}
