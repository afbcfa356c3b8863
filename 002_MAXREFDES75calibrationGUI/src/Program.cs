/*
 * Entry point: runs the calibration main window's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace MAXREFDES75_calibration_GUI {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new MAX11270_weightscale_calibration_GUI());
        }
    }
}
