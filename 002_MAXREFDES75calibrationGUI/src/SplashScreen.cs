using System;
using System.Drawing;
using System.Windows.Forms;

namespace MAXREFDES75_calibration_GUI {
    /// <summary>
    /// Splash window shown at start; with EnableTimer it closes itself after SplashTime ms. Reused
    /// as the About box with the timer off and btn_OK shown. Whenever it goes away it stores its
    /// "don't show again" box into Settings.DisableSplash.
    /// </summary>
    public class SplashScreen : Form {
        private const int SplashTime = 2500;

        public AlraVio.WelrevexSplashScreen welrevexSplashScreen1;
        public AlraVio.WelrevexButton btn_OK;
        private Timer timer;

        public bool EnableTimer { get; set; } = true;

        public SplashScreen() {
            welrevexSplashScreen1 = new AlraVio.WelrevexSplashScreen();
            btn_OK = new AlraVio.WelrevexButton();
            timer = new Timer();
            welrevexSplashScreen1.Dock = DockStyle.Fill;
            btn_OK.Text = "OK";
            btn_OK.Size = new Size(81, 30);
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.Location = new Point(welrevexSplashScreen1.Width - 97, welrevexSplashScreen1.Height - 40);
            btn_OK.Visible = false;
            btn_OK.Click += new EventHandler(btn_OK_Click);
            timer.Interval = SplashTime;
            timer.Tick += new EventHandler(timer_Tick);
            ClientSize = welrevexSplashScreen1.Size;
            Controls.Add(btn_OK);
            Controls.Add(welrevexSplashScreen1);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            if (EnableTimer) {
                timer.Start();
            }
        }

        private void timer_Tick(object sender, EventArgs e) {
            timer.Stop();
            Done();
        }

        private void btn_OK_Click(object sender, EventArgs e) {
            Done();
        }

        /// <summary>
        /// A modal splash closes; the About box only hides, so that it can be shown again.
        /// </summary>
        private void Done() {
            Properties.Settings.Default.DisableSplash = welrevexSplashScreen1.Checked;
            Properties.Settings.Default.Save();
            if (Modal) {
                Close();
            } else {
                Hide();
            }
        }
    }
}
