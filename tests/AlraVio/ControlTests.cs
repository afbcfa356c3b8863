/*
 * Exercises the Welrevex controls and HelperLineEditor by passing handler names such as OnKeyDown
 * and OnMouseDown to Ui.Call, by pumping messages, and by reading state through reflection and
 * probe subclasses. The tests then check which events were raised, in what order, the resulting
 * values, and pixels. Some steps, such as the ampersand texts and the shortened value, pass as
 * long as nothing throws.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlraVio;
using Xunit;

namespace Tests.AlraVioLib
{
    public class ControlTests
    {
        [Fact]
        public void ButtonSpaceRaisesKeyDownClickAndKeyUpOnce()
        {
            var button = new WelrevexButton();
            var seen = new List<string>();
            button.KeyDown += (s, e) => seen.Add("down");
            button.KeyUp += (s, e) => seen.Add("up");
            button.Click += (s, e) => seen.Add("click");

            // A Space press must raise Click between KeyDown and KeyUp, each only once, so the
            // list is compared whole.
            Ui.Call(button, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Ui.Call(button, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Assert.Equal(new[] { "down", "click", "up" }, seen);

            // A trailing '&' marks nothing, "&&" shows one '&', and a lone marked character is measured.
            foreach (var text in new[] { "Save&", "A&&B", "&A" })
                Ui.Render(new WelrevexButton { Text = text, Size = new Size(120, 30) });

            // With several marks the last one is underlined: "&File &Edit" draws as "File &Edit".
            var last = Ui.Render(new WelrevexButton { Text = "File &Edit", Size = new Size(120, 30) });
            // The two buttons are compared pixel by pixel over the whole 120×30 area, so any extra
            // underline or a visible '&' fails the test.
            var both = Ui.Render(new WelrevexButton { Text = "&File &Edit", Size = new Size(120, 30) });
            for (int x = 0; x < 120; x++)
                for (int y = 0; y < 30; y++)
                    Assert.Equal(last.GetPixel(x, y), both.GetPixel(x, y));
        }

        /// <summary>
        /// Exposes knobHotRect, the thumb rectangle the bar keeps, so the test can read where the
        /// thumb was placed.
        /// </summary>
        class ScrollBarProbe : WelrevexHScrollBar
        {
            public Rectangle Thumb { get { return knobHotRect; } }
        }

        class VScrollBarProbe : WelrevexVScrollBar
        {
            public Rectangle Thumb { get { return knobHotRect; } }
        }

        [Fact]
        public void ScrollBarValuePlacesTheThumbAndDraggingScrolls()
        {
            var bar = new ScrollBarProbe { Size = new Size(300, 20) };
            Ui.Render(bar);
            // The thumb's left edge for Value 40 is the measure used for the rest of the test.
            int at40 = bar.Thumb.X;                              // the constructor's Value = 40
            Assert.InRange(at40, 90, 110);

            Assert.NotEqual(System.IntPtr.Zero, bar.Handle);     // with a handle, Invalidate reports
            int repaints = 0;
            bar.Invalidated += (s, e) => repaints++;
            // Setting Value to 80 must invalidate exactly once.
            bar.Value = 80;
            Assert.Equal(1, repaints);
            Ui.Render(bar);
            // At 80 the thumb sits at about twice its offset for 40, within 2 pixels.
            Assert.InRange(bar.Thumb.X, 2 * at40 - 2, 2 * at40 + 2);

            int scrolledTo = -1;
            bar.Scroll += (s, e) => scrolledTo = e.NewValue;
            // The press is 5 pixels inside the thumb, and the move goes left by at40 pixels. That
            // puts the thumb back near its place for 40, so Scroll reports 39..41 and Value
            // matches it.
            Ui.Call(bar, "OnMouseDown", Ui.Mouse(bar.Thumb.X + 5, 10));
            Ui.Call(bar, "OnMouseMove", Ui.Mouse(bar.Thumb.X + 5 - at40, 10));
            Assert.InRange(scrolledTo, 39, 41);
            Assert.Equal(scrolledTo, bar.Value);

            // The vertical bar paints its own thumb, placed the same way.
            var tall = new VScrollBarProbe { Size = new Size(20, 300) };
            Ui.Render(tall);
            // 0.4 × 255 = 102, inside the allowed 95..110.
            Assert.InRange(tall.Thumb.Y, 95, 110);              // 40% of its 255 pixels of travel
        }

        [Fact]
        public void NumericUpDownStepsOnWheelAndTakesTextValues()
        {
            var upDown = new WelrevexNumericUpDown { Value = 5 };
            int changes = 0;
            upDown.ValueChanged += (s, e) => changes++;
            // One wheel event steps Value from 5 to 6 and raises ValueChanged once.
            Ui.Call(upDown, "OnMouseWheel", Ui.Mouse(5, 5, MouseButtons.None, 120));
            Assert.Equal(6, upDown.Value);
            Assert.Equal(1, changes);

            // The value class updates its number from a string when next read.
            var valueClass = Ui.Field(upDown, "valueClass");
            valueClass.GetType().GetProperty("ValueAsString").SetValue(valueClass, "42");
            Assert.Equal(42, upDown.Value);
            upDown.ValueType = WelrevexNumericUpDown.eValueType.Float;
            valueClass.GetType().GetProperty("ValueAsString").SetValue(valueClass, "2.5");
            Assert.Equal(2.5f, upDown.ValueFloat);

            // A value shortened after editing leaves the cursor past its end; the next digit goes in.
            var edited = new WelrevexNumericUpDown { Size = new Size(80, 20), Value = 10 };
            Ui.Render(edited);
            // A click and Return put the box through an edit while Value is 10, two characters
            // long.
            Ui.Call(edited, "OnMouseDown", Ui.Mouse(5, 5));
            Key(edited, Keys.Return);
            // Going from "10" to "5" drops the text to one character, and the step passes if the
            // D1 key that follows is handled without an exception.
            edited.Value = 5;
            Key(edited, Keys.D1);
        }

        /// <summary>
        /// Builds a key message for the control's window handle, which Control.Handle creates if
        /// needed, and invokes Control's non-public ProcessCmdKey through reflection.
        /// </summary>
        static void Key(Control control, Keys key)
        {
            var message = Message.Create(control.Handle, 0x100, (System.IntPtr)key, System.IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { message, key });
        }

        [Fact]
        public void MeterNeedleReachesTheValueAndRepaintsOnTheUiThread()
        {
            using var form = new Form();
            var meter = new WelrevexAnalogMeter { Bounds = new Rectangle(10, 10, 220, 160) };
            form.Controls.Add(meter);
            form.Show();
            meter.Initialize(form);
            var uiThread = System.Threading.Thread.CurrentThread;
            var repaintThreads = new List<System.Threading.Thread>();
            // Records the thread that each repaint runs on.
            meter.Invalidated += (s, e) => repaintThreads.Add(System.Threading.Thread.CurrentThread);

            meter.Value = 80;
            var until = System.DateTime.Now.AddSeconds(10);
            // Pumps messages until handPosition reaches 80 or 10 seconds pass. It then pumps 20
            // more times so that repaints queued at the end also run.
            while ((float)Ui.Field(meter, "handPosition") != 80f && System.DateTime.Now < until)
                Application.DoEvents();                         // a throwing repaint surfaces here
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
            form.Close();                                       // stops the needle's thread

            Assert.Equal(80f, (float)Ui.Field(meter, "handPosition"));
            Assert.NotEmpty(repaintThreads);
            // Every repaint must have run on the test's own thread, the one that showed the form.
            Assert.All(repaintThreads, thread => Assert.Same(uiThread, thread));
        }

        [Fact]
        public void TrackBarClickedBesideTheKnobStepsByItsLargeChange()
        {
            var track = new WelrevexHTrackBar { Size = new Size(220, 45), Maximum = 100, TickFrequency = 10 };
            Ui.Render(track);
            // The click at x 200, right of the knob at Value 0, steps by one large change to 5
            // instead of jumping to the clicked place.
            Ui.Call(track, "OnMouseDown", Ui.Mouse(200, 20));
            Assert.Equal(5, track.Value);

            var upright = new WelrevexVTrackBar { Size = new Size(45, 220), Maximum = 100, TickFrequency = 10 };
            Ui.Render(upright);
            // The upright bar, clicked at y 20 away from its knob, also steps to 5.
            Ui.Call(upright, "OnMouseDown", Ui.Mouse(20, 20));
            Assert.Equal(5, upright.Value);
        }

        [Fact]
        public void LineEditorBuiltWithAValueShowsIt()
        {
            // Built with 42, the editor shows it both as its text and as its Value.
            var editor = new Component.HelperLineEditor(RectangleF.Empty, new Timer(), 42, null);
            Assert.Equal("42", editor.Text);
            Assert.Equal(42, editor.Value);

            // Text of the Character type is kept when editing ends, and nothing changed.
            var letter = new Component.HelperLineEditor(RectangleF.Empty, new Timer(), null) { ValueType = Component.HelperLineEditor.eValueType.Character, Text = "A" };
            int changes = 0;
            letter.TextChanged += (s, e) => changes++;
            // StartEditing and EndEditing back to back, with no input between them, is the case
            // checked here.
            letter.StartEditing();
            letter.EndEditing();
            Assert.Equal("A", letter.Text);
            Assert.Equal(0, changes);
        }
    }
}
