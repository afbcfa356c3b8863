using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MAX11270_weightscaleHID;
using MAXREFDES75_calibration_GUI;

namespace Tests.Program
{
    /// <summary>
    /// One run of the calibration program on the board stand-in: the main window as Main creates
    /// it, the board's settings file beside the exe, and a timer that answers the windows the
    /// program opens (message boxes and guided-procedure steps) while it waits on them.
    /// </summary>
    public sealed class ProgramRun : IDisposable
    {
        public static readonly string BoardFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MAX11270_board.txt");
        public static readonly string FlashFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MAX11270_flash.txt");
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public MAX11270_weightscale_calibration_GUI Form;
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();

        public ProgramRun(string board = "adc_count=0", bool splash = false)
        {
            File.Delete(FlashFile);
            Board(board);
            Settings.GetType().GetProperty("DisableSplash").SetValue(Settings, !splash);
            answerer.Tick += Answer;
            answerer.Start();
        }

        public static object Settings
        {
            get { return typeof(SplashScreen).Assembly.GetType("MAXREFDES75_calibration_GUI.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>Writes the board stand-in's settings: the ADC count it answers, absent.</summary>
        public void Board(string settings)
        {
            File.WriteAllText(BoardFile, settings.Replace(";", Environment.NewLine));
        }

        /// <summary>Creates the main window and shows it, which runs Form_Load; a window
        /// from an earlier start is closed first.</summary>
        public ProgramRun Start()
        {
            Form?.Close();
            Form = new MAX11270_weightscale_calibration_GUI();
            Form.Show();
            return this;
        }

        public T Get<T>(string field)
        {
            return (T)Form.GetType().GetField(field, Any).GetValue(Form);
        }

        public MAX11270_weightscaleH Device
        {
            get { return Get<MAX11270_weightscaleH>("MAX11270_weightscaleH"); }
        }

        public string Log
        {
            get { return Get<TextBox>("txt_Status").Text; }
        }

        /// <summary>Raises a control's or timer's own event (Leave, KeyPress, Tick ...).</summary>
        public static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, Any, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        /// <summary>What to do with the window of this title once it shows.</summary>
        public void When(string title, Action<Form> answer)
        {
            answers[title] = answer;
        }

        public static void Click(Form window, string button)
        {
            window.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form window in Application.OpenForms.Cast<Form>().ToList())
            {
                Action<Form> answer;
                if (!window.Visible || window == Form)
                    continue;
                if (answers.TryGetValue(window.Text, out answer) && answered.Add(window))
                    answer(window);
                // A window that the test did not expect is cancelled after a while, so that the
                // test fails instead of waiting on it forever.
                if (!seen.ContainsKey(window))
                    seen[window] = DateTime.Now;
                else if (DateTime.Now - seen[window] > TimeSpan.FromSeconds(15) && answered.Add(window))
                {
                    var buttons = window.Controls.OfType<Button>().ToList();
                    var cancel = buttons.FirstOrDefault(b => b.Text == "Cancel") ?? buttons.FirstOrDefault(b => b.Text == "OK");
                    if (cancel != null)
                        cancel.PerformClick();
                    else
                        window.Close();
                }
            }
        }

        /// <summary>Lets the program's own loop run for a while (its timer ticks in it).</summary>
        public static void Pump(int ms, Func<bool> until = null)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            answerer.Dispose();
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            Form?.Dispose();
            File.Delete(BoardFile);
            File.Delete(FlashFile);
        }
    }
}
