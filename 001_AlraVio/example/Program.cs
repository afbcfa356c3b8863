/*
 * Builds one demo window that wires the AlraVio controls to each other and to plain data held by
 * the form. A single value is kept in step across the meter, progress bar, track bar and up/down
 * through their change events. The chart gets a fixed axis and one computed series. The register
 * view reads and writes a small in-memory array through two delegates.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlraVio;

namespace AlraVioExample
{
    /// <summary>
    /// One form that puts the AlraVio controls to use: the track bar or the numeric up/down drive
    /// the meter and the progress bar, the chart plots a series, the register view edits two
    /// registers held in memory, the list view reports its check boxes and the combo box its pick.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }

    class ExampleForm : Form
    {
        /// <summary>
        /// These two register values are what the register view reads and writes by index through
        /// the callbacks below, so the only valid indices are 0 and 1.
        /// </summary>
        readonly uint[] registers = { 0x81, 0x21 };

        public ExampleForm()
        {
            Text = "AlraVio example";
            ClientSize = new Size(900, 620);

            var meter = new WelrevexAnalogMeter { Bounds = new Rectangle(10, 10, 220, 160), UnitsText = "kg" };
            var progress = new WelrevexHProgressBar { Bounds = new Rectangle(10, 180, 220, 20) };
            var track = new WelrevexHTrackBar { Bounds = new Rectangle(10, 210, 220, 45), Maximum = 100, TickFrequency = 10 };
            var upDown = new WelrevexNumericUpDown { Bounds = new Rectangle(10, 265, 100, 20), Value = 50 };
            // The track bar is the hub. Its change pushes the value into the meter, the progress
            // bar and the up/down, and the up/down's own change pushes back into the track bar, so
            // moving either control moves all four.
            track.ValueChanged += (s, e) => { meter.Value = track.Value; progress.Value = track.Value; upDown.Value = track.Value; };
            upDown.ValueChanged += (s, e) => track.Value = upDown.Value;
            // This is set after both handlers are attached, so any change event it raises already
            // reaches the meter and the progress bar.
            track.Value = 50;

            var combo = new WelrevexComboBox { Bounds = new Rectangle(120, 265, 110, 20), Text = "unit" };
            combo.Items.AddRange(new object[] { "kg", "lb", "g" });
            combo.SelectedIndexChanged += (s, e) => meter.UnitsText = combo.SelectedItem.ToString();

            var list = new ModifiableListView { Bounds = new Rectangle(10, 300, 220, 310), CheckBoxes = true };
            list.Columns.Add(new ColumnHeader { Text = "Channel", Width = 120 });
            list.Columns.Add(new ColumnHeader { Text = "Value", Width = 80 });
            list.ItemCheckBox_Clicked += (s, e) => Text = "AlraVio example: row " + e.checkIndexNumber + (e.checkedState ? " on" : " off");

            var chart = new ChartControl { Bounds = new Rectangle(240, 10, 650, 250) };
            chart.Axis = new AxisInfo
            {
                AxisXMin = 0, AxisXMax = 10, AxisYMin = -1.5, AxisYMax = 1.5,
                Title = "Load cell", XAxis_Label = "time (s)", YAxis_Label = "mV/V",
                ShowXAxis = true, ShowYAxis = true, DrawAxisXTicks = true, DrawAxisYTicks = true,
                DrawXTickLabels = true, DrawYTickLabels = true, MajorTickLength = 8, MinorTickLength = 4,
                GridXMinor = 1, GridXMajor = 5, GridYMinor = 0.25, GridYMajor = 0.5,
            };
            var series = new Series("weight", Color.Teal, 1000);
            // This makes 401 samples of a decaying sine at x = 0, 0.1, … 40. For example, i = 10
            // gives x = 1.0 and y = sin(1)·exp(-0.025) ≈ 0.841 × 0.975 ≈ 0.82. Only samples with x
            // up to 10 fall inside the axis range set above.
            for (int i = 0; i <= 400; i++)
                series.Add(i / 10.0, Math.Sin(i / 10.0) * Math.Exp(-i / 400.0));
            chart.SetSeries(series);

            var registerView = new WelrevexRegisterView { Bounds = new Rectangle(240, 270, 650, 340) };
            registerView.ReadRegisterCallback = index => registers[index];
            registerView.WriteRegisterCallback = (index, value) => registers[index] = value;
            // The register description file is looked up in the application's base directory, not
            // the current working directory.
            registerView.LoadDescriptionData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlraVioExample.registers.xml"));

            Controls.AddRange(new Control[] { meter, progress, track, upDown, combo, list, chart, registerView });
            meter.Initialize(this);
        }
    }
}
