using System;
using System.Windows.Forms;

namespace AlraVio
{
    /// <summary>
    /// Status strip that comes with its three labels: Items[0] the status (takes the spare
    /// width), Items[1] the software version and Items[2] the connection.
    /// </summary>
    public class WelrevexStatusStrip : StatusStrip
    {
        public WelrevexStatusStrip()
        {
            BackColor = System.Drawing.Color.White;
            SizingGrip = false;
            Items.Add(new ToolStripStatusLabel { Name = "Status", Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            Items.Add(new ToolStripStatusLabel { Name = "Version" });
            Items.Add(new ToolStripStatusLabel { Name = "Connection" });
        }
    }
}
