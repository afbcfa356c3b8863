/*
 * Tests the register editor of a WelrevexRegisterView loaded from a two-register XML description.
 * The read and write callbacks work on an in-memory chip map, and each write is also logged as
 * index:value in two hex digits. The constructor loads the description, finds the editor control
 * and shows register 1. Edit and Format then drive that editor by clicking a field's value
 * rectangle, shifted by the scroll offset through Shown, and by typing or picking a menu item.
 * Each test checks the writes logged, the chip's contents or the rectangles the editor
 * invalidates.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlraVio;
using Xunit;

namespace Tests.AlraVioLib
{
    public class RegisterViewTests
    {
        /// <summary>
        /// Register 0 holds one 8-bit field, and register 1 splits into HIGH and LOW of four bits
        /// each, with HIGH listed first and reached as BitInfo[0].
        /// </summary>
        const string Description =
@"<RegisterDescriptors><RegisterDescriptions>
  <Register><Name>STAT</Name><BitLength>8</BitLength><RegIndex>0</RegIndex>
    <BitInfo><BitInfo><Name>ALL</Name><Span>8</Span></BitInfo></BitInfo></Register>
  <Register><Name>CTRL</Name><BitLength>8</BitLength><RegIndex>1</RegIndex>
    <BitInfo><BitInfo><Name>HIGH</Name><Span>4</Span></BitInfo><BitInfo><Name>LOW</Name><Span>4</Span></BitInfo></BitInfo></Register>
</RegisterDescriptions></RegisterDescriptors>";

        /// <summary>
        /// Register 1 starts at 0x21, so HIGH holds 2 and LOW holds 1; the expected writes 0xA1 and
        /// 0xC1 show an edit to HIGH keeping LOW's bits.
        /// </summary>
        readonly Dictionary<int, uint> chip = new Dictionary<int, uint> { [0] = 0, [1] = 0x21 };
        readonly List<string> writes = new List<string>();
        readonly WelrevexRegisterView view = new WelrevexRegisterView();
        readonly RegisterControl editor;

        public RegisterViewTests()
        {
            // LoadDescriptionData takes a path, so the description goes through a temporary file
            // that is deleted once loaded.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, Description);
            view.ReadRegisterCallback = index => chip[index];
            // Each write is logged and stored, so a later read returns what was written.
            view.WriteRegisterCallback = (index, value) => { writes.Add(index + ":" + value.ToString("X2")); chip[index] = value; };
            view.LoadDescriptionData(file);
            File.Delete(file);
            // Find searches nested controls for the one named register1, and Single requires
            // exactly one.
            editor = (RegisterControl)view.Controls.Find("register1", true).Single();
            view.DisplayRegister(1);
        }

        static Rectangle Shown(BitInfo field, int scroll)
        {
            // ValueRectangle is a private field read by reflection; scroll is negative when the
            // content is scrolled down, moving the rectangle up by as much.
            var r = (Rectangle)Ui.Field(field, "ValueRectangle");
            r.Offset(0, scroll);
            return r;
        }

        void Edit(BitInfo field, string text, int scroll)
        {
            var r = Shown(field, scroll);
            // Clicking the middle of the value opens an in-place TextBox, expected to be the
            // editor's only one.
            Ui.Call(editor, "OnMouseClick", Ui.Mouse(r.X + r.Width / 2, r.Y + r.Height / 2));
            var box = editor.Controls.OfType<TextBox>().Single();
            // Selecting all makes the typed text replace the value already shown.
            box.SelectAll();
            Ui.Type(box, text);
            // Enter commits the edit, which writes through the callback and removes the box.
            Ui.Call(box, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        /// <summary>Picks a format (0 Hex, 1 Binary, 2 Decimal) from the field's right-click menu.</summary>
        void Format(BitInfo field, int item, int scroll)
        {
            var r = Shown(field, scroll);
            // A right click just inside the value's corner opens the field's format menu, reached
            // through the editor's private contextMenuStrip2.
            Ui.Call(editor, "OnMouseClick", Ui.Mouse(r.X + 5, r.Y + 5, MouseButtons.Right));
            var menu = (ContextMenuStrip)Ui.Field(editor, "contextMenuStrip2");
            menu.Close();
            menu.Items[item].PerformClick();
        }

        [Fact]
        public void RegisterViewWritesAnEditedFieldThroughTheCallback()
        {
            Ui.Render(editor);
            var ctrl = view.RegisterByAddress(1);
            // 1010 in binary is 0xA, so with LOW still 1 the register becomes 0xA1, logged as
            // 1:A1.
            Edit(ctrl.BitInfo[0], "1010", 0);                   // four-bit fields are edited in binary
            Assert.Equal(new[] { "1:A1" }, writes);
            Assert.Empty(editor.Controls.OfType<TextBox>());

            // A value that does not parse is refused, and the register keeps what it held.
            var closer = new Timer { Interval = 50 };
            // Every 50 ms the timer closes each open form whose type is nested in MessageBox, so
            // the refusal's message box does not hold up the test.
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox)).ToList().ForEach(f => f.Close());
            closer.Start();
            Edit(ctrl.BitInfo[0], "102", 0);
            closer.Dispose();
            // 102 is not binary, so the chip keeps the 0xA1 written before.
            Assert.Equal(0xA1u, chip[1]);
        }

        [Fact]
        public void DecimalFieldTakesAsManyDigitsAsItsLargestValue()
        {
            Ui.Render(editor);
            var high = view.RegisterByAddress(1).BitInfo[0];    // four bits, holding 2
            Format(high, 2, 0);                                 // Decimal: shows 2
            // The largest four-bit value, 15, has two decimal digits, so the box must take 12,
            // which is 0xC and makes the register 0xC1.
            Edit(high, "12", 0);
            Assert.Equal(new[] { "1:C1" }, writes);
        }

        [Fact]
        public void ScrolledRegisterViewRepaintsWhereTheChangedValueIs()
        {
            // The editor is sized before rendering; the scroll value of 40 set below then shifts
            // every drawn rectangle up by 40.
            editor.Size = new Size(600, 120);
            Assert.NotEqual(System.IntPtr.Zero, editor.Handle);  // with a handle, Invalidate reports
            Ui.Render(editor);
            editor.scrollBar.Value = 40;
            Ui.Render(editor);
            var repainted = new List<Rectangle>();
            editor.Invalidated += (s, e) => repainted.Add(e.InvalidRect);
            var ctrl = view.RegisterByAddress(1);

            Edit(ctrl.BitInfo[0], "1010", -40);
            // The register's value rectangle is a RectangleF, rounded and shifted by the same -40
            // to match an invalidated area.
            var value = Rectangle.Round((RectangleF)Ui.Field(ctrl, "ValueRectangle"));
            value.Offset(0, -40);
            Assert.Contains(value, repainted);

            repainted.Clear();
            Format(ctrl.BitInfo[1], 0, -40);                    // Hex
            // Changing only the format must repaint just that field's shown rectangle, and nothing
            // else.
            Assert.Equal(new[] { Shown(ctrl.BitInfo[1], -40) }, repainted);
        }
    }
}
