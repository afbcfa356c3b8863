using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraVio
{
    /// <summary>
    /// Splash panel: shows the application name followed by its version string, the copyright
    /// line, and a "don't show again" box whose state is Checked.
    /// </summary>
    public class WelrevexSplashScreen : UserControl
    {
        WelrevexCheckBox dontShowAgain = new WelrevexCheckBox();
        string applicationName = "";
        string versionString = "";
        string copyrightString = "";
        Color colorBanner = Color.FromArgb(0, 178, 169);

        public WelrevexSplashScreen()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Size = new Size(420, 220);
            dontShowAgain.Text = "Don't show this again";
            dontShowAgain.AutoSize = true;
            dontShowAgain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // The position comes from the 220-pixel height set just above, giving y = 184. The
            // bottom-left anchor then keeps the box that far from the bottom edge when the panel
            // is resized.
            dontShowAgain.Location = new Point(16, Height - 36);
            Controls.Add(dontShowAgain);
        }

        public string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value ?? ""; Invalidate(); }
        }

        public string VersionString
        {
            get { return versionString; }
            set { versionString = value ?? ""; Invalidate(); }
        }

        public string CopyrightString
        {
            get { return copyrightString; }
            set { copyrightString = value ?? ""; Invalidate(); }
        }

        public bool Checked
        {
            get { return dontShowAgain.Checked; }
            set { dontShowAgain.Checked = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            using (var banner = new SolidBrush(colorBanner))
                g.FillRectangle(banner, 0, 0, Width, 8);
            // The title font and brush are created on every paint and disposed at the end of it.
            using (var titleFont = new Font("Arial", 14F, FontStyle.Bold))
            using (var brush = new SolidBrush(ForeColor))
            {
                // Name and version are joined with no separator, so any space between them has to
                // be in the strings themselves. The text wraps inside a box 60 high and Width - 32
                // wide, which is 388 at the default 420.
                g.DrawString(applicationName + versionString, titleFont, brush, new RectangleF(16, 32, Width - 32, 60));
                g.DrawString(copyrightString, Font, brush, 16, 100);
            }
        }
    }
}
