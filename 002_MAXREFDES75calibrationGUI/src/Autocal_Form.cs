using System.Windows.Forms;

namespace MAXREFDES75_calibration_GUI {
    /// <summary>
    /// Window of one step of a guided procedure; the main window builds its controls, places it
    /// and waits on its buttons.
    /// </summary>
    public class Autocal_Form : Form {
        public Autocal_Form() {
            BackColor = System.Drawing.Color.White;
            StartPosition = FormStartPosition.Manual;
        }
    }
}
