/*
 * Drives the weighing board's calibration window. It opens the board through the
 * MAX11270_weightscaleH wrapper, polls one converter reading on each timer tick, turns it into
 * grams using the offset and weight-per-LSB text boxes, and plots the last 256 readings. A
 * device-change message reopens the link, and every successful open runs controls_enable, which
 * reads all parameters from the board and then starts the timer. Each manual text box writes its
 * one parameter back when it loses focus or gets Enter, and each dropdown writes back when its
 * selection changes. The three guided procedures build throwaway Autocal_Form windows, wait on the
 * shared OK/Cancel flags in a DoEvents loop, and write results through the same Write_* helpers.
 * Nothing reaches flash until Save_Cal_to_Flash_button_Click runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using MAX11270_weightscaleHID;

namespace MAXREFDES75_calibration_GUI {
    /// <summary>
    /// Main window: owns the single board connection, the sampling timer, the reading history and
    /// every calibration dialog, and runs all of it on the UI thread.
    /// </summary>
    public class MAX11270_weightscale_calibration_GUI : Form {
        /// <summary>
        /// Together with MINORVERSION, fills the splash-screen version string and the second
        /// status-strip item, so "0.8" appears in both.
        /// </summary>
        internal const int MAJORVERSION = 0;
        internal const int MINORVERSION = 8;

        /// <summary>
        /// The one wrapper instance every read, write, open and close in this form goes through;
        /// Form_FormClosed closes it and the retry path in Sample_Once_button_Click closes and
        /// reopens it.
        /// </summary>
        private MAX11270_weightscaleH MAX11270_weightscaleH = new MAX11270_weightscaleH();
        private SplashScreen splashScreen = new SplashScreen();

        /// <summary>
        /// History buffer for the plot. Sample_Once_button_Click shifts its first 256 entries left
        /// by one and puts the newest reading at index 255, so index 0 is the oldest shown sample.
        /// </summary>
        private int[] results_ADC_counts = new int[65535];

        /// <summary>
        /// Counts consecutive failed reads. Zero means the next failure gets one reconnect attempt;
        /// any other value means a failure is only reported, and a good read resets it to zero.
        /// </summary>
        private ushort retry_attempts;
        /// <summary>
        /// Known weight in grams offered in the weight calibration dialog. It is overwritten with
        /// whatever the user confirms there, so the next run pre-fills the last value used.
        /// </summary>
        private float known_weight_gram = 1000.0f;

        /// <summary>
        /// Set once in the constructor; when false the Advanced tab with sample rate, gain and
        /// averaging is removed from the tab control.
        /// </summary>
        private bool EXPERT_MODE;
        /// <summary>
        /// Set by the OK handler and by Enter in a dialog edit box, cleared before each wait; the
        /// DoEvents loops in the calibration procedures spin until this or the cancel flag turns
        /// true.
        /// </summary>
        private bool ok_button_was_clicked;
        private bool cancel_button_was_clicked;

        private Color teal = Color.FromArgb(0, 178, 169);
        private Color purple = Color.FromArgb(110, 37, 133);
        private Color green = Color.FromArgb(153, 198, 76);
        private Color red = Color.FromArgb(255, 0, 0);
        private Color yellow = Color.FromArgb(255, 194, 32);

        /// <summary>
        /// Builds the controls, decides expert mode and prepares the splash screen; the board is
        /// not touched until Form_Load.
        /// </summary>
        public MAX11270_weightscale_calibration_GUI() {
            InitializeComponent();

            ss_Status.Items[0].Text = "Status: -";

            // Expert mode depends only on whether a file with this name exists in the current
            // working directory; its contents are never read.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\" + "IamExpert.txt")) {
                EXPERT_MODE = true;
            }

            // Removing the page from TabPages hides the dropdowns but leaves them alive, so
            // Read_settings_from_board_button_Click still sets them and their change handlers
            // still run.
            if (!EXPERT_MODE) {
                Tab_Sheet.TabPages.Remove(Special_Calibration_TabPage);
            }

            // Set up Splash Screen
            splashScreen.welrevexSplashScreen1.CopyrightString = "© 2014 Northwind Devices Ltd.";
            splashScreen.welrevexSplashScreen1.VersionString = ", Version " + MAJORVERSION.ToString() + "." + MINORVERSION.ToString();
            splashScreen.welrevexSplashScreen1.ApplicationName = this.Text;
            // The splash checkbox mirrors the stored DisableSplash setting, which Form_Load checks
            // before deciding whether to show the splash.
            splashScreen.welrevexSplashScreen1.Checked = Properties.Settings.Default.DisableSplash;
        }

        /// <summary>
        /// Runs once after the constructor: it shows the splash unless disabled, opens the board,
        /// and enables everything only if a first test read succeeds.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            bool err;

            // Both sampling buttons stay hidden; sampling is started only in code, by
            // Startup_Initialisation, and stopped by read failures.
            Sample_Continuously_button.Visible = false;
            Stop_Sample_Continuously_button.Visible = false;

            if (!Properties.Settings.Default.DisableSplash) {
                // Show the Splash Screen
                splashScreen.ShowDialog();
            }

            // display software version in Status strip
            ss_Status.Items[1].Text = string.Format("MAXREFDES75 Software Version {0}.{1}", MAJORVERSION, MINORVERSION);

            // Find MAXREFDES75
            if (MAX11270_weightscaleH.OpenMAX11270_weightscaleH() == false) {
                // When no board is found, the controls are disabled and the method returns; a
                // later device-change message can still connect it through
                // Initialize_MAXQ622_USB_connection.
                ss_Status.Items[2].Text = "MAXREFDES75 not Detected!";
                txt_Status.Text += "MAXREFDES75 not Detected!\r\n";
                controls_disable();
                return;
            } else {
                ss_Status.Items[2].Text = "MAXREFDES75 Connected";
            }

            // The wrapper writes its reply into this 100-character buffer. Here only the returned
            // error flag decides the outcome and the text is not shown.
            char[] err_msg = new char[100];
            err = MAX11270_weightscaleH.Read_Sample(ref err_msg);
            string message_text = new string(err_msg);
            if (err) {
                Stop_Sample_Continuously_button_Click(null, null);
                txt_Status.Text += "Cannot write to MAXREFDES75. Please Check your connections.\r\n";
            } else {
                // controls_enable also runs Startup_Initialisation, so a good first read
                // immediately pulls all settings from the board and starts the 500 ms sampling
                // timer.
                controls_enable();
            }
        }

        //USB Device Detection events
        protected override void WndProc(ref Message m) {
            // Only messages whose id equals the wrapper's WM_DEVICECHANGE trigger a reconnect
            // check; every message is still passed on to the base WndProc so normal window
            // handling continues.
            if (m.Msg == MAX11270_weightscaleH.WM_DEVICECHANGE) {
                OnDeviceChange(m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Ignores the message contents; any device-change notification, even for unrelated
        /// hardware, makes the form try to open the board again.
        /// </summary>
        internal void OnDeviceChange(Message m) {
            Initialize_MAXQ622_USB_connection();
        }

        /// <summary>
        /// Reconnect logic shared by device-change handling and the retry path. A failed open
        /// disables the controls, and a successful open on an already-connected board returns at
        /// once so settings are not re-read on every notification.
        /// </summary>
        private void Initialize_MAXQ622_USB_connection() {
            bool err;
            //see if board can be found
            if (MAX11270_weightscaleH.OpenMAX11270_weightscaleH() == false) {
                txt_Status.Text += "MAXREFDES75 not connected.\r\n";
                ss_Status.Items[2].Text = "MAXREFDES75 not Connected";
                controls_disable();
            } else {
                // The status-strip text doubles as the connection state. If it already says
                // connected, nothing else runs: no log line, no test read and no settings refresh.
                if (ss_Status.Items[2].Text == "MAXREFDES75 Connected")
                    return;

                ss_Status.Items[2].Text = "MAXREFDES75 Connected";
                txt_Status.Text += "MAXREFDES75 connected.\r\n";
                char[] err_msg = new char[100];
                err = MAX11270_weightscaleH.Read_Sample(ref err_msg);
                string message_text = new string(err_msg);
                if (err) {
                    Stop_Sample_Continuously_button_Click(null, null);
                    txt_Status.Text += "Cannot write to MAXREFDES75. Please Check your connections.\r\n";
                } else {
                    controls_enable();
                }
            }
        }

        /// <summary>
        /// Order matters: the parameter text boxes are filled from the board before the timer
        /// starts, because every sample converts counts to grams using those text boxes.
        /// </summary>
        private void Startup_Initialisation() {
            Read_settings_from_board_button_Click(null, null);
            Sample_Continuously_button_Click(null, null);
        }

        /// <summary>
        /// Runs Startup_Initialisation before enabling anything, so each successful connect or
        /// reconnect reloads every board parameter and restarts sampling.
        /// </summary>
        private void controls_enable() {
            Startup_Initialisation();
            Calibrate_Weight_button.Enabled = true;
            Calibrate_DAC_button.Enabled = true;
            Calibrate_Output_button.Enabled = true;
            weight_offset_LSB_textbox.Enabled = true;
            weight_per_LSB_textbox.Enabled = true;
            DAC_Offset_textbox.Enabled = true;
            DAC_Gain_textbox.Enabled = true;
            DAC_0V_at_Xgram_textbox.Enabled = true;
            DAC_10V_at_Xgram_textbox.Enabled = true;
            Save_Cal_to_Flash_button.Enabled = true;
            Read_from_board_button.Enabled = true;
            sample_rate_dropdownbox.Enabled = true;
            pga_gain_dropdownbox.Enabled = true;
            mov_avg_dropdownbox.Enabled = true;
            Sample_Continuously_button.Enabled = true;
            Stop_Sample_Continuously_button.Enabled = true;
            Save_Cal_to_Flash.Enabled = true;
        }

        /// <summary>
        /// Only disables inputs; the sampling timer is left as it is, and a running timer stops
        /// itself through the read-failure path.
        /// </summary>
        private void controls_disable() {
            Calibrate_Weight_button.Enabled = false;
            Calibrate_DAC_button.Enabled = false;
            Calibrate_Output_button.Enabled = false;
            weight_offset_LSB_textbox.Enabled = false;
            weight_per_LSB_textbox.Enabled = false;
            DAC_Offset_textbox.Enabled = false;
            DAC_Gain_textbox.Enabled = false;
            DAC_0V_at_Xgram_textbox.Enabled = false;
            DAC_10V_at_Xgram_textbox.Enabled = false;
            Save_Cal_to_Flash_button.Enabled = false;
            Read_from_board_button.Enabled = false;
            sample_rate_dropdownbox.Enabled = false;
            pga_gain_dropdownbox.Enabled = false;
            mov_avg_dropdownbox.Enabled = false;
            Sample_Continuously_button.Enabled = false;
            Stop_Sample_Continuously_button.Enabled = false;
            Save_Cal_to_Flash.Enabled = false;
        }

        /***********************************************************
      Function Name: MAX11270_read_one_sample
      Description: read one sample from MAX11270 and return it in adc_result
      Returns: true on error, false on success
        */
        private bool MAX11270_read_one_sample(ref string message_text, ref int adc_result) {
            // Returns true on failure. A transport error stops the timer and logs; a reply whose
            // first character is not '0' leaves adc_result at 0 and returns the transport flag, so
            // a good transfer with an unexpected reply reads as a zero count with no error.
            bool err;
            char[] err_msg = new char[100];

            // The wrapper fills err_msg with the reply text; it becomes message_text so callers
            // can log it.
            err = MAX11270_weightscaleH.Read_Sample(ref err_msg);
            message_text = new string(err_msg);
            if (err) {
                Stop_Sample_Continuously_button_Click(null, null);
                txt_Status.Text += "Cannot write to MAXREFDES75. Please Check your connections.\r\n";
            }

            adc_result = 0;
            // Only replies starting with '0' are parsed; the first space-separated token is read
            // as hexadecimal, so a reply "0012D687 ..." gives 0x12D687 = 1234567 counts.
            if (message_text[0] == '0') {
                string[] numbers = message_text.Split(' ');
                try {
                    adc_result = Convert.ToInt32(numbers[0], 16);
                }
                catch {
                    // A first token that is not valid hex is logged together with the whole reply
                    // and reported as a failure even though the transfer itself succeeded.
                    txt_Status.Text += string.Format("Failed to convert text to integer {0} {1}\r\n", numbers[0], message_text);
                    return true;
                }
            }
            return err;
        }

        /// <summary>
        /// Processes pending window messages first, then enables timer1, whose 500 ms Tick calls
        /// Sample_Once_button_Click.
        /// </summary>
        private void Sample_Continuously_button_Click(object sender, EventArgs e) {
            Application.DoEvents();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Also called by every read-failure path, so a failed transfer stops further polling until
        /// a reconnect restarts the timer.
        /// </summary>
        private void Stop_Sample_Continuously_button_Click(object sender, EventArgs e) {
            timer1.Enabled = false;
        }

        /// <summary>
        /// One polling step: read a sample, handle failure with at most one reconnect, show counts
        /// and grams, shift the 256-entry history and redraw the plot in weight or count units.
        /// </summary>
        private void Sample_Once_button_Click(object sender, EventArgs e) {
            const int display_length = 256;
            string message_text = string.Empty;
            int ADC_result = 0;
            bool err;
            // Defaults used when a calibration text box cannot be parsed, so a bad entry still
            // gives a displayed weight rather than an exception.
            double weight_per_LSB = 0.0001;
            double weight_offset_LSB = 0.0;

            err = MAX11270_read_one_sample(ref message_text, ref ADC_result);
            if (err) {
                Stop_Sample_Continuously_button_Click(null, null);
                // After one failed recovery, later failures only log a message; the timer is
                // already stopped, so nothing polls again until a device change reconnects the
                // board.
                if (retry_attempts > 0) {
                    txt_Status.Text += "REFDES75 USB failure, try reconnecting USB.\r\n";
                    return;
                } else {
                    retry_attempts++;
                    txt_Status.Text += message_text;
                    txt_Status.Text += "\r\n";
                    txt_Status.Text += "Cannot write to MAXREFDES75. Please Check your connections.\r\n" +
                                       "Retrying once...\r\n";
                    // The retry closes the link, waits 1.5 s, reopens it, re-reads all settings
                    // and restarts sampling. Because the status strip still says connected,
                    // Initialize_MAXQ622_USB_connection returns early after a successful open, so
                    // the explicit reads below do the refresh.
                    MAX11270_weightscaleH.CloseMAX11270_weightscaleH();

                    Thread.Sleep(1500);
                    Initialize_MAXQ622_USB_connection();

                    Read_settings_from_board_button_Click(null, null);
                    Sample_Continuously_button_Click(null, null);
                }
            } else {
                // A non-zero counter on a good read means the previous read failed and the retry
                // reconnected, so success is logged once before the counter resets.
                if (retry_attempts > 0) {
                    txt_Status.Text += "MAXREFDES75 reconnected successfully\r\n";
                }
                retry_attempts = 0;
            }
            // display ADC result
            ADC_counts_textbox.Text = ADC_result.ToString();

            // FIFO ursprünglich Property 128, auf 256 erhöht, da alle Signale sehr niederfrequent sind.
            for (int i = 0; i < (display_length - 1); i++) {
                // Shifts entries 1..255 down by one so the oldest value falls off; after this loop
                // index 255 is free for the new reading.
                results_ADC_counts[i] = results_ADC_counts[i + 1];
            }
            // A failed read still lands here with a count of 0, so failures show as drops to zero
            // in the history.
            results_ADC_counts[display_length - 1] = ADC_result;

            // Grams are computed as (counts - offset) * weight per LSB. For example, 1,200,000
            // counts with offset 200,000 and 0.001 g per LSB show 1000.000.
            try {
                weight_per_LSB = Convert.ToDouble(weight_per_LSB_textbox.Text);
            }
            catch {
                // just use default
            }
            try {
                weight_offset_LSB = Convert.ToDouble(weight_offset_LSB_textbox.Text);
            } catch {
                // just use default
            }
            // calculate weight with weight_per_LSB and weight_offset_LSB
            Weight_in_gram_textbox.Text = string.Format("{0:f3}", (ADC_result - weight_offset_LSB) * weight_per_LSB);

            // plot result
            MAX11270_History_Plot.XAxis.Max.Value = display_length;
            // The X axis is forced to 256 samples on every tick, overriding the 1024 set up in
            // InitializeComponent.
            MAX11270_History_Plot.XAxis.Max.DataValue = display_length;
            // Autoscale is read on every tick, so toggling the checkbox takes effect at the next
            // sample; when it is off, the fixed limits set below apply.
            if (Plot_Autoscale_checkbox.Checked) {
                MAX11270_History_Plot.YAxis.AutoScaling.Enabled = true;
            } else {
                MAX11270_History_Plot.YAxis.AutoScaling.Enabled = false;
            }
            // Weight mode sets a 0–500 g fixed range and converts the whole history with the
            // current calibration, so editing the offset or weight per LSB rescales past points as
            // well.
            if (plot_weight_radiobutton.Checked) {
                MAX11270_History_Plot.YAxis.Min.Value = 0.0;
                MAX11270_History_Plot.YAxis.Max.Value = 500.0;
                MAX11270_History_Plot.YAxis.AxisLabel.Text = "Weight (gram)";
                double[] data = new double[display_length];
                for (int i = 0; i < display_length; i++) {
                    // Uses the same formula as the displayed weight, applied to every history
                    // entry, including the zeros that failed reads leave behind.
                    data[i] = (results_ADC_counts[i] - weight_offset_LSB) * weight_per_LSB;
                }
                MAX11270_History_Plot.Channels[0].Data.SetYData(data);
            }
            // Count mode plots raw readings with a fixed top of 8388608, which is 2^23; autoscale
            // overrides it when enabled.
            if (plot_lsb_radiobutton.Checked) {
                MAX11270_History_Plot.YAxis.Min.Value = 0.0;
                // If neither radio button is checked, the plot data is not updated on this tick.
                MAX11270_History_Plot.YAxis.Max.Value = 8388608.0;
                MAX11270_History_Plot.YAxis.AxisLabel.Text = "Amplitude (counts)";
                double[] data = new double[display_length];
                for (int i = 0; i < display_length; i++) {
                    data[i] = results_ADC_counts[i];
                }
                MAX11270_History_Plot.Channels[0].Data.SetYData(data);
            }
        }

        /// <summary>
        /// Each timer tick takes exactly one sample on the UI thread; a slow read delays the next
        /// tick rather than overlapping it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            Sample_Once_button_Click(null, null);
        }

        /// <summary>
        /// Closes the board link when the window closes so the device is released.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e) {
            MAX11270_weightscaleH.CloseMAX11270_weightscaleH();
        }

        /// <summary>
        /// Moving the caret to the end and scrolling keeps the newest log line visible after every
        /// append.
        /// </summary>
        private void txt_Status_TextChanged(object sender, EventArgs e) {
            txt_Status.SelectionStart = txt_Status.Text.Length;
            // scroll it automatically
            txt_Status.ScrollToCaret();
            txt_Status.Refresh();
        }

        private void btn_Clear_Click(object sender, EventArgs e) {
            txt_Status.Text = "";
        }

        private void tsm_exit_Click(object sender, EventArgs e) {
            Application.Exit();
        }

        private void tsm_EVKitDatasheet_Click(object sender, EventArgs e) {
            // Specify the URL to the EV Kit datasheet here.
            System.Diagnostics.Process.Start("http://www.northwind-devices.example");
        }

        private void tsm_ICDatasheet_Click(object sender, EventArgs e) {
            // Specify the URL to the IC datasheet here.
            System.Diagnostics.Process.Start("http://www.northwind-devices.example");
        }

        /// <summary>
        /// Reuses the splash instance as an About box: auto-close is disabled and the OK button
        /// shown, and it opens non-modally.
        /// </summary>
        private void tsm_about_Click(object sender, EventArgs e) {
            // Show the Splash Screen
            splashScreen.EnableTimer = false;
            splashScreen.btn_OK.Visible = true;
            splashScreen.Show();
        }

        /// <summary>
        /// Reads the zero offset in counts and shows it as a plain integer. The wrapper's error
        /// flag and message are ignored, so on failure the box shows whatever value the wrapper
        /// left, starting from 0.
        /// </summary>
        private void Read_weight_offset_from_board() {
            int weight_offset_LSB = 0;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_weight_offset(ref err_msg, ref weight_offset_LSB);
            weight_offset_LSB_textbox.Text = string.Format("{0:d}", weight_offset_LSB);
        }

        /// <summary>
        /// Shows weight per LSB with ten decimals, enough for values such as 0.0010000000 g per
        /// count; on failure the starting value of 1 or what the wrapper left is shown.
        /// </summary>
        private void Read_weight_per_LSB_from_board() {
            float weight_per_LSB = 1.0f;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_weight_per_LSB(ref err_msg, ref weight_per_LSB);
            weight_per_LSB_textbox.Text = string.Format("{0:0.0000000000}", weight_per_LSB);
        }

        /// <summary>
        /// The DAC offset is shown as an integer; the error flag from the wrapper is not checked.
        /// </summary>
        private void Read_DAC_offset() {
            int DAC_offset = 0;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_DAC_offset(ref err_msg, ref DAC_offset);
            DAC_Offset_textbox.Text = string.Format("{0:d}", DAC_offset);        
        }

        /// <summary>
        /// The DAC gain (volts per LSB) is shown with ten decimals because nominal values are near
        /// 0.00015.
        /// </summary>
        private void Read_DAC_gain() {
            float DAC_gain = 0.0f;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_DAC_gain(ref err_msg, ref DAC_gain);
            DAC_Gain_textbox.Text = string.Format("{0:0.0000000000}", DAC_gain);
        }

        /// <summary>
        /// Weight giving 0 V output, shown with two decimals; Calibrate_Output_button_Click
        /// pre-fills its dialog from this box.
        /// </summary>
        private void Read_DAC_low_weight() {
            float DAC_low_weight = 0.0f;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_DAC_low_weight(ref err_msg, ref DAC_low_weight);
            DAC_0V_at_Xgram_textbox.Text = string.Format("{0:0.00}", DAC_low_weight);        
        }

        /// <summary>
        /// Weight giving 10 V output; starts from 1000 so that, if the wrapper leaves the value
        /// unchanged, the box keeps the designer default.
        /// </summary>
        private void Read_DAC_high_weight() {
            float DAC_high_weight = 1000.0f;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_DAC_high_weight(ref err_msg, ref DAC_high_weight);
            DAC_10V_at_Xgram_textbox.Text = string.Format("{0:0.00}", DAC_high_weight);       
        }

        /// <summary>
        /// Parses the text box and sends the offset to the board. On bad text the box is reset to
        /// "0" and the write still runs with 0, so an unparsable entry sets the board offset to
        /// zero.
        /// </summary>
        private void Write_weight_offset_to_board() {
            int weight_offset_LSB = 0;
            try {
                weight_offset_LSB = Convert.ToInt32(weight_offset_LSB_textbox.Text);
            }
            catch {
                weight_offset_LSB_textbox.Text = "0";
            }
            // The wrapper returns true on failure, matching the convention of
            // MAX11270_read_one_sample.
            if (MAX11270_weightscaleH.Write_weight_offset(weight_offset_LSB)) {
                txt_Status.Text += string.Format("Write weight offset failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Write weight offset successful\r\n");
            }
            // Restores the white background that textbox_Enter turned gray, marking that the value
            // was sent.
            weight_offset_LSB_textbox.BackColor = Color.White;
        }

        /// <summary>
        /// Same pattern as the offset writer: bad text becomes "1" in the box and 1.0 is written;
        /// the double is narrowed to float before sending.
        /// </summary>
        private void Write_weight_per_LSB_to_board() {
            float weight_LSB = 1.0f;
            try {
                weight_LSB = (float)Convert.ToDouble(weight_per_LSB_textbox.Text);
            }
            catch {
                weight_per_LSB_textbox.Text = "1";
            }
            if (MAX11270_weightscaleH.Write_weight_per_LSB(weight_LSB)) {
                txt_Status.Text += string.Format("Write weight per LSB failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Write weight per LSB successful\r\n");
            }
            weight_per_LSB_textbox.BackColor = Color.White;
        }

        /// <summary>
        /// Uses Int16, so entries outside -32768..32767 throw during conversion, reset the box to
        /// "0" and write 0.
        /// </summary>
        private void Write_DAC_offset_to_board() {
            Int16 DAC_Offset_LSB = 0;
            try {
                DAC_Offset_LSB = Convert.ToInt16(DAC_Offset_textbox.Text);
            }
            catch {
                DAC_Offset_textbox.Text = "0";
            }
            if (MAX11270_weightscaleH.Write_DAC_offset(DAC_Offset_LSB)) {
                txt_Status.Text += string.Format("Write DAC offset failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Write DAC offset successful\r\n");
            }
            DAC_Offset_textbox.BackColor = Color.White;
        }

        /// <summary>
        /// Sends the DAC volts per LSB as a float; bad text writes 1.0 and shows "1".
        /// </summary>
        private void Write_DAC_Volt_per_LSB_to_board() {
            float DAC_gain_LSB = 1.0f;
            try {
                DAC_gain_LSB = (float)Convert.ToDouble(DAC_Gain_textbox.Text);
            }
            catch {
                DAC_Gain_textbox.Text = "1";
            }
            if (MAX11270_weightscaleH.Write_DAC_Volt_per_LSB(DAC_gain_LSB)) {
                txt_Status.Text += string.Format("Write DAC Volt per LSB failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Write DAC Volt per LSB successful\r\n");
            }
            DAC_Gain_textbox.BackColor = Color.White;
        }

        /// <summary>
        /// Sends the weight giving 0 V output; bad text writes 0 and shows "0".
        /// </summary>
        private void Write_DAC_low_weight_to_board() {
            float DAC_low_weight = 0.0f;
            try {
                DAC_low_weight = (float)Convert.ToDouble(DAC_0V_at_Xgram_textbox.Text);
            } catch {
                DAC_0V_at_Xgram_textbox.Text = "0";
            }
            if (MAX11270_weightscaleH.Write_DAC_low_weight(DAC_low_weight)) {
                txt_Status.Text += string.Format("Write DAC low weight in gram failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Write DAC low weight update successful\r\n");
            }
            DAC_0V_at_Xgram_textbox.BackColor = Color.White;
        }

        /// <summary>
        /// Sends the weight giving 10 V output; bad text writes 1000 and shows "1000".
        /// </summary>
        private void Write_DAC_high_weight_to_board() {
            float DAC_high_weight = 1000.0f;
            try {
                DAC_high_weight = (float)Convert.ToDouble(DAC_10V_at_Xgram_textbox.Text);
            } catch {
                DAC_10V_at_Xgram_textbox.Text = "1000";
            }
            if (MAX11270_weightscaleH.Write_DAC_high_weight(DAC_high_weight)) {
                txt_Status.Text += string.Format("Write DAC high weight in gram failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Write DAC high weight update successful\r\n");
            }
            DAC_10V_at_Xgram_textbox.BackColor = Color.White;
        }

        /// <summary>
        /// Writes whatever the board currently holds to flash; values edited in the GUI count only
        /// after their Write_* call has already reached the board.
        /// </summary>
        private void Save_Cal_to_Flash_button_Click(object sender, EventArgs e) {
            char[] err_msg = new char[100];
            bool err = MAX11270_weightscaleH.Save_Calibration_to_FLASH(ref err_msg);

            // The wrapper's reply text is logged before the pass/fail line.
            txt_Status.Text += new string(err_msg) + "\r\n";
            if (err) {
                txt_Status.Text += string.Format("Save to Flash failed !!\r\n");
            } else {
                txt_Status.Text += string.Format("Saved all calibration data to Flash\r\n");
            }
        }

        /// <summary>
        /// The dropdown index is sent as the register value, so item order must match the board's
        /// sample-rate codes: index 0 is "1.9sps" and index 6 is "125sps".
        /// </summary>
        private void sample_rate_Changed(object sender, EventArgs e) {
            bool err;
            err = MAX11270_weightscaleH.Set_ADC_samplerate((byte)sample_rate_dropdownbox.SelectedIndex);
            if (err) {
                txt_Status.Text += string.Format("Set samplerate failed !!\r\n");
            }
        }

        /// <summary>
        /// Indices outside the dropdown fall back to 0. Setting SelectedIndex to a different value
        /// raises sample_rate_Changed, which writes that index back to the board.
        /// </summary>
        private void Read_ADC_samplerate_from_board() {
            byte reg_data = 0;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_ADC_samplerate(ref err_msg, ref reg_data);
            // Example: a value of 9 with seven items selects index 0, and that 0 is then sent to
            // the board by the change handler.
            if (reg_data < sample_rate_dropdownbox.Items.Count) {
                sample_rate_dropdownbox.SelectedIndex = reg_data;
            } else {
                sample_rate_dropdownbox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The index is sent as the gain code: 0 means gain 1 and 7 means gain 128, following the
        /// order of the dropdown items.
        /// </summary>
        private void pga_gain_dropdownbox_SelectedIndexChanged(object sender, EventArgs e) {
            bool err;
            err = MAX11270_weightscaleH.Set_ADC_PGA_gain((byte)pga_gain_dropdownbox.SelectedIndex);
            if (err) {
                txt_Status.Text += string.Format("Set PGA Gain failed !!\r\n");
            }
        }

        /// <summary>
        /// Same fallback as the sample-rate read; an out-of-range gain code selects index 0, and
        /// the change event then writes it back.
        /// </summary>
        private void Read_PGA_Gain_from_board() {
            byte reg_data = 0;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_ADC_PGA_gain(ref err_msg, ref reg_data);
            if (reg_data < pga_gain_dropdownbox.Items.Count) {
                pga_gain_dropdownbox.SelectedIndex = reg_data;
            } else {
                pga_gain_dropdownbox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The index, not the shown length, is sent, so choosing "1" sends 0 and choosing "10"
        /// sends 9.
        /// </summary>
        private void mov_avg_dropdownbox_SelectedIndexChanged(object sender, EventArgs e) {
            bool err;
            err = MAX11270_weightscaleH.Set_mov_avg_length((byte)mov_avg_dropdownbox.SelectedIndex);
            if (err) {
                txt_Status.Text += string.Format("Set moving average failed !!\r\n");
            }
        }

        /// <summary>
        /// An out-of-range length selects index 0 and, through the change handler, writes 0 back to
        /// the board.
        /// </summary>
        private void Read_moving_average_length_from_board() {
            byte avg_length = 0;
            char[] err_msg = new char[100];
            MAX11270_weightscaleH.Read_mov_avg_length(ref err_msg, ref avg_length);
            if (avg_length < mov_avg_dropdownbox.Items.Count) {
                mov_avg_dropdownbox.SelectedIndex = avg_length;
            } else {
                mov_avg_dropdownbox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refreshes every calibration text box and dropdown from the board. Dropdown reads can
        /// write back through their change handlers, while text boxes write back only on Leave or
        /// Enter.
        /// </summary>
        private void Read_settings_from_board_button_Click(object sender, EventArgs e) {
            Read_weight_offset_from_board();
            Read_weight_per_LSB_from_board();
            Read_ADC_samplerate_from_board();
            Read_PGA_Gain_from_board();
            Read_moving_average_length_from_board();
            Read_DAC_offset();
            Read_DAC_gain();
            Read_DAC_low_weight();
            Read_DAC_high_weight();
        }

        /// <summary>
        /// Shared Enter handler for all six parameter boxes; gray marks a value being edited and
        /// not yet sent.
        /// </summary>
        private void textbox_Enter(object sender, EventArgs e) {
            TextBox tb_sender = (TextBox)sender;
            tb_sender.BackColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// Shared Leave handler; the if statements are independent, but a box matches only one of
        /// them, so exactly one writer runs for each parameter box.
        /// </summary>
        private void textbox_Leave(object sender, EventArgs e) {
            TextBox tb_sender = (TextBox)sender;

            if (tb_sender == weight_offset_LSB_textbox) {
                Write_weight_offset_to_board();
            } if (tb_sender == weight_per_LSB_textbox) {
                Write_weight_per_LSB_to_board();
            } if (tb_sender == DAC_Offset_textbox) {
                Write_DAC_offset_to_board();
            } if (tb_sender == DAC_Gain_textbox) {
                Write_DAC_Volt_per_LSB_to_board();
            } if (tb_sender == DAC_0V_at_Xgram_textbox) {
                Write_DAC_low_weight_to_board();
            } if (tb_sender == DAC_10V_at_Xgram_textbox) {
                Write_DAC_high_weight_to_board();
            }
        }

        /// <summary>
        /// Character code 13 is Enter; pressing it writes the value at once without leaving the
        /// box, so the gray background turns white while focus stays.
        /// </summary>
        private void textbox_KeyPress(object sender, KeyPressEventArgs e) {
            if (Convert.ToInt32(e.KeyChar) == 13) {
                textbox_Leave(sender, null);
            }
        }

        /// <summary>
        /// Moving focus to the menu strip makes the focused parameter box raise Leave, which sends
        /// its value.
        /// </summary>
        private void something_Click(object sender, EventArgs e) {
            // Unfocus any text box
            MainMenuStrip.Focus();
        }
        /// <summary>
        /// Sets the flag the dialog wait loops check; the flags are form fields, so only one
        /// procedure's dialog can be answered at a time.
        /// </summary>
        private void cancel_button_onclick(object sender, System.EventArgs e) {
            cancel_button_was_clicked = true;
        }
        private void ok_button_onclick(object sender, System.EventArgs e) {
            ok_button_was_clicked = true;
        }
        /// <summary>
        /// Enter in a dialog text box acts like OK, ending the wait loop with whatever is typed.
        /// </summary>
        private void ENTER_hit_in_Editbox(object sender, KeyPressEventArgs e) {
            if (Convert.ToInt32(e.KeyChar) == 13) {
                ok_button_onclick(null, null);
            }
        }

        /* calibrate weight in autocal mode
          uses known_weight_gram */
        private void Calibrate_Weight_button_Click(object sender, EventArgs e) {
            // Ten readings at 500 ms intervals make each measurement phase take about five
            // seconds.
            const ushort samples = 10;
            int[] ADC_result = new int[(int)samples];
            // Sums of raw counts, divided by the sample count after each loop to give integer
            // averages; the remainder is dropped.
            int zero_weight = 0;
            int known_weight = 0;

            string text = "Remove all weights from Weight Scale,\r\n" +
                "avoid vibration/air-movement at platform as much as possible.\r\n";
            string caption = "Calibrate Zero Weight";
            DialogResult result;

            // Cancel at the first prompt returns before any reading or write.
            result = MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Cancel) {
                MessageBox.Show("Stopping Calibration Procedure, nothing was changed", caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            /* Process bar sample taking */
            Autocal_Form Show_Progress_Form = new Autocal_Form();
            Show_Progress_Form.Text = "Measuring Zero Weight";
            Show_Progress_Form.Height = 250;
            Show_Progress_Form.Width = 450;
            Show_Progress_Form.Visible = true;
            // Centers the progress window on the main form using the form's desktop position and
            // both sizes.
            Show_Progress_Form.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Show_Progress_Form.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Show_Progress_Form.Height / 2));
            Show_Progress_Form.BringToFront();
            Label Measuring_zero_label = new System.Windows.Forms.Label();
            Measuring_zero_label.Text = "Measuring Zero Weight. Please wait.";
            Measuring_zero_label.AutoSize = true;
            Measuring_zero_label.Location = new System.Drawing.Point(25, 90);
            Show_Progress_Form.Controls.Add(Measuring_zero_label);
            AlraVio.RingProgressBar Progress_bar = new AlraVio.RingProgressBar();
            Progress_bar.ProgressText = "Measuring...";
            Progress_bar.Value = 0;
            Progress_bar.Location = new Point(300, 40);
            Progress_bar.Width = 100;
            Progress_bar.Height = 100;
            Show_Progress_Form.Controls.Add(Progress_bar);
            Show_Progress_Form.Refresh();

            /* take samples and add to zero-point */
            for (int j = 0; j < samples; j++) {
                string message_text = string.Empty;

                // Any failed read aborts the whole procedure; nothing has been written yet at this
                // point, so the board keeps its old calibration.
                if (MAX11270_read_one_sample(ref message_text, ref ADC_result[j])) {
                    MessageBox.Show("Read data from board wasn't successful.\r\nStopping Calibration Procedure, nothing was changed", caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Show_Progress_Form.Close();
                    return;
                }
                // The 500 ms pause between reads spaces the samples out; the UI is not pumped
                // here, only repainted through Refresh.
                Thread.Sleep(500);
                zero_weight += ADC_result[j];
                /* show progress bar as well */
                Progress_bar.Value = 10 + (int)(100.0f * ((float)j / (float)samples));
                // Progress runs 10, 20, ... 100 for j = 0..9, since 10 + 100*j/10 adds ten per
                // sample.
                Show_Progress_Form.Refresh();
            }
            Progress_bar.Value = 100;
            Show_Progress_Form.Refresh();
            // Integer average; a sum of 1,000,005 over 10 samples gives 100,000.
            zero_weight /= samples;
            Show_Progress_Form.Close();

            /* Ask for the known weight to be placed on the scale */
            Autocal_Form Setup_Known_Weight_Form = new Autocal_Form();
            Setup_Known_Weight_Form.Text = "Setup Known Weight";
            Setup_Known_Weight_Form.Height = 250;
            Setup_Known_Weight_Form.Width = 450;
            Setup_Known_Weight_Form.Visible = true;
            Setup_Known_Weight_Form.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Setup_Known_Weight_Form.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Setup_Known_Weight_Form.Height / 2));
            Setup_Known_Weight_Form.BringToFront();
            Label Place_weight_label = new System.Windows.Forms.Label();
            Place_weight_label.Text = "Place a known weight of";
            Place_weight_label.AutoSize = true;
            Place_weight_label.Location = new System.Drawing.Point(25, 25);
            Setup_Known_Weight_Form.Controls.Add(Place_weight_label);
            TextBox Known_weight_tb = new System.Windows.Forms.TextBox();
            // Pre-fills the last confirmed known weight (1000.00 on the first run).
            Known_weight_tb.Text = string.Format("{0:0.00}", known_weight_gram);
            Known_weight_tb.Width = 60;
            Known_weight_tb.AutoSize = true;
            // Enter in this box counts as OK and ends the wait loop below.
            Known_weight_tb.KeyPress += new KeyPressEventHandler(ENTER_hit_in_Editbox);
            Known_weight_tb.Location = new Point(Place_weight_label.Location.X + Place_weight_label.Width + 10, Place_weight_label.Location.Y - 3);
            Setup_Known_Weight_Form.Controls.Add(Known_weight_tb);
            Label Gram_label = new System.Windows.Forms.Label();
            Gram_label.Text = "gram on the platform.";
            Gram_label.AutoSize = true;
            Gram_label.Location = new Point(Known_weight_tb.Location.X + Known_weight_tb.Width + 10, Place_weight_label.Location.Y);
            Setup_Known_Weight_Form.Controls.Add(Gram_label);
            Label Hint_label = new System.Windows.Forms.Label();
            Hint_label.Text = "To achieve precise results this weight should be more than 75%\r\n" +
                "of the weight scale capacity.\r\n\r\n" +
                "Avoid vibration/air-movement at platform as much as possible\r\n";
            Hint_label.AutoSize = true;
            Hint_label.Location = new System.Drawing.Point(25, 50);
            Setup_Known_Weight_Form.Controls.Add(Hint_label);
            AlraVio.WelrevexButton OK_button = new AlraVio.WelrevexButton();
            OK_button.Location = new Point(180, 150);
            OK_button.Text = "OK";
            OK_button.Click += new EventHandler(ok_button_onclick);
            Setup_Known_Weight_Form.Controls.Add(OK_button);
            AlraVio.WelrevexButton Cancel_button = new AlraVio.WelrevexButton();
            Cancel_button.Location = new Point(300, 150);
            Cancel_button.Text = "Cancel";
            Cancel_button.Click += new EventHandler(cancel_button_onclick);
            Setup_Known_Weight_Form.Controls.Add(Cancel_button);
            Setup_Known_Weight_Form.Refresh();
            // Both flags are cleared just before waiting so a click from an earlier dialog cannot
            // end this wait.
            ok_button_was_clicked = false;
            cancel_button_was_clicked = false;
            // Polls every 50 ms while DoEvents keeps the dialog responsive; the main window stays
            // live too, and the sampling timer keeps ticking during the wait.
            while (ok_button_was_clicked == false && cancel_button_was_clicked == false) {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            try {
                // The text is parsed even after Cancel; unparsable text aborts with an error
                // message, and only parsable text reaches the cancel check below.
                known_weight_gram = Convert.ToSingle(Known_weight_tb.Text);
            }
            catch {
                MessageBox.Show("Error reading manually entered known weight\r\nStopping here, nothing was changed.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Setup_Known_Weight_Form.Close();
                return;
            }
            Setup_Known_Weight_Form.Close();
            // Cancel after the zero measurement still leaves the board unchanged; the parsed known
            // weight stays stored in known_weight_gram for next time.
            if (cancel_button_was_clicked == true) {
                MessageBox.Show("Stopping Calibration Procedure, nothing was changed", "Calibrate known weight", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cancel_button_was_clicked = false;
                return;
            }

            /* Show process bar */
            Autocal_Form Show_Progress_Form2 = new Autocal_Form();
            Show_Progress_Form2.Text = "Measuring Known Weight";
            Show_Progress_Form2.Height = 250;
            Show_Progress_Form2.Width = 450;
            Show_Progress_Form2.Visible = true;
            Show_Progress_Form2.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Show_Progress_Form2.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Show_Progress_Form2.Height / 2));
            Show_Progress_Form2.BringToFront();
            Label Weighting_Label = new System.Windows.Forms.Label();
            Weighting_Label.Text = "Measuring Known Weight. Please wait.";
            Weighting_Label.AutoSize = true;
            Weighting_Label.Location = new System.Drawing.Point(25, 90);
            Show_Progress_Form2.Controls.Add(Weighting_Label);
            AlraVio.RingProgressBar Progress_bar2 = new AlraVio.RingProgressBar();
            Progress_bar2.ProgressText = "Measuring...";
            Progress_bar2.Value = 0;
            Progress_bar2.Location = new Point(300, 40);
            Progress_bar2.Width = 100;
            Progress_bar2.Height = 100;
            Show_Progress_Form2.Controls.Add(Progress_bar2);
            Show_Progress_Form2.Refresh();

            /* take samples and add to known_weight */
            for (int j = 0; j < samples; j++) {
                string message_text = string.Empty;

                // Same abort rule as the zero phase: a failed read stops the procedure before
                // anything is written.
                if (MAX11270_read_one_sample(ref message_text, ref ADC_result[j])) {
                    MessageBox.Show("Read data from board wasn't successful.\r\nStopping Calibration Procedure, nothing was changed", "Measure known weight Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Show_Progress_Form2.Close();
                    return;
                }
                Thread.Sleep(500);
                known_weight += ADC_result[j];
                /* show progress bar as well */
                Progress_bar2.Value = 10 + (int)(100.0f * ((float)j / (float)samples));
                Show_Progress_Form2.Refresh();
            }
            Progress_bar2.Value = 100;
            Show_Progress_Form2.Refresh();
            // Integer average of the ten loaded readings, in the same units as zero_weight.
            known_weight /= samples;
            Show_Progress_Form2.Close();

            // A span below 10000 counts only warns; the calibration continues and is written
            // anyway.
            if ((known_weight - zero_weight) < 10000) {
                MessageBox.Show(string.Format("Difference between Zero-Point and Known Weight was only {0:d} LSB,\r\n" +
                    "this will not result in precise measurements.\r\n" +
                    "Continuing anyways.", (known_weight - zero_weight)), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The averaged empty-scale reading becomes the zero offset in counts.
            weight_offset_LSB_textbox.Text = string.Format("{0:d}", zero_weight);
            // Weight per LSB is grams over the count span: 1000 g with zero 200,000 and loaded
            // 1,200,000 gives 1000/1,000,000 = 0.0010000000.
            weight_per_LSB_textbox.Text = string.Format("{0:0.0000000000}", known_weight_gram / (known_weight - zero_weight));

            // Both values go through the text boxes and the normal writers, so a failure shows in
            // the log and the manual tab already shows the new values.
            Write_weight_offset_to_board();
            Write_weight_per_LSB_to_board();
            text = "Calibration done. Board has been updated.\r\n" +
                   "Results are not stored in Flash yet.";
            caption = "Calibrate Weight Done";
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /* calibrate DAC in autocal mode */
        private void Calibrate_DAC_button_Click(object sender, EventArgs e) {
            // The two test codes sit 4096 counts from each end of the 16-bit range, giving 57344
            // counts between them.
            const ushort DAC_low_value = 4096;
            const ushort DAC_high_value = 61440;
            string caption;
            // Nominal voltages assume 10 V full scale over 65536 codes: 4096 gives 0.625 V and
            // 61440 gives 9.375 V, used as pre-filled guesses.
            double DAC_low_voltage = DAC_low_value * (10.0 / 65536);
            double DAC_high_voltage = DAC_high_value * (10.0 / 65536);

            /* Low DAC point */
            Autocal_Form Ask_For_Result = new Autocal_Form();
            Ask_For_Result.Text = "DAC Calibration - Low Point";
            Ask_For_Result.Height = 250;
            Ask_For_Result.Width = 450;
            Ask_For_Result.Visible = true;
            Ask_For_Result.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Ask_For_Result.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Ask_For_Result.Height / 2));
            Ask_For_Result.BringToFront();
            Label my_label = new System.Windows.Forms.Label();
            my_label.Text = "Measure output voltage using a precision multimeter";
            my_label.AutoSize = true;
            my_label.Location = new System.Drawing.Point(25, 25);
            Ask_For_Result.Controls.Add(my_label);
            Label my_label2 = new System.Windows.Forms.Label();
            my_label2.Text = "and enter the voltage here:";
            my_label2.AutoSize = true;
            my_label2.Location = new System.Drawing.Point(25, 50);
            Ask_For_Result.Controls.Add(my_label2);
            TextBox my_tb1 = new System.Windows.Forms.TextBox();
            // Pre-fills the nominal low voltage so that pressing Enter alone accepts the ideal
            // value.
            my_tb1.Text = string.Format("{0:0.0000}", DAC_low_voltage);
            my_tb1.Width = 60;
            my_tb1.AutoSize = true;
            my_tb1.KeyPress += new KeyPressEventHandler(ENTER_hit_in_Editbox);
            my_tb1.Location = new Point(my_label2.Location.X + my_label2.Width + 10, my_label2.Location.Y - 3);
            Ask_For_Result.Controls.Add(my_tb1);
            Label my_label4 = new System.Windows.Forms.Label();
            my_label4.Text = "V";
            my_label4.AutoSize = true;
            my_label4.Location = new Point(my_tb1.Location.X + my_tb1.Width + 10, my_label2.Location.Y);
            Ask_For_Result.Controls.Add(my_label4);
            AlraVio.WelrevexButton OK_button = new AlraVio.WelrevexButton();
            OK_button.Location = new Point(180, 150);
            OK_button.Text = "OK";
            OK_button.Click += new EventHandler(ok_button_onclick);
            Ask_For_Result.Controls.Add(OK_button);
            AlraVio.WelrevexButton Cancel_button = new AlraVio.WelrevexButton();
            Cancel_button.Location = new Point(300, 150);
            Cancel_button.Text = "Cancel";
            Cancel_button.Click += new EventHandler(cancel_button_onclick);
            Ask_For_Result.Controls.Add(Cancel_button);
            Ask_For_Result.Refresh();
            // Drives the output to the low code while the user measures, and keeps it there until
            // the next step.
            MAX11270_weightscaleH.Write_DAC_fixed_value(DAC_low_value);
            ok_button_was_clicked = false;
            cancel_button_was_clicked = false;
            while (ok_button_was_clicked == false && cancel_button_was_clicked == false) {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            try {
                // The typed voltage replaces the nominal one and becomes the measured low point
                // for the gain fit.
                DAC_low_voltage = Convert.ToSingle(my_tb1.Text);
            }
            catch {
                MessageBox.Show("Error reading manually entered voltage.\r\nStopping here, nothing was changed.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Ask_For_Result.Close();
                return;
            }
            Ask_For_Result.Close();
            caption = "Calibrate DAC low voltage";
            if (cancel_button_was_clicked == true) {
                MessageBox.Show("Stopping Calibration Procedure, nothing was changed", caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a fixed code has been written, Set_DAC_output_weight_results is called on
                // the cancel exits and at the end of the procedure.
                MAX11270_weightscaleH.Set_DAC_output_weight_results();
                cancel_button_was_clicked = false;
                return;
            }

            /* High DAC point */
            Ask_For_Result = new Autocal_Form();
            Ask_For_Result.Text = "DAC Calibration - High Point";
            Ask_For_Result.Height = 250;
            Ask_For_Result.Width = 450;
            Ask_For_Result.Visible = true;
            Ask_For_Result.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Ask_For_Result.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Ask_For_Result.Height / 2));
            Ask_For_Result.BringToFront();
            my_label = new System.Windows.Forms.Label();
            my_label.Text = "Measure output voltage using a precision multimeter";
            my_label.AutoSize = true;
            my_label.Location = new System.Drawing.Point(25, 25);
            Ask_For_Result.Controls.Add(my_label);
            my_label2 = new System.Windows.Forms.Label();
            my_label2.Text = "and enter the voltage here:";
            my_label2.AutoSize = true;
            my_label2.Location = new System.Drawing.Point(25, 50);
            Ask_For_Result.Controls.Add(my_label2);
            my_tb1 = new System.Windows.Forms.TextBox();
            my_tb1.Text = string.Format("{0:0.0000}", DAC_high_voltage);
            my_tb1.Width = 60;
            my_tb1.AutoSize = true;
            my_tb1.KeyPress += new KeyPressEventHandler(ENTER_hit_in_Editbox);
            my_tb1.Location = new Point(my_label2.Location.X + my_label2.Width + 10, my_label2.Location.Y - 3);
            Ask_For_Result.Controls.Add(my_tb1);
            my_label4 = new System.Windows.Forms.Label();
            my_label4.Text = "V";
            my_label4.AutoSize = true;
            my_label4.Location = new Point(my_tb1.Location.X + my_tb1.Width + 10, my_label2.Location.Y);
            Ask_For_Result.Controls.Add(my_label4);
            OK_button = new AlraVio.WelrevexButton();
            OK_button.Location = new Point(180, 150);
            OK_button.Text = "OK";
            OK_button.Click += new EventHandler(ok_button_onclick);
            Ask_For_Result.Controls.Add(OK_button);
            Cancel_button = new AlraVio.WelrevexButton();
            Cancel_button.Location = new Point(300, 150);
            Cancel_button.Text = "Cancel";
            Cancel_button.Click += new EventHandler(cancel_button_onclick);
            Ask_For_Result.Controls.Add(Cancel_button);
            Ask_For_Result.Refresh();
            // Switches the output to the high code only after the low point has been accepted.
            MAX11270_weightscaleH.Write_DAC_fixed_value(DAC_high_value);
            ok_button_was_clicked = false;
            cancel_button_was_clicked = false;
            while ((ok_button_was_clicked == false) && (cancel_button_was_clicked == false)) {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            try {
                DAC_high_voltage = Convert.ToSingle(my_tb1.Text);
            }
            catch {
                MessageBox.Show("Error reading manually entered voltage.\r\nStopping here, nothing was changed.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Ask_For_Result.Close();
                return;
            }
            Ask_For_Result.Close();
            caption = "Calibrate DAC low voltage";
            if (cancel_button_was_clicked == true) {
                MessageBox.Show("Stopping Calibration Procedure, nothing was changed", caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MAX11270_weightscaleH.Set_DAC_output_weight_results();
                cancel_button_was_clicked = false;
                return;
            }

            /* final result */
            Ask_For_Result = new Autocal_Form();
            Ask_For_Result.Text = "DAC Calibration - Results";
            Ask_For_Result.Height = 250;
            Ask_For_Result.Width = 450;
            Ask_For_Result.Visible = true;
            Ask_For_Result.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Ask_For_Result.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Ask_For_Result.Height / 2));
            Ask_For_Result.BringToFront();
            my_label = new System.Windows.Forms.Label();
            // The codes are shown in hex: 4096 appears as 1000 and 61440 as f000.
            my_label.Text = string.Format("DAC value {0:x4} results in {1:0.000000}V\r\nDAC value {2:x4} results in {3:0.000000}V", DAC_low_value, DAC_low_voltage, DAC_high_value, DAC_high_voltage);
            my_label.AutoSize = true;
            my_label.Location = new System.Drawing.Point(25, 25);
            Ask_For_Result.Controls.Add(my_label);

            // Gain is the volt change per code between the two points. Nominal values give 8.75 V
            // / 57344 = 0.000152587890625 V per LSB.
            double DAC_gain_LSB = (DAC_high_voltage - DAC_low_voltage) / (DAC_high_value - DAC_low_value);
            // The offset is the low code minus the code the fitted line predicts for the measured
            // low voltage. With 0.63 V and 9.38 V, 0.63 / gain = 4128.77, which rounds to 4129, so
            // the offset is 4096 - 4129 = -33.
            int DAC_offset_LSB;
            try {
                DAC_offset_LSB = DAC_low_value - Convert.ToInt32((DAC_low_voltage / DAC_gain_LSB));
            }
            catch {
                MessageBox.Show("Error: the two voltages give no DAC gain.\r\nStopping here, nothing was changed.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Ask_For_Result.Close();
                return;
            }

            Label my_label3 = new System.Windows.Forms.Label();
            my_label3.Text = string.Format("Results:\r\nDAC gain {0:0.0000000000}V/LSB\r\nDAC offset {1:d}LSB ", DAC_gain_LSB, DAC_offset_LSB);
            my_label3.AutoSize = true;
            my_label3.Location = new System.Drawing.Point(25, 70);
            Ask_For_Result.Controls.Add(my_label3);
            OK_button = new AlraVio.WelrevexButton();
            OK_button.Location = new Point(300, 150);
            OK_button.Text = "OK";
            OK_button.Click += new EventHandler(ok_button_onclick);
            Ask_For_Result.Controls.Add(OK_button);
            Ask_For_Result.Refresh();
            // Rewrites the high code while the results window is shown, so the output stays at the
            // high point until the user confirms.
            MAX11270_weightscaleH.Write_DAC_fixed_value(DAC_high_value);
            ok_button_was_clicked = false;
            cancel_button_was_clicked = false;
            // This window has only OK; the flags are still both cleared so a stale cancel from the
            // previous step cannot end this wait.
            while (ok_button_was_clicked == false && cancel_button_was_clicked == false) {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            Ask_For_Result.Close();
            caption = "Calibrate DAC low voltage";
            if (cancel_button_was_clicked == true) {
                MessageBox.Show("Stopping Calibration Procedure, nothing was changed", caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                MAX11270_weightscaleH.Set_DAC_output_weight_results();
                cancel_button_was_clicked = false;
                return;
            }
            /* save results */
            DAC_Offset_textbox.Text = string.Format("{0:d}", DAC_offset_LSB);
            // The values pass through the text boxes and the normal writers, which also show them
            // on the manual tab.
            DAC_Gain_textbox.Text = string.Format("{0:0.0000000000}", DAC_gain_LSB);
            // Offset is written before gain, then the fixed-code mode is ended; an offset beyond
            // the Int16 range would be sent as 0 by Write_DAC_offset_to_board.
            Write_DAC_offset_to_board();
            Write_DAC_Volt_per_LSB_to_board();
            MAX11270_weightscaleH.Set_DAC_output_weight_results();
        }


        /* Ask for weight scale bot High and Low output and set it to board and textboxes */
        private void Calibrate_Output_button_Click(object sender, EventArgs e) {
            /* Get Low output */
            Autocal_Form Ask_For_Result = new Autocal_Form();
            // Asks for the two weights that map to 0 V and 10 V output; no measurement is taken,
            // the typed values are simply sent.
            Ask_For_Result.Height = 250;
            Ask_For_Result.Width = 450;
            Ask_For_Result.Text = "Calibrate Output";
            Ask_For_Result.Visible = true;
            Ask_For_Result.Location = new System.Drawing.Point(this.DesktopLocation.X + (this.Width / 2) - (Ask_For_Result.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (Ask_For_Result.Height / 2));
            Ask_For_Result.BringToFront();
            Label Enter_low_output_label = new System.Windows.Forms.Label();
            Enter_low_output_label.Text = "Enter the weight that should produce  0V output level here:";
            Enter_low_output_label.AutoSize = true;
            Enter_low_output_label.Location = new System.Drawing.Point(25, 25);
            Ask_For_Result.Controls.Add(Enter_low_output_label);
            TextBox Enter_low_output_tb = new System.Windows.Forms.TextBox();
            // Pre-fills from the manual tab, so the dialog starts with the last values read from
            // or written to the board.
            Enter_low_output_tb.Text = DAC_0V_at_Xgram_textbox.Text;
            Enter_low_output_tb.Width = 60;
            Enter_low_output_tb.AutoSize = true;
            Enter_low_output_tb.KeyPress += new KeyPressEventHandler(ENTER_hit_in_Editbox);
            Enter_low_output_tb.Location = new Point(Enter_low_output_label.Location.X + Enter_low_output_label.Width + 10, Enter_low_output_label.Location.Y - 3);
            Ask_For_Result.Controls.Add(Enter_low_output_tb);
            Label Enter_high_ouput_label = new System.Windows.Forms.Label();
            Enter_high_ouput_label.Text = "Enter the weight that should produce 10V output level here:";
            Enter_high_ouput_label.AutoSize = true;
            Enter_high_ouput_label.Location = new System.Drawing.Point(25, 50);
            Ask_For_Result.Controls.Add(Enter_high_ouput_label);
            TextBox Enter_high_output_tb = new System.Windows.Forms.TextBox();
            Enter_high_output_tb.Text = DAC_10V_at_Xgram_textbox.Text;
            Enter_high_output_tb.Width = 60;
            Enter_high_output_tb.AutoSize = true;
            Enter_high_output_tb.KeyPress += new KeyPressEventHandler(ENTER_hit_in_Editbox);
            // The high box takes the low label's X position so both edit boxes line up in one
            // column.
            Enter_high_output_tb.Location = new Point(Enter_low_output_label.Location.X + Enter_low_output_label.Width + 10, Enter_high_ouput_label.Location.Y - 3);
            Ask_For_Result.Controls.Add(Enter_high_output_tb);
            AlraVio.WelrevexButton OK_button = new AlraVio.WelrevexButton();
            OK_button.Location = new Point(180, 150);
            OK_button.Text = "OK";
            OK_button.Click += new EventHandler(ok_button_onclick);
            Ask_For_Result.Controls.Add(OK_button);
            AlraVio.WelrevexButton Cancel_button = new AlraVio.WelrevexButton();
            Cancel_button.Location = new Point(300, 150);
            Cancel_button.Text = "Cancel";
            Cancel_button.Click += new EventHandler(cancel_button_onclick);
            Ask_For_Result.Controls.Add(Cancel_button);
            Ask_For_Result.Refresh();
            // Same flag reset and DoEvents wait as the other procedures; Enter in either box
            // counts as OK.
            ok_button_was_clicked = false;
            cancel_button_was_clicked = false;
            while (ok_button_was_clicked == false && cancel_button_was_clicked == false) {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            float low_output_result = 0.0f;
            float high_output_result = 1000.0f;
            try {
                // Both weights are parsed together; if either fails, nothing is written, and no
                // check is made that the low weight is below the high one.
                low_output_result = Convert.ToSingle(Enter_low_output_tb.Text);
                high_output_result = Convert.ToSingle(Enter_high_output_tb.Text);
            }
            catch {
                MessageBox.Show("Error reading manually entered weights in gram.\r\nStopping here, nothing was changed.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Ask_For_Result.Close();
                return;
            }
            Ask_For_Result.Close();
            string caption = "Output Levels NOT updated";
            if (cancel_button_was_clicked == true) {
                MessageBox.Show("Cancelled.\r\nStopping Output Level Setup Procedure, nothing was changed", caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cancel_button_was_clicked = false;
                return;
            } else {
                /* update textboxes and board */
                DAC_0V_at_Xgram_textbox.Text = string.Format("{0:0.00}", low_output_result);
                // Values are reformatted to two decimals before the writers parse them again, so
                // the board gets the rounded numbers.
                DAC_10V_at_Xgram_textbox.Text = string.Format("{0:0.00}", high_output_result);
                // Low weight is written before high; each writer logs its own success or failure.
                Write_DAC_low_weight_to_board();
                Write_DAC_high_weight_to_board();
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the plot and timer1, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers this form relies on:
        /// Leave, Enter and KeyPress on the six parameter boxes, SelectedIndexChanged on the three
        /// dropdowns, and a 500 ms timer1 Tick. The dropdown item order defines the codes sent to
        /// the board, and the plot's 1024-sample X range and disabled Y autoscale are replaced at
        /// run time by Sample_Once_button_Click.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Ixvotix.PlotLab.ScopeChannel scopeChannel1 = new Ixvotix.PlotLab.ScopeChannel();
            Ixvotix.PlotLab.ScopePoints scopePoints1 = new Ixvotix.PlotLab.ScopePoints();
            Vcl.VclPen vclPen29 = new Vcl.VclPen();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MAX11270_weightscale_calibration_GUI));
            Ixvotix.PlotLab.ScopeChannel scopeChannel2 = new Ixvotix.PlotLab.ScopeChannel();
            Ixvotix.PlotLab.ScopePoints scopePoints2 = new Ixvotix.PlotLab.ScopePoints();
            Vcl.VclPen vclPen30 = new Vcl.VclPen();
            Ixvotix.PlotLab.ScopeDataView scopeDataView5 = new Ixvotix.PlotLab.ScopeDataView();
            Ixvotix.PlotLab.DisplayViewBackground displayViewBackground1 = new Ixvotix.PlotLab.DisplayViewBackground();
            Ixvotix.PlotLab.DisplayGridLineSettings displayGridLineSettings1 = new Ixvotix.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen vclPen31 = new Vcl.VclPen();
            Ixvotix.PlotLab.DataDisplayHighlighting dataDisplayHighlighting5 = new Ixvotix.PlotLab.DataDisplayHighlighting();
            Ixvotix.PlotLab.ChannelItemHighlighting channelItemHighlighting1 = new Ixvotix.PlotLab.ChannelItemHighlighting();
            Ixvotix.PlotLab.ChannelItemHighlighting channelItemHighlighting2 = new Ixvotix.PlotLab.ChannelItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting1 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting2 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting3 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting4 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting5 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            Ixvotix.PlotLab.ChannelMouseHitPoint channelMouseHitPoint5 = new Ixvotix.PlotLab.ChannelMouseHitPoint();
            Ixvotix.SignalLab.OptionalLabel optionalLabel1 = new Ixvotix.SignalLab.OptionalLabel();
            Ixvotix.PlotLab.DisplayItemHighlighting displayItemHighlighting6 = new Ixvotix.PlotLab.DisplayItemHighlighting();
            OpenWire.Proxy.PinList pinList1 = new OpenWire.Proxy.PinList();
            Ixvotix.PlotLab.ScopeLegendView scopeLegendView5 = new Ixvotix.PlotLab.ScopeLegendView();
            Ixvotix.PlotLab.DisplayViewBackground displayViewBackground2 = new Ixvotix.PlotLab.DisplayViewBackground();
            Ixvotix.PlotLab.LegendViewButtonSettings legendViewButtonSettings5 = new Ixvotix.PlotLab.LegendViewButtonSettings();
            Ixvotix.PlotLab.LegendGroup legendGroup1 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel1 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.LegendGroup legendGroup2 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel2 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.LegendGroup legendGroup3 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel3 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.LegendGroup legendGroup4 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel4 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.LegendGroup legendGroup5 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel5 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.LegendGroup legendGroup6 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel6 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.LegendGroup legendGroup7 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel7 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.DisplayViewSize displayViewSize1 = new Ixvotix.PlotLab.DisplayViewSize();
            Ixvotix.PlotLab.LegendGroup legendGroup8 = new Ixvotix.PlotLab.LegendGroup();
            Ixvotix.PlotLab.DisplayLabel displayLabel8 = new Ixvotix.PlotLab.DisplayLabel();
            Ixvotix.PlotLab.DisplayTitle displayTitle5 = new Ixvotix.PlotLab.DisplayTitle();
            Ixvotix.PlotLab.DisplayViewBackground displayViewBackground3 = new Ixvotix.PlotLab.DisplayViewBackground();
            Ixvotix.PlotLab.DisplayViewSize displayViewSize2 = new Ixvotix.PlotLab.DisplayViewSize();
            Ixvotix.PlotLab.DisplayToolBar displayToolBar5 = new Ixvotix.PlotLab.DisplayToolBar();
            Ixvotix.PlotLab.DisplayToolBarButtons displayToolBarButtons5 = new Ixvotix.PlotLab.DisplayToolBarButtons();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton1 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton2 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton3 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton4 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton5 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton6 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton7 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton8 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton9 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton10 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton11 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton12 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.ToolBarPosition toolBarPosition5 = new Ixvotix.PlotLab.ToolBarPosition();
            Ixvotix.PlotLab.DisplayTrails displayTrails5 = new Ixvotix.PlotLab.DisplayTrails();
            Ixvotix.PlotLab.ScopeXAxis scopeXAxis5 = new Ixvotix.PlotLab.ScopeXAxis();
            Ixvotix.PlotLab.DisplayTitleLabel displayTitleLabel1 = new Ixvotix.PlotLab.DisplayTitleLabel();
            Ixvotix.PlotLab.DisplayViewBackground displayViewBackground4 = new Ixvotix.PlotLab.DisplayViewBackground();
            Ixvotix.PlotLab.ViewButtonSettings viewButtonSettings1 = new Ixvotix.PlotLab.ViewButtonSettings();
            Ixvotix.PlotLab.DisplayAxisCursorSettings displayAxisCursorSettings1 = new Ixvotix.PlotLab.DisplayAxisCursorSettings();
            Ixvotix.PlotLab.DisplayGridDirectionalLinesSettings displayGridDirectionalLinesSettings1 = new Ixvotix.PlotLab.DisplayGridDirectionalLinesSettings();
            Ixvotix.PlotLab.DisplayGridLineSettings displayGridLineSettings2 = new Ixvotix.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen vclPen32 = new Vcl.VclPen();
            Ixvotix.PlotLab.DisplayGridLineSettings displayGridLineSettings3 = new Ixvotix.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen vclPen33 = new Vcl.VclPen();
            Ixvotix.PlotLab.AxisFormat axisFormat1 = new Ixvotix.PlotLab.AxisFormat();
            Ixvotix.PlotLab.MajorTicks majorTicks1 = new Ixvotix.PlotLab.MajorTicks();
            Ixvotix.PlotLab.TicksStart ticksStart1 = new Ixvotix.PlotLab.TicksStart();
            Ixvotix.PlotLab.MaxAxisValue maxAxisValue1 = new Ixvotix.PlotLab.MaxAxisValue();
            Ixvotix.PlotLab.DisplayValueRange displayValueRange1 = new Ixvotix.PlotLab.DisplayValueRange();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue1 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue2 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.BasicAxisValue basicAxisValue1 = new Ixvotix.PlotLab.BasicAxisValue();
            Ixvotix.PlotLab.ScopeMaxSample scopeMaxSample5 = new Ixvotix.PlotLab.ScopeMaxSample();
            Ixvotix.PlotLab.AxisValue axisValue1 = new Ixvotix.PlotLab.AxisValue();
            Ixvotix.PlotLab.DisplayValueRange displayValueRange2 = new Ixvotix.PlotLab.DisplayValueRange();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue3 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue4 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.BasicAxisValue basicAxisValue2 = new Ixvotix.PlotLab.BasicAxisValue();
            Ixvotix.PlotLab.MinorTicks minorTicks1 = new Ixvotix.PlotLab.MinorTicks();
            Ixvotix.PlotLab.AxisToolBar axisToolBar1 = new Ixvotix.PlotLab.AxisToolBar();
            Ixvotix.PlotLab.AxisToolBarButtons axisToolBarButtons1 = new Ixvotix.PlotLab.AxisToolBarButtons();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton13 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton14 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton15 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton16 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.ScopeXAxisUnitScale scopeXAxisUnitScale5 = new Ixvotix.PlotLab.ScopeXAxisUnitScale();
            Ixvotix.PlotLab.DisplayViewSize displayViewSize3 = new Ixvotix.PlotLab.DisplayViewSize();
            Ixvotix.PlotLab.DisplayAxisZoom displayAxisZoom1 = new Ixvotix.PlotLab.DisplayAxisZoom();
            Ixvotix.PlotLab.DisplayValueRange displayValueRange3 = new Ixvotix.PlotLab.DisplayValueRange();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue5 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue6 = new Ixvotix.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin statePin1 = new OpenWire.Proxy.StatePin();
            OpenWire.Proxy.PinList pinList2 = new OpenWire.Proxy.PinList();
            Ixvotix.PlotLab.ScopeYAxis scopeYAxis5 = new Ixvotix.PlotLab.ScopeYAxis();
            Ixvotix.PlotLab.ScopeAutoScaling scopeAutoScaling5 = new Ixvotix.PlotLab.ScopeAutoScaling();
            Ixvotix.PlotLab.ScopeAutoScalingSpace scopeAutoScalingSpace1 = new Ixvotix.PlotLab.ScopeAutoScalingSpace();
            Ixvotix.PlotLab.ScopeAutoScalingSpace scopeAutoScalingSpace2 = new Ixvotix.PlotLab.ScopeAutoScalingSpace();
            Ixvotix.PlotLab.DisplayTitleLabel displayTitleLabel2 = new Ixvotix.PlotLab.DisplayTitleLabel();
            Ixvotix.PlotLab.DisplayViewBackground displayViewBackground5 = new Ixvotix.PlotLab.DisplayViewBackground();
            Ixvotix.PlotLab.ViewButtonSettings viewButtonSettings2 = new Ixvotix.PlotLab.ViewButtonSettings();
            Ixvotix.PlotLab.DisplayAxisCursorSettings displayAxisCursorSettings2 = new Ixvotix.PlotLab.DisplayAxisCursorSettings();
            Ixvotix.PlotLab.DisplayGridDirectionalLinesSettings displayGridDirectionalLinesSettings2 = new Ixvotix.PlotLab.DisplayGridDirectionalLinesSettings();
            Ixvotix.PlotLab.DisplayGridLineSettings displayGridLineSettings4 = new Ixvotix.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen vclPen34 = new Vcl.VclPen();
            Ixvotix.PlotLab.DisplayGridLineSettings displayGridLineSettings5 = new Ixvotix.PlotLab.DisplayGridLineSettings();
            Vcl.VclPen vclPen35 = new Vcl.VclPen();
            Ixvotix.PlotLab.AxisFormat axisFormat2 = new Ixvotix.PlotLab.AxisFormat();
            Ixvotix.PlotLab.MajorTicks majorTicks2 = new Ixvotix.PlotLab.MajorTicks();
            Ixvotix.PlotLab.TicksStart ticksStart2 = new Ixvotix.PlotLab.TicksStart();
            Ixvotix.PlotLab.MaxAxisValue maxAxisValue2 = new Ixvotix.PlotLab.MaxAxisValue();
            Ixvotix.PlotLab.DisplayValueRange displayValueRange4 = new Ixvotix.PlotLab.DisplayValueRange();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue7 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue8 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.BasicAxisValue basicAxisValue3 = new Ixvotix.PlotLab.BasicAxisValue();
            Ixvotix.PlotLab.AxisValue axisValue2 = new Ixvotix.PlotLab.AxisValue();
            Ixvotix.PlotLab.DisplayValueRange displayValueRange5 = new Ixvotix.PlotLab.DisplayValueRange();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue9 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue10 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.BasicAxisValue basicAxisValue4 = new Ixvotix.PlotLab.BasicAxisValue();
            Ixvotix.PlotLab.MinorTicks minorTicks2 = new Ixvotix.PlotLab.MinorTicks();
            Ixvotix.PlotLab.AxisToolBar axisToolBar2 = new Ixvotix.PlotLab.AxisToolBar();
            Ixvotix.PlotLab.AxisToolBarButtons axisToolBarButtons2 = new Ixvotix.PlotLab.AxisToolBarButtons();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton17 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton18 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton19 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayToolBarButton displayToolBarButton20 = new Ixvotix.PlotLab.DisplayToolBarButton();
            Ixvotix.PlotLab.DisplayViewSize displayViewSize4 = new Ixvotix.PlotLab.DisplayViewSize();
            Ixvotix.PlotLab.DisplayAxisZoom displayAxisZoom2 = new Ixvotix.PlotLab.DisplayAxisZoom();
            Ixvotix.PlotLab.DisplayValueRange displayValueRange6 = new Ixvotix.PlotLab.DisplayValueRange();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue11 = new Ixvotix.PlotLab.DisplayOptionalValue();
            Ixvotix.PlotLab.DisplayOptionalValue displayOptionalValue12 = new Ixvotix.PlotLab.DisplayOptionalValue();
            OpenWire.Proxy.StatePin statePin2 = new OpenWire.Proxy.StatePin();
            Ixvotix.PlotLab.DisplayZoom displayZoom5 = new Ixvotix.PlotLab.DisplayZoom();
            txt_Status = new System.Windows.Forms.TextBox();
            ss_Status = new AlraVio.WelrevexStatusStrip();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tsm_exit = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            technicalDocsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tsm_EVKitDatasheet = new System.Windows.Forms.ToolStripMenuItem();
            tsm_ICDatasheet = new System.Windows.Forms.ToolStripMenuItem();
            tsm_about = new System.Windows.Forms.ToolStripMenuItem();
            btn_Clear = new AlraVio.WelrevexButton();
            welrevexGroupBox1 = new AlraVio.WelrevexGroupBox();
            label1 = new System.Windows.Forms.Label();
            Sample_Continuously_button = new AlraVio.WelrevexButton();
            MAX11270_History_Plot = new Ixvotix.PlotLab.Scope(components);
            timer1 = new System.Windows.Forms.Timer(components);
            ADC_counts_textbox = new System.Windows.Forms.TextBox();
            weight_offset_LSB_textbox = new System.Windows.Forms.TextBox();
            weight_per_LSB_textbox = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            Weight_in_gram_textbox = new System.Windows.Forms.TextBox();
            plot_weight_radiobutton = new AlraVio.WelrevexRadioButton();
            plot_lsb_radiobutton = new AlraVio.WelrevexRadioButton();
            Plot_Autoscale_checkbox = new AlraVio.WelrevexCheckBox();
            Tab_Sheet = new AlraVio.WelrevexTabControl();
            Automatic_Calibration_TabPage = new System.Windows.Forms.TabPage();
            Save_Cal_to_Flash = new AlraVio.WelrevexButton();
            Calibrate_Output_button = new AlraVio.WelrevexButton();
            Calibrate_DAC_button = new AlraVio.WelrevexButton();
            Calibrate_Weight_button = new AlraVio.WelrevexButton();
            Manual_Calibration_TabPage = new System.Windows.Forms.TabPage();
            Read_from_board_button = new AlraVio.WelrevexButton();
            welrevexGroupBox4 = new AlraVio.WelrevexGroupBox();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            DAC_10V_at_Xgram_textbox = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            DAC_0V_at_Xgram_textbox = new System.Windows.Forms.TextBox();
            welrevexGroupBox3 = new AlraVio.WelrevexGroupBox();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            DAC_Gain_textbox = new System.Windows.Forms.TextBox();
            DAC_Offset_textbox = new System.Windows.Forms.TextBox();
            welrevexGroupBox2 = new AlraVio.WelrevexGroupBox();
            Save_Cal_to_Flash_button = new AlraVio.WelrevexButton();
            Special_Calibration_TabPage = new System.Windows.Forms.TabPage();
            label8 = new System.Windows.Forms.Label();
            pga_gain_dropdownbox = new System.Windows.Forms.ComboBox();
            mov_avg_dropdownbox = new System.Windows.Forms.ComboBox();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            sample_rate_dropdownbox = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            Stop_Sample_Continuously_button = new AlraVio.WelrevexButton();
            welrevexGroupBox5 = new AlraVio.WelrevexGroupBox();
            welrevexGroupBox6 = new AlraVio.WelrevexGroupBox();
            menuStrip1.SuspendLayout();
            welrevexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MAX11270_History_Plot)).BeginInit();
            Tab_Sheet.SuspendLayout();
            Automatic_Calibration_TabPage.SuspendLayout();
            Manual_Calibration_TabPage.SuspendLayout();
            welrevexGroupBox4.SuspendLayout();
            welrevexGroupBox3.SuspendLayout();
            welrevexGroupBox2.SuspendLayout();
            Special_Calibration_TabPage.SuspendLayout();
            welrevexGroupBox5.SuspendLayout();
            welrevexGroupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Status
            // 
            txt_Status.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txt_Status.BackColor = Color.White;
            txt_Status.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txt_Status.Location = new Point(7, 32);
            txt_Status.Multiline = true;
            txt_Status.Name = "txt_Status";
            txt_Status.ReadOnly = true;
            txt_Status.ScrollBars = ScrollBars.Vertical;
            txt_Status.Size = new Size(1111, 105);
            txt_Status.TabIndex = 2;
            txt_Status.TabStop = false;
            txt_Status.TextChanged += new EventHandler(txt_Status_TextChanged);
            // 
            // ss_Status
            // 
            ss_Status.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ss_Status.Location = new Point(0, 661);
            ss_Status.Name = "ss_Status";
            ss_Status.Padding = new Padding(1, 0, 12, 0);
            ss_Status.Size = new Size(1145, 22);
            ss_Status.TabIndex = 4;
            ss_Status.Text = "welrevexStatusStrip1";
            // 
            // menuStrip1
            // 
            menuStrip1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            menuStrip1.Items.AddRange(new ToolStripItem[] {
                fileToolStripMenuItem,
                helpToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(5, 2, 0, 2);
            menuStrip1.Size = new Size(1145, 24);
            menuStrip1.TabIndex = 5;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                tsm_exit});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(41, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // tsm_exit
            // 
            tsm_exit.Name = "tsm_exit";
            tsm_exit.Size = new Size(99, 22);
            tsm_exit.Text = "E&xit";
            tsm_exit.Click += new EventHandler(tsm_exit_Click);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                technicalDocsToolStripMenuItem,
                tsm_about});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(46, 20);
            helpToolStripMenuItem.Text = "&Help";
            // 
            // technicalDocsToolStripMenuItem
            // 
            technicalDocsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                tsm_EVKitDatasheet,
                tsm_ICDatasheet});
            technicalDocsToolStripMenuItem.Name = "technicalDocsToolStripMenuItem";
            technicalDocsToolStripMenuItem.Size = new Size(164, 22);
            technicalDocsToolStripMenuItem.Text = "Technical Docs";
            // 
            // tsm_EVKitDatasheet
            // 
            tsm_EVKitDatasheet.Name = "tsm_EVKitDatasheet";
            tsm_EVKitDatasheet.Size = new Size(177, 22);
            tsm_EVKitDatasheet.Text = "EV Kit Datasheet";
            tsm_EVKitDatasheet.Click += new EventHandler(tsm_EVKitDatasheet_Click);
            // 
            // tsm_ICDatasheet
            // 
            tsm_ICDatasheet.Name = "tsm_ICDatasheet";
            tsm_ICDatasheet.Size = new Size(177, 22);
            tsm_ICDatasheet.Text = "IC Datasheet";
            tsm_ICDatasheet.Click += new EventHandler(tsm_ICDatasheet_Click);
            // 
            // tsm_about
            // 
            tsm_about.Name = "tsm_about";
            tsm_about.Size = new Size(164, 22);
            tsm_about.Text = "About...";
            tsm_about.Click += new EventHandler(tsm_about_Click);
            // 
            // btn_Clear
            // 
            btn_Clear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Clear.Location = new Point(1037, 5);
            btn_Clear.Name = "btn_Clear";
            btn_Clear.Size = new Size(81, 22);
            btn_Clear.TabIndex = 6;
            btn_Clear.Text = "Clear Log";
            btn_Clear.UseVisualStyleBackColor = true;
            btn_Clear.Click += new EventHandler(btn_Clear_Click);
            // 
            // welrevexGroupBox1
            // 
            welrevexGroupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            welrevexGroupBox1.BackgroundColor = Color.White;
            welrevexGroupBox1.Controls.Add(label1);
            welrevexGroupBox1.Controls.Add(btn_Clear);
            welrevexGroupBox1.Controls.Add(txt_Status);
            welrevexGroupBox1.Location = new Point(8, 508);
            welrevexGroupBox1.Name = "welrevexGroupBox1";
            welrevexGroupBox1.Size = new Size(1126, 144);
            welrevexGroupBox1.TabIndex = 9;
            welrevexGroupBox1.TabStop = false;
            welrevexGroupBox1.Text = "welrevexGroupBox1";
            welrevexGroupBox1.TitleEnable = false;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(7, 8);
            label1.Name = "label1";
            label1.Size = new Size(78, 17);
            label1.TabIndex = 6;
            label1.Text = "Status Log";
            // 
            // Sample_Continuously_button
            // 
            Sample_Continuously_button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Sample_Continuously_button.Location = new Point(622, 119);
            Sample_Continuously_button.Name = "Sample_Continuously_button";
            Sample_Continuously_button.Size = new Size(146, 23);
            Sample_Continuously_button.TabIndex = 10;
            Sample_Continuously_button.Text = "Sample Continuously";
            Sample_Continuously_button.UseVisualStyleBackColor = true;
            Sample_Continuously_button.Visible = false;
            Sample_Continuously_button.Click += new EventHandler(Sample_Continuously_button_Click);
            // 
            // MAX11270_History_Plot
            // 
            MAX11270_History_Plot.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MAX11270_History_Plot.BackColor = Color.White;
            scopeChannel1.Color = Color.FromArgb(0, 178, 169);
            scopeChannel1.MouseCursor = Cursors.Default;
            scopeChannel1.Name = "Scope";
            scopePoints1.Brush = new Vcl.VclBrush(Color.FromArgb(255, 0, 0), 0);
            vclPen29.Color = Color.FromArgb(255, 0, 0);
            vclPen29.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen29.InternalData")));
            scopePoints1.Pen = vclPen29;
            scopePoints1.Size = 3u;
            scopeChannel1.Points = scopePoints1;
            scopeChannel1.Width = 2;
            scopeChannel1.XAxisIndex = 0;
            scopeChannel1.YAxisIndex = 0;
            scopeChannel2.Color = Color.FromArgb(0, 178, 169);
            scopeChannel2.MouseCursor = Cursors.Default;
            scopeChannel2.Name = "FFT";
            scopePoints2.Brush = new Vcl.VclBrush(Color.FromArgb(255, 0, 0), 0);
            vclPen30.Color = Color.FromArgb(255, 0, 0);
            vclPen30.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen30.InternalData")));
            scopePoints2.Pen = vclPen30;
            scopePoints2.Size = 3u;
            scopeChannel2.Points = scopePoints2;
            scopeChannel2.Width = 2;
            scopeChannel2.XAxisIndex = 0;
            scopeChannel2.YAxisIndex = 0;
            MAX11270_History_Plot.Channels.AddRange(new Ixvotix.PlotLab.ScopeChannel[] {
                scopeChannel1,
                scopeChannel2});
            displayViewBackground1.Color = Color.FromArgb(255, 255, 255);
            scopeDataView5.Background = displayViewBackground1;
            vclPen31.Color = Color.FromArgb(0, 0, 0);
            vclPen31.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen31.InternalData")));
            displayGridLineSettings1.Pen = vclPen31;
            scopeDataView5.Border = displayGridLineSettings1;
            MAX11270_History_Plot.DataView = scopeDataView5;
            MAX11270_History_Plot.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            channelItemHighlighting1.Color = Color.FromArgb(255, 255, 255);
            dataDisplayHighlighting5.ChannelLinks = channelItemHighlighting1;
            channelItemHighlighting2.Color = Color.FromArgb(206, 206, 206);
            dataDisplayHighlighting5.Channels = channelItemHighlighting2;
            displayItemHighlighting1.Color = Color.FromArgb(211, 211, 211);
            dataDisplayHighlighting5.CursorLinks = displayItemHighlighting1;
            displayItemHighlighting2.Color = Color.FromArgb(211, 211, 211);
            dataDisplayHighlighting5.Cursors = displayItemHighlighting2;
            displayItemHighlighting3.Color = Color.FromArgb(211, 211, 211);
            dataDisplayHighlighting5.Ellipses = displayItemHighlighting3;
            displayItemHighlighting4.Color = Color.FromArgb(211, 211, 211);
            dataDisplayHighlighting5.Labels = displayItemHighlighting4;
            displayItemHighlighting5.Color = Color.FromArgb(211, 211, 211);
            dataDisplayHighlighting5.Markers = displayItemHighlighting5;
            channelMouseHitPoint5.Color = Color.FromArgb(255, 0, 0);
            optionalLabel1.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 11, 0);
            channelMouseHitPoint5.PointLabel = optionalLabel1;
            dataDisplayHighlighting5.MouseHitPoint = channelMouseHitPoint5;
            displayItemHighlighting6.Color = Color.FromArgb(0, 0, 0);
            dataDisplayHighlighting5.Zones = displayItemHighlighting6;
            MAX11270_History_Plot.Highlighting = dataDisplayHighlighting5;
            MAX11270_History_Plot.InputPins = pinList1;
            MAX11270_History_Plot.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("MAX11270_History_Plot.InternalData")));
            displayViewBackground2.Color = Color.FromArgb(255, 255, 255);
            scopeLegendView5.Background = displayViewBackground2;
            legendViewButtonSettings5.BorderColor = Color.FromArgb(128, 128, 128);
            legendViewButtonSettings5.ButtonColor = Color.FromArgb(0, 0, 0);
            legendViewButtonSettings5.Cursor = Cursors.Default;
            legendViewButtonSettings5.DisabledColor = Color.FromArgb(128, 128, 128);
            legendViewButtonSettings5.GlyphColor = Color.FromArgb(255, 255, 0);
            legendViewButtonSettings5.MouseDownBorderColor = Color.FromArgb(255, 255, 0);
            legendViewButtonSettings5.MouseDownColor = Color.FromArgb(128, 128, 0);
            legendViewButtonSettings5.MouseOverBorderColor = Color.FromArgb(110, 37, 133);
            legendViewButtonSettings5.MouseOverColor = Color.FromArgb(211, 211, 211);
            scopeLegendView5.Buttons = legendViewButtonSettings5;
            displayLabel1.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup1.Caption = displayLabel1;
            legendGroup1.Cursor = Cursors.Default;
            scopeLegendView5.ChannelLinks = legendGroup1;
            displayLabel2.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup2.Caption = displayLabel2;
            legendGroup2.Cursor = Cursors.Default;
            scopeLegendView5.Channels = legendGroup2;
            displayLabel3.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup3.Caption = displayLabel3;
            legendGroup3.Cursor = Cursors.Default;
            scopeLegendView5.CursorLinks = legendGroup3;
            displayLabel4.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup4.Caption = displayLabel4;
            legendGroup4.Cursor = Cursors.Default;
            scopeLegendView5.Cursors = legendGroup4;
            displayLabel5.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup5.Caption = displayLabel5;
            legendGroup5.Cursor = Cursors.Default;
            scopeLegendView5.Ellipses = legendGroup5;
            scopeLegendView5.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 11, 0);
            scopeLegendView5.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeLegendView5.InternalData")));
            displayLabel6.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup6.Caption = displayLabel6;
            legendGroup6.Cursor = Cursors.Default;
            scopeLegendView5.Labels = legendGroup6;
            displayLabel7.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup7.Caption = displayLabel7;
            legendGroup7.Cursor = Cursors.Default;
            scopeLegendView5.MarkerGroups = legendGroup7;
            displayViewSize1.Size = 100u;
            scopeLegendView5.ViewSize = displayViewSize1;
            scopeLegendView5.Visible = false;
            displayLabel8.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            legendGroup8.Caption = displayLabel8;
            legendGroup8.Cursor = Cursors.Default;
            scopeLegendView5.Zones = legendGroup8;
            MAX11270_History_Plot.Legend = scopeLegendView5;
            MAX11270_History_Plot.Location = new Point(8, 44);
            MAX11270_History_Plot.Name = "MAX11270_History_Plot";
            MAX11270_History_Plot.RefreshInterval = 100u;
            MAX11270_History_Plot.Size = new Size(608, 444);
            MAX11270_History_Plot.SizeLimit = 0u;
            MAX11270_History_Plot.TabIndex = 121;
            MAX11270_History_Plot.Text = "scope1";
            displayViewBackground3.Color = Color.FromArgb(255, 255, 255);
            displayTitle5.Background = displayViewBackground3;
            displayTitle5.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 19, 1);
            displayTitle5.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("displayTitle5.InternalData")));
            displayTitle5.Text = "History";
            displayViewSize2.Size = 100u;
            displayTitle5.ViewSize = displayViewSize2;
            MAX11270_History_Plot.Title = displayTitle5;
            displayToolBar5.BorderColor = Color.FromArgb(128, 128, 128);
            displayToolBar5.ButtonColor = Color.FromArgb(255, 255, 255);
            displayToolBarButtons5.Copy = displayToolBarButton1;
            displayToolBarButtons5.Hold = displayToolBarButton2;
            displayToolBarButtons5.Print = displayToolBarButton3;
            displayToolBarButtons5.Save = displayToolBarButton4;
            displayToolBarButtons5.Setup = displayToolBarButton5;
            displayToolBarButtons5.XYZoomOn = displayToolBarButton6;
            displayToolBarButtons5.ZoomIn = displayToolBarButton7;
            displayToolBarButtons5.ZoomMode = displayToolBarButton8;
            displayToolBarButtons5.ZoomNext = displayToolBarButton9;
            displayToolBarButtons5.ZoomOff = displayToolBarButton10;
            displayToolBarButtons5.ZoomOut = displayToolBarButton11;
            displayToolBarButtons5.ZoomPrevious = displayToolBarButton12;
            displayToolBar5.Buttons = displayToolBarButtons5;
            displayToolBar5.Cursor = Cursors.Default;
            displayToolBar5.DisabledColor = Color.FromArgb(128, 128, 128);
            displayToolBar5.GlyphColor = Color.FromArgb(0, 178, 169);
            displayToolBar5.MouseDownBorderColor = Color.FromArgb(0, 178, 169);
            displayToolBar5.MouseDownButtonColor = Color.FromArgb(128, 128, 0);
            displayToolBar5.MouseOverBorderColor = Color.FromArgb(110, 37, 133);
            displayToolBar5.MouseOverButtonColor = Color.FromArgb(110, 37, 133);
            toolBarPosition5.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("toolBarPosition5.InternalData")));
            displayToolBar5.Position = toolBarPosition5;
            MAX11270_History_Plot.ToolBar = displayToolBar5;
            displayTrails5.Color = Color.FromArgb(255, 255, 255);
            displayTrails5.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 11, 0);
            MAX11270_History_Plot.Trails = displayTrails5;
            displayTitleLabel1.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            scopeXAxis5.AxisLabel = displayTitleLabel1;
            displayViewBackground4.Color = Color.FromArgb(0, 0, 0);
            scopeXAxis5.Background = displayViewBackground4;
            viewButtonSettings1.Cursor = Cursors.Default;
            viewButtonSettings1.MouseDownBorderColor = Color.FromArgb(255, 255, 0);
            viewButtonSettings1.MouseDownColor = Color.FromArgb(128, 128, 0);
            viewButtonSettings1.MouseOverBorderColor = Color.FromArgb(110, 37, 133);
            viewButtonSettings1.MouseOverColor = Color.FromArgb(211, 211, 211);
            scopeXAxis5.Button = viewButtonSettings1;
            scopeXAxis5.Color = Color.FromArgb(0, 0, 0);
            scopeXAxis5.CursorSettings = displayAxisCursorSettings1;
            vclPen32.Color = Color.FromArgb(128, 128, 128);
            vclPen32.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen32.InternalData")));
            displayGridLineSettings2.Pen = vclPen32;
            displayGridDirectionalLinesSettings1.Lines = displayGridLineSettings2;
            vclPen33.Color = Color.FromArgb(0, 0, 0);
            vclPen33.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen33.InternalData")));
            displayGridLineSettings3.Pen = vclPen33;
            displayGridDirectionalLinesSettings1.ZeroLine = displayGridLineSettings3;
            scopeXAxis5.DataView = displayGridDirectionalLinesSettings1;
            scopeXAxis5.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 11, 0);
            axisFormat1.Precision = 3;
            scopeXAxis5.Format = axisFormat1;
            scopeXAxis5.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeXAxis5.InternalData")));
            ticksStart1.StartFrom = 0D;
            majorTicks1.StartFrom = ticksStart1;
            majorTicks1.Step = 10D;
            scopeXAxis5.MajorTicks = majorTicks1;
            maxAxisValue1.AutoScale = false;
            maxAxisValue1.DataValue = 1024D;
            displayOptionalValue1.Enabled = false;
            displayOptionalValue1.Value = 1000D;
            displayValueRange1.High = displayOptionalValue1;
            displayOptionalValue2.Enabled = false;
            displayOptionalValue2.Value = -1000D;
            displayValueRange1.Low = displayOptionalValue2;
            maxAxisValue1.Range = displayValueRange1;
            basicAxisValue1.Value = 1024D;
            maxAxisValue1.Tick = basicAxisValue1;
            maxAxisValue1.Value = 1024D;
            scopeXAxis5.Max = maxAxisValue1;
            scopeMaxSample5.Autosize = false;
            scopeMaxSample5.Value = 1024u;
            scopeXAxis5.MaxSample = scopeMaxSample5;
            axisValue1.DataValue = 0D;
            displayOptionalValue3.Enabled = false;
            displayOptionalValue3.Value = 1000D;
            displayValueRange2.High = displayOptionalValue3;
            displayOptionalValue4.Enabled = false;
            displayOptionalValue4.Value = -1000D;
            displayValueRange2.Low = displayOptionalValue4;
            axisValue1.Range = displayValueRange2;
            basicAxisValue2.Value = 0D;
            axisValue1.Tick = basicAxisValue2;
            axisValue1.Value = 0D;
            scopeXAxis5.Min = axisValue1;
            scopeXAxis5.MinorTicks = minorTicks1;
            axisToolBar1.BorderColor = Color.FromArgb(128, 128, 128);
            axisToolBar1.ButtonColor = Color.FromArgb(255, 255, 255);
            axisToolBarButtons1.ZoomIn = displayToolBarButton13;
            axisToolBarButtons1.ZoomOff = displayToolBarButton14;
            axisToolBarButtons1.ZoomOneDir = displayToolBarButton15;
            axisToolBarButtons1.ZoomOut = displayToolBarButton16;
            axisToolBar1.Buttons = axisToolBarButtons1;
            axisToolBar1.Cursor = Cursors.Default;
            axisToolBar1.DisabledColor = Color.FromArgb(128, 128, 128);
            axisToolBar1.GlyphColor = Color.FromArgb(0, 178, 169);
            axisToolBar1.MouseDownBorderColor = Color.FromArgb(0, 178, 169);
            axisToolBar1.MouseDownButtonColor = Color.FromArgb(128, 128, 0);
            axisToolBar1.MouseOverBorderColor = Color.FromArgb(110, 37, 133);
            axisToolBar1.MouseOverButtonColor = Color.FromArgb(110, 37, 133);
            scopeXAxis5.ToolBar = axisToolBar1;
            scopeXAxis5.TrackColor = Color.FromArgb(0, 0, 0);
            scopeXAxis5.UnitScale = scopeXAxisUnitScale5;
            displayViewSize3.Size = 100u;
            scopeXAxis5.ViewSize = displayViewSize3;
            displayOptionalValue5.Enabled = false;
            displayOptionalValue5.Value = 100000000D;
            displayValueRange3.High = displayOptionalValue5;
            displayOptionalValue6.Enabled = true;
            displayOptionalValue6.Value = 1E-07D;
            displayValueRange3.Low = displayOptionalValue6;
            displayAxisZoom1.Range = displayValueRange3;
            scopeXAxis5.Zooming = displayAxisZoom1;
            scopeXAxis5.ZoomPin = statePin1;
            MAX11270_History_Plot.XAxis = scopeXAxis5;
            MAX11270_History_Plot.XInputPins = pinList2;
            scopeAutoScaling5.Enabled = false;
            scopeAutoScaling5.MaxHistory = 5u;
            scopeAutoScalingSpace1.Space = 20u;
            scopeAutoScalingSpace1.Threshold = 10u;
            scopeAutoScaling5.SpaceAbove = scopeAutoScalingSpace1;
            scopeAutoScalingSpace2.Space = 20u;
            scopeAutoScalingSpace2.Threshold = 10u;
            scopeAutoScaling5.SpaceBelow = scopeAutoScalingSpace2;
            scopeYAxis5.AutoScaling = scopeAutoScaling5;
            displayTitleLabel2.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 13, 1);
            displayTitleLabel2.Text = "Amplitude (counts)";
            scopeYAxis5.AxisLabel = displayTitleLabel2;
            displayViewBackground5.Color = Color.FromArgb(0, 0, 0);
            scopeYAxis5.Background = displayViewBackground5;
            viewButtonSettings2.Cursor = Cursors.Default;
            viewButtonSettings2.MouseDownBorderColor = Color.FromArgb(255, 255, 0);
            viewButtonSettings2.MouseDownColor = Color.FromArgb(128, 128, 0);
            viewButtonSettings2.MouseOverBorderColor = Color.FromArgb(110, 37, 133);
            viewButtonSettings2.MouseOverColor = Color.FromArgb(211, 211, 211);
            scopeYAxis5.Button = viewButtonSettings2;
            scopeYAxis5.Color = Color.FromArgb(0, 0, 0);
            scopeYAxis5.CursorSettings = displayAxisCursorSettings2;
            vclPen34.Color = Color.FromArgb(128, 128, 128);
            vclPen34.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen34.InternalData")));
            displayGridLineSettings4.Pen = vclPen34;
            displayGridDirectionalLinesSettings2.Lines = displayGridLineSettings4;
            vclPen35.Color = Color.FromArgb(0, 0, 0);
            vclPen35.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("vclPen35.InternalData")));
            displayGridLineSettings5.Pen = vclPen35;
            displayGridDirectionalLinesSettings2.ZeroLine = displayGridLineSettings5;
            scopeYAxis5.DataView = displayGridDirectionalLinesSettings2;
            scopeYAxis5.Font = new Vcl.VclFont(Color.FromArgb(0, 0, 0), "Arial", 1, 0, true, 11, 0);
            axisFormat2.Precision = 3;
            scopeYAxis5.Format = axisFormat2;
            scopeYAxis5.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("scopeYAxis5.InternalData")));
            ticksStart2.StartFrom = 0D;
            majorTicks2.StartFrom = ticksStart2;
            majorTicks2.Step = 10D;
            scopeYAxis5.MajorTicks = majorTicks2;
            maxAxisValue2.DataValue = 1D;
            displayOptionalValue7.Enabled = false;
            displayOptionalValue7.Value = 1000D;
            displayValueRange4.High = displayOptionalValue7;
            displayOptionalValue8.Enabled = false;
            displayOptionalValue8.Value = -1000D;
            displayValueRange4.Low = displayOptionalValue8;
            maxAxisValue2.Range = displayValueRange4;
            basicAxisValue3.Value = 0D;
            maxAxisValue2.Tick = basicAxisValue3;
            maxAxisValue2.Value = 1D;
            scopeYAxis5.Max = maxAxisValue2;
            axisValue2.DataValue = -1D;
            displayOptionalValue9.Enabled = false;
            displayOptionalValue9.Value = 1000D;
            displayValueRange5.High = displayOptionalValue9;
            displayOptionalValue10.Enabled = false;
            displayOptionalValue10.Value = -1000D;
            displayValueRange5.Low = displayOptionalValue10;
            axisValue2.Range = displayValueRange5;
            basicAxisValue4.Value = 0D;
            axisValue2.Tick = basicAxisValue4;
            axisValue2.Value = -1D;
            scopeYAxis5.Min = axisValue2;
            scopeYAxis5.MinorTicks = minorTicks2;
            axisToolBar2.BorderColor = Color.FromArgb(128, 128, 128);
            axisToolBar2.ButtonColor = Color.FromArgb(255, 255, 255);
            axisToolBarButtons2.ZoomIn = displayToolBarButton17;
            axisToolBarButtons2.ZoomOff = displayToolBarButton18;
            axisToolBarButtons2.ZoomOneDir = displayToolBarButton19;
            axisToolBarButtons2.ZoomOut = displayToolBarButton20;
            axisToolBar2.Buttons = axisToolBarButtons2;
            axisToolBar2.Cursor = Cursors.Default;
            axisToolBar2.DisabledColor = Color.FromArgb(128, 128, 128);
            axisToolBar2.GlyphColor = Color.FromArgb(0, 178, 169);
            axisToolBar2.MouseDownBorderColor = Color.FromArgb(0, 178, 169);
            axisToolBar2.MouseDownButtonColor = Color.FromArgb(128, 128, 0);
            axisToolBar2.MouseOverBorderColor = Color.FromArgb(110, 37, 133);
            axisToolBar2.MouseOverButtonColor = Color.FromArgb(110, 37, 133);
            scopeYAxis5.ToolBar = axisToolBar2;
            scopeYAxis5.TrackColor = Color.FromArgb(0, 0, 0);
            displayViewSize4.Size = 100u;
            scopeYAxis5.ViewSize = displayViewSize4;
            displayOptionalValue11.Enabled = false;
            displayOptionalValue11.Value = 100000000D;
            displayValueRange6.High = displayOptionalValue11;
            displayOptionalValue12.Enabled = true;
            displayOptionalValue12.Value = 1E-07D;
            displayValueRange6.Low = displayOptionalValue12;
            displayAxisZoom2.Range = displayValueRange6;
            scopeYAxis5.Zooming = displayAxisZoom2;
            scopeYAxis5.ZoomPin = statePin2;
            MAX11270_History_Plot.YAxis = scopeYAxis5;
            displayZoom5.HoldOnZoom = false;
            displayZoom5.SelectionColor = Color.FromArgb(0, 0, 0);
            MAX11270_History_Plot.Zooming = displayZoom5;
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // ADC_counts_textbox
            // 
            ADC_counts_textbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ADC_counts_textbox.Location = new Point(10, 52);
            ADC_counts_textbox.Name = "ADC_counts_textbox";
            ADC_counts_textbox.Size = new Size(94, 22);
            ADC_counts_textbox.TabIndex = 124;
            // 
            // weight_offset_LSB_textbox
            // 
            weight_offset_LSB_textbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            weight_offset_LSB_textbox.Location = new Point(131, 29);
            weight_offset_LSB_textbox.Name = "weight_offset_LSB_textbox";
            weight_offset_LSB_textbox.Size = new Size(100, 21);
            weight_offset_LSB_textbox.TabIndex = 125;
            weight_offset_LSB_textbox.Text = "0";
            weight_offset_LSB_textbox.Enter += new EventHandler(textbox_Enter);
            weight_offset_LSB_textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
            weight_offset_LSB_textbox.Leave += new EventHandler(textbox_Leave);
            // 
            // weight_per_LSB_textbox
            // 
            weight_per_LSB_textbox.AccessibleDescription = "";
            weight_per_LSB_textbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            weight_per_LSB_textbox.Location = new Point(131, 57);
            weight_per_LSB_textbox.Name = "weight_per_LSB_textbox";
            weight_per_LSB_textbox.Size = new Size(100, 21);
            weight_per_LSB_textbox.TabIndex = 126;
            weight_per_LSB_textbox.Text = "1";
            weight_per_LSB_textbox.Enter += new EventHandler(textbox_Enter);
            weight_per_LSB_textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
            weight_per_LSB_textbox.Leave += new EventHandler(textbox_Leave);
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(17, 32);
            label2.Name = "label2";
            label2.Size = new Size(101, 15);
            label2.TabIndex = 127;
            label2.Text = "Zero Offset (LSB)";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(25, 60);
            label3.Name = "label3";
            label3.Size = new Size(92, 15);
            label3.TabIndex = 128;
            label3.Text = "Weight per LSB";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(11, 86);
            label4.Name = "label4";
            label4.Size = new Size(68, 16);
            label4.TabIndex = 130;
            label4.Text = "Weight (g)";
            // 
            // Weight_in_gram_textbox
            // 
            Weight_in_gram_textbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Weight_in_gram_textbox.Location = new Point(11, 105);
            Weight_in_gram_textbox.Name = "Weight_in_gram_textbox";
            Weight_in_gram_textbox.Size = new Size(93, 22);
            Weight_in_gram_textbox.TabIndex = 129;
            // 
            // plot_weight_radiobutton
            // 
            plot_weight_radiobutton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            plot_weight_radiobutton.AutoSize = true;
            plot_weight_radiobutton.Checked = true;
            plot_weight_radiobutton.Location = new Point(10, 59);
            plot_weight_radiobutton.Name = "plot_weight_radiobutton";
            plot_weight_radiobutton.Size = new Size(94, 20);
            plot_weight_radiobutton.TabIndex = 131;
            plot_weight_radiobutton.TabStop = true;
            plot_weight_radiobutton.Text = "Plot Weight";
            plot_weight_radiobutton.UseVisualStyleBackColor = true;
            // 
            // plot_lsb_radiobutton
            // 
            plot_lsb_radiobutton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            plot_lsb_radiobutton.AutoSize = true;
            plot_lsb_radiobutton.Location = new Point(10, 33);
            plot_lsb_radiobutton.Name = "plot_lsb_radiobutton";
            plot_lsb_radiobutton.Size = new Size(78, 20);
            plot_lsb_radiobutton.TabIndex = 132;
            plot_lsb_radiobutton.Text = "Plot LSB";
            plot_lsb_radiobutton.UseVisualStyleBackColor = true;
            // 
            // Plot_Autoscale_checkbox
            // 
            Plot_Autoscale_checkbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Plot_Autoscale_checkbox.AutoSize = true;
            Plot_Autoscale_checkbox.Checked = true;
            Plot_Autoscale_checkbox.CheckState = CheckState.Checked;
            Plot_Autoscale_checkbox.Location = new Point(10, 85);
            Plot_Autoscale_checkbox.Name = "Plot_Autoscale_checkbox";
            Plot_Autoscale_checkbox.Size = new Size(85, 20);
            Plot_Autoscale_checkbox.TabIndex = 133;
            Plot_Autoscale_checkbox.Text = "Autoscale";
            Plot_Autoscale_checkbox.UseVisualStyleBackColor = true;
            // 
            // Tab_Sheet
            // 
            Tab_Sheet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Tab_Sheet.Controls.Add(Automatic_Calibration_TabPage);
            Tab_Sheet.Controls.Add(Manual_Calibration_TabPage);
            Tab_Sheet.Controls.Add(Special_Calibration_TabPage);
            Tab_Sheet.Font = new Font("Arial", 9F);
            Tab_Sheet.Location = new Point(739, 46);
            Tab_Sheet.Name = "Tab_Sheet";
            Tab_Sheet.SelectedIndex = 0;
            Tab_Sheet.Size = new Size(396, 444);
            Tab_Sheet.TabIndex = 134;
            // 
            // Automatic_Calibration_TabPage
            // 
            Automatic_Calibration_TabPage.Controls.Add(Save_Cal_to_Flash);
            Automatic_Calibration_TabPage.Controls.Add(Calibrate_Output_button);
            Automatic_Calibration_TabPage.Controls.Add(Calibrate_DAC_button);
            Automatic_Calibration_TabPage.Controls.Add(Calibrate_Weight_button);
            Automatic_Calibration_TabPage.Location = new Point(4, 25);
            Automatic_Calibration_TabPage.Name = "Automatic_Calibration_TabPage";
            Automatic_Calibration_TabPage.Padding = new Padding(3);
            Automatic_Calibration_TabPage.Size = new Size(388, 415);
            Automatic_Calibration_TabPage.TabIndex = 0;
            Automatic_Calibration_TabPage.Text = "Automatic Calibration";
            Automatic_Calibration_TabPage.UseVisualStyleBackColor = true;
            // 
            // Save_Cal_to_Flash
            // 
            Save_Cal_to_Flash.Location = new Point(138, 295);
            Save_Cal_to_Flash.Name = "Save_Cal_to_Flash";
            Save_Cal_to_Flash.Size = new Size(123, 46);
            Save_Cal_to_Flash.TabIndex = 142;
            Save_Cal_to_Flash.Text = "Save All Calibrations\r\n         to Flash";
            Save_Cal_to_Flash.UseVisualStyleBackColor = true;
            Save_Cal_to_Flash.Click += new EventHandler(Save_Cal_to_Flash_button_Click);
            // 
            // Calibrate_Output_button
            // 
            Calibrate_Output_button.Location = new Point(138, 215);
            Calibrate_Output_button.Name = "Calibrate_Output_button";
            Calibrate_Output_button.Size = new Size(123, 23);
            Calibrate_Output_button.TabIndex = 2;
            Calibrate_Output_button.Text = "Calibrate Output";
            Calibrate_Output_button.UseVisualStyleBackColor = true;
            Calibrate_Output_button.Click += new EventHandler(Calibrate_Output_button_Click);
            // 
            // Calibrate_DAC_button
            // 
            Calibrate_DAC_button.Location = new Point(138, 135);
            Calibrate_DAC_button.Name = "Calibrate_DAC_button";
            Calibrate_DAC_button.Size = new Size(123, 23);
            Calibrate_DAC_button.TabIndex = 1;
            Calibrate_DAC_button.Text = "Calibrate DAC";
            Calibrate_DAC_button.UseVisualStyleBackColor = true;
            Calibrate_DAC_button.Click += new EventHandler(Calibrate_DAC_button_Click);
            // 
            // Calibrate_Weight_button
            // 
            Calibrate_Weight_button.Location = new Point(138, 55);
            Calibrate_Weight_button.Name = "Calibrate_Weight_button";
            Calibrate_Weight_button.Size = new Size(123, 23);
            Calibrate_Weight_button.TabIndex = 0;
            Calibrate_Weight_button.Text = "Calibrate Weight";
            Calibrate_Weight_button.UseVisualStyleBackColor = true;
            Calibrate_Weight_button.Click += new EventHandler(Calibrate_Weight_button_Click);
            // 
            // Manual_Calibration_TabPage
            // 
            Manual_Calibration_TabPage.Controls.Add(Read_from_board_button);
            Manual_Calibration_TabPage.Controls.Add(welrevexGroupBox4);
            Manual_Calibration_TabPage.Controls.Add(welrevexGroupBox3);
            Manual_Calibration_TabPage.Controls.Add(welrevexGroupBox2);
            Manual_Calibration_TabPage.Controls.Add(Save_Cal_to_Flash_button);
            Manual_Calibration_TabPage.Location = new Point(4, 25);
            Manual_Calibration_TabPage.Name = "Manual_Calibration_TabPage";
            Manual_Calibration_TabPage.Padding = new Padding(3);
            Manual_Calibration_TabPage.Size = new Size(388, 415);
            Manual_Calibration_TabPage.TabIndex = 1;
            Manual_Calibration_TabPage.Text = "Manual Calibration";
            Manual_Calibration_TabPage.UseVisualStyleBackColor = true;
            // 
            // Read_from_board_button
            // 
            Read_from_board_button.Location = new Point(102, 298);
            Read_from_board_button.Name = "Read_from_board_button";
            Read_from_board_button.Size = new Size(107, 23);
            Read_from_board_button.TabIndex = 145;
            Read_from_board_button.Text = "Read from Board";
            Read_from_board_button.UseVisualStyleBackColor = true;
            Read_from_board_button.Click += new EventHandler(Read_settings_from_board_button_Click);
            // 
            // welrevexGroupBox4
            // 
            welrevexGroupBox4.BackgroundColor = Color.White;
            welrevexGroupBox4.Controls.Add(label13);
            welrevexGroupBox4.Controls.Add(label14);
            welrevexGroupBox4.Controls.Add(DAC_10V_at_Xgram_textbox);
            welrevexGroupBox4.Controls.Add(label12);
            welrevexGroupBox4.Controls.Add(label10);
            welrevexGroupBox4.Controls.Add(DAC_0V_at_Xgram_textbox);
            welrevexGroupBox4.Location = new Point(15, 198);
            welrevexGroupBox4.Name = "welrevexGroupBox4";
            welrevexGroupBox4.Size = new Size(251, 87);
            welrevexGroupBox4.TabIndex = 144;
            welrevexGroupBox4.TabStop = false;
            welrevexGroupBox4.Text = "DAC Voltage per Weight Calibration";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(159, 59);
            label13.Name = "label13";
            label13.Size = new Size(36, 15);
            label13.TabIndex = 139;
            label13.Text = "gram";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(49, 59);
            label14.Name = "label14";
            label14.Size = new Size(43, 15);
            label14.TabIndex = 138;
            label14.Text = "10V @";
            // 
            // DAC_10V_at_Xgram_textbox
            // 
            DAC_10V_at_Xgram_textbox.Location = new Point(101, 56);
            DAC_10V_at_Xgram_textbox.Name = "DAC_10V_at_Xgram_textbox";
            DAC_10V_at_Xgram_textbox.Size = new Size(58, 21);
            DAC_10V_at_Xgram_textbox.TabIndex = 137;
            DAC_10V_at_Xgram_textbox.Text = "1000";
            DAC_10V_at_Xgram_textbox.Enter += new EventHandler(textbox_Enter);
            DAC_10V_at_Xgram_textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
            DAC_10V_at_Xgram_textbox.Leave += new EventHandler(textbox_Leave);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(159, 32);
            label12.Name = "label12";
            label12.Size = new Size(36, 15);
            label12.TabIndex = 136;
            label12.Text = "gram";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(57, 32);
            label10.Name = "label10";
            label10.Size = new Size(36, 15);
            label10.TabIndex = 134;
            label10.Text = "0V @";
            // 
            // DAC_0V_at_Xgram_textbox
            // 
            DAC_0V_at_Xgram_textbox.Location = new Point(101, 29);
            DAC_0V_at_Xgram_textbox.Name = "DAC_0V_at_Xgram_textbox";
            DAC_0V_at_Xgram_textbox.Size = new Size(58, 21);
            DAC_0V_at_Xgram_textbox.TabIndex = 133;
            DAC_0V_at_Xgram_textbox.Text = "0";
            DAC_0V_at_Xgram_textbox.Enter += new EventHandler(textbox_Enter);
            DAC_0V_at_Xgram_textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
            DAC_0V_at_Xgram_textbox.Leave += new EventHandler(textbox_Leave);
            // 
            // welrevexGroupBox3
            // 
            welrevexGroupBox3.BackgroundColor = Color.White;
            welrevexGroupBox3.Controls.Add(label7);
            welrevexGroupBox3.Controls.Add(label6);
            welrevexGroupBox3.Controls.Add(DAC_Gain_textbox);
            welrevexGroupBox3.Controls.Add(DAC_Offset_textbox);
            welrevexGroupBox3.Location = new Point(15, 108);
            welrevexGroupBox3.Name = "welrevexGroupBox3";
            welrevexGroupBox3.Size = new Size(251, 84);
            welrevexGroupBox3.TabIndex = 143;
            welrevexGroupBox3.TabStop = false;
            welrevexGroupBox3.Text = "DAC Voltage Calibration";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(44, 59);
            label7.Name = "label7";
            label7.Size = new Size(73, 15);
            label7.TabIndex = 130;
            label7.Text = "Volt per LSB";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(17, 32);
            label6.Name = "label6";
            label6.Size = new Size(101, 15);
            label6.TabIndex = 129;
            label6.Text = "Zero Offset (LSB)";
            // 
            // DAC_Gain_textbox
            // 
            DAC_Gain_textbox.Location = new Point(131, 56);
            DAC_Gain_textbox.Name = "DAC_Gain_textbox";
            DAC_Gain_textbox.Size = new Size(100, 21);
            DAC_Gain_textbox.TabIndex = 3;
            DAC_Gain_textbox.Text = "1";
            DAC_Gain_textbox.Enter += new EventHandler(textbox_Enter);
            DAC_Gain_textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
            DAC_Gain_textbox.Leave += new EventHandler(textbox_Leave);
            // 
            // DAC_Offset_textbox
            // 
            DAC_Offset_textbox.Location = new Point(131, 29);
            DAC_Offset_textbox.Name = "DAC_Offset_textbox";
            DAC_Offset_textbox.Size = new Size(100, 21);
            DAC_Offset_textbox.TabIndex = 2;
            DAC_Offset_textbox.Text = "0";
            DAC_Offset_textbox.Enter += new EventHandler(textbox_Enter);
            DAC_Offset_textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
            DAC_Offset_textbox.Leave += new EventHandler(textbox_Leave);
            // 
            // welrevexGroupBox2
            // 
            welrevexGroupBox2.BackgroundColor = Color.White;
            welrevexGroupBox2.Controls.Add(label2);
            welrevexGroupBox2.Controls.Add(weight_offset_LSB_textbox);
            welrevexGroupBox2.Controls.Add(weight_per_LSB_textbox);
            welrevexGroupBox2.Controls.Add(label3);
            welrevexGroupBox2.Location = new Point(15, 14);
            welrevexGroupBox2.Name = "welrevexGroupBox2";
            welrevexGroupBox2.Size = new Size(251, 88);
            welrevexGroupBox2.TabIndex = 142;
            welrevexGroupBox2.TabStop = false;
            welrevexGroupBox2.Text = "ADC Calibration";
            // 
            // Save_Cal_to_Flash_button
            // 
            Save_Cal_to_Flash_button.Location = new Point(15, 298);
            Save_Cal_to_Flash_button.Name = "Save_Cal_to_Flash_button";
            Save_Cal_to_Flash_button.Size = new Size(81, 23);
            Save_Cal_to_Flash_button.TabIndex = 141;
            Save_Cal_to_Flash_button.Text = "Save to Flash";
            Save_Cal_to_Flash_button.UseVisualStyleBackColor = true;
            Save_Cal_to_Flash_button.Click += new EventHandler(Save_Cal_to_Flash_button_Click);
            // 
            // Special_Calibration_TabPage
            // 
            Special_Calibration_TabPage.Controls.Add(label8);
            Special_Calibration_TabPage.Controls.Add(pga_gain_dropdownbox);
            Special_Calibration_TabPage.Controls.Add(mov_avg_dropdownbox);
            Special_Calibration_TabPage.Controls.Add(label16);
            Special_Calibration_TabPage.Controls.Add(label15);
            Special_Calibration_TabPage.Controls.Add(sample_rate_dropdownbox);
            Special_Calibration_TabPage.Location = new Point(4, 25);
            Special_Calibration_TabPage.Name = "Special_Calibration_TabPage";
            Special_Calibration_TabPage.Padding = new Padding(3);
            Special_Calibration_TabPage.Size = new Size(388, 415);
            Special_Calibration_TabPage.TabIndex = 2;
            Special_Calibration_TabPage.Text = "Advanced";
            Special_Calibration_TabPage.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(99, 80);
            label8.Name = "label8";
            label8.Size = new Size(59, 15);
            label8.TabIndex = 155;
            label8.Text = "PGA Gain";
            // 
            // pga_gain_dropdownbox
            // 
            pga_gain_dropdownbox.DropDownStyle = ComboBoxStyle.DropDownList;
            pga_gain_dropdownbox.FormattingEnabled = true;
            pga_gain_dropdownbox.Items.AddRange(new object[] {
                "1",
                "2",
                "4",
                "8",
                "16",
                "32",
                "64",
                "128"});
            pga_gain_dropdownbox.Location = new Point(164, 77);
            pga_gain_dropdownbox.Name = "pga_gain_dropdownbox";
            pga_gain_dropdownbox.Size = new Size(75, 23);
            pga_gain_dropdownbox.TabIndex = 154;
            pga_gain_dropdownbox.SelectedIndexChanged += new EventHandler(pga_gain_dropdownbox_SelectedIndexChanged);
            // 
            // mov_avg_dropdownbox
            // 
            mov_avg_dropdownbox.DropDownStyle = ComboBoxStyle.DropDownList;
            mov_avg_dropdownbox.FormattingEnabled = true;
            mov_avg_dropdownbox.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10"});
            mov_avg_dropdownbox.Location = new Point(164, 122);
            mov_avg_dropdownbox.Name = "mov_avg_dropdownbox";
            mov_avg_dropdownbox.Size = new Size(75, 23);
            mov_avg_dropdownbox.TabIndex = 153;
            mov_avg_dropdownbox.SelectedIndexChanged += new EventHandler(mov_avg_dropdownbox_SelectedIndexChanged);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(26, 125);
            label16.Name = "label16";
            label16.Size = new Size(132, 15);
            label16.TabIndex = 152;
            label16.Text = "Moving Average Length";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(79, 35);
            label15.Name = "label15";
            label15.Size = new Size(79, 15);
            label15.TabIndex = 151;
            label15.Text = "Sample Rate";
            // 
            // sample_rate_dropdownbox
            // 
            sample_rate_dropdownbox.DropDownStyle = ComboBoxStyle.DropDownList;
            sample_rate_dropdownbox.FormattingEnabled = true;
            sample_rate_dropdownbox.Items.AddRange(new object[] {
                "1.9sps",
                "3.9sps",
                "7.8sps",
                "15.6sps",
                "31.2sps",
                "62.5sps",
                "125sps"});
            sample_rate_dropdownbox.Location = new Point(164, 32);
            sample_rate_dropdownbox.Name = "sample_rate_dropdownbox";
            sample_rate_dropdownbox.Size = new Size(75, 23);
            sample_rate_dropdownbox.TabIndex = 150;
            sample_rate_dropdownbox.SelectedIndexChanged += new EventHandler(sample_rate_Changed);
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(7, 36);
            label5.Name = "label5";
            label5.Size = new Size(72, 16);
            label5.TabIndex = 131;
            label5.Text = "ADC (LSB)";
            // 
            // Stop_Sample_Continuously_button
            // 
            Stop_Sample_Continuously_button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Stop_Sample_Continuously_button.Location = new Point(622, 148);
            Stop_Sample_Continuously_button.Name = "Stop_Sample_Continuously_button";
            Stop_Sample_Continuously_button.Size = new Size(146, 23);
            Stop_Sample_Continuously_button.TabIndex = 135;
            Stop_Sample_Continuously_button.Text = "Stop Sample Continuously";
            Stop_Sample_Continuously_button.UseVisualStyleBackColor = true;
            Stop_Sample_Continuously_button.Visible = false;
            Stop_Sample_Continuously_button.Click += new EventHandler(Stop_Sample_Continuously_button_Click);
            // 
            // welrevexGroupBox5
            // 
            welrevexGroupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            welrevexGroupBox5.BackgroundColor = Color.White;
            welrevexGroupBox5.Controls.Add(Plot_Autoscale_checkbox);
            welrevexGroupBox5.Controls.Add(plot_lsb_radiobutton);
            welrevexGroupBox5.Controls.Add(plot_weight_radiobutton);
            welrevexGroupBox5.Location = new Point(622, 365);
            welrevexGroupBox5.Name = "welrevexGroupBox5";
            welrevexGroupBox5.Size = new Size(111, 123);
            welrevexGroupBox5.TabIndex = 136;
            welrevexGroupBox5.TabStop = false;
            welrevexGroupBox5.Text = "Plot Configuration";
            // 
            // welrevexGroupBox6
            // 
            welrevexGroupBox6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            welrevexGroupBox6.BackgroundColor = Color.White;
            welrevexGroupBox6.Controls.Add(label5);
            welrevexGroupBox6.Controls.Add(ADC_counts_textbox);
            welrevexGroupBox6.Controls.Add(label4);
            welrevexGroupBox6.Controls.Add(Weight_in_gram_textbox);
            welrevexGroupBox6.Location = new Point(623, 203);
            welrevexGroupBox6.Name = "welrevexGroupBox6";
            welrevexGroupBox6.Size = new Size(110, 156);
            welrevexGroupBox6.TabIndex = 137;
            welrevexGroupBox6.TabStop = false;
            welrevexGroupBox6.Text = "Results";
            // 
            // MAX11270_weightscale_calibration_GUI
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1145, 683);
            this.Controls.Add(welrevexGroupBox6);
            this.Controls.Add(welrevexGroupBox5);
            this.Controls.Add(Tab_Sheet);
            this.Controls.Add(MAX11270_History_Plot);
            this.Controls.Add(welrevexGroupBox1);
            this.Controls.Add(ss_Status);
            this.Controls.Add(menuStrip1);
            this.Controls.Add(Sample_Continuously_button);
            this.Controls.Add(Stop_Sample_Continuously_button);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = menuStrip1;
            this.Name = "MAX11270_weightscale_calibration_GUI";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MAXREFDES75 Calibration GUI";
            this.FormClosed += new FormClosedEventHandler(Form_FormClosed);
            this.Load += new EventHandler(Form_Load);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            welrevexGroupBox1.ResumeLayout(false);
            welrevexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(MAX11270_History_Plot)).EndInit();
            Tab_Sheet.ResumeLayout(false);
            Automatic_Calibration_TabPage.ResumeLayout(false);
            Manual_Calibration_TabPage.ResumeLayout(false);
            welrevexGroupBox4.ResumeLayout(false);
            welrevexGroupBox4.PerformLayout();
            welrevexGroupBox3.ResumeLayout(false);
            welrevexGroupBox3.PerformLayout();
            welrevexGroupBox2.ResumeLayout(false);
            welrevexGroupBox2.PerformLayout();
            Special_Calibration_TabPage.ResumeLayout(false);
            Special_Calibration_TabPage.PerformLayout();
            welrevexGroupBox5.ResumeLayout(false);
            welrevexGroupBox5.PerformLayout();
            welrevexGroupBox6.ResumeLayout(false);
            welrevexGroupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the plot and timer1, which are created with it as owner, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txt_Status;
        private AlraVio.WelrevexStatusStrip ss_Status;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_exit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_about;
        private AlraVio.WelrevexButton btn_Clear;
        private System.Windows.Forms.ToolStripMenuItem technicalDocsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_EVKitDatasheet;
        private System.Windows.Forms.ToolStripMenuItem tsm_ICDatasheet;
        private AlraVio.WelrevexGroupBox welrevexGroupBox1;
        private System.Windows.Forms.Label label1;
        private AlraVio.WelrevexButton Sample_Continuously_button;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the plot; this
        /// form uses only channel 0 and the axis limits.
        /// </summary>
        public Ixvotix.PlotLab.Scope MAX11270_History_Plot;
        /// <summary>
        /// Drives continuous sampling; it is enabled by Sample_Continuously_button_Click and
        /// disabled by Stop_Sample_Continuously_button_Click and by every read-failure path.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox ADC_counts_textbox;
        private System.Windows.Forms.TextBox weight_offset_LSB_textbox;
        private System.Windows.Forms.TextBox weight_per_LSB_textbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Weight_in_gram_textbox;
        private AlraVio.WelrevexRadioButton plot_weight_radiobutton;
        private AlraVio.WelrevexRadioButton plot_lsb_radiobutton;
        private AlraVio.WelrevexCheckBox Plot_Autoscale_checkbox;
        private AlraVio.WelrevexTabControl Tab_Sheet;
        private System.Windows.Forms.TabPage Automatic_Calibration_TabPage;
        private System.Windows.Forms.TabPage Manual_Calibration_TabPage;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox DAC_0V_at_Xgram_textbox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox DAC_Gain_textbox;
        private System.Windows.Forms.TextBox DAC_Offset_textbox;
        private System.Windows.Forms.Label label5;
        private AlraVio.WelrevexButton Calibrate_Output_button;
        private AlraVio.WelrevexButton Calibrate_DAC_button;
        private AlraVio.WelrevexButton Calibrate_Weight_button;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox DAC_10V_at_Xgram_textbox;
        private AlraVio.WelrevexButton Stop_Sample_Continuously_button;
        private AlraVio.WelrevexButton Save_Cal_to_Flash_button;
        private System.Windows.Forms.TabPage Special_Calibration_TabPage;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox sample_rate_dropdownbox;
        private System.Windows.Forms.ComboBox mov_avg_dropdownbox;
        private System.Windows.Forms.Label label16;
        private AlraVio.WelrevexGroupBox welrevexGroupBox4;
        private AlraVio.WelrevexGroupBox welrevexGroupBox3;
        private AlraVio.WelrevexGroupBox welrevexGroupBox2;
        private AlraVio.WelrevexGroupBox welrevexGroupBox5;
        private AlraVio.WelrevexGroupBox welrevexGroupBox6;
        private AlraVio.WelrevexButton Read_from_board_button;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox pga_gain_dropdownbox;
        /// <summary>
        /// Flash button on the automatic tab; it shares Save_Cal_to_Flash_button_Click with the
        /// manual tab's Save_Cal_to_Flash_button, so both do the same thing.
        /// </summary>
        private AlraVio.WelrevexButton Save_Cal_to_Flash;
    }
}
