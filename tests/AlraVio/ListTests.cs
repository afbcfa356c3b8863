/*
 * Exercises the library's list controls through Ui's reflection helpers: a ModifiableListView
 * whose sub-item drawing and check-box clicks are caught by handlers, and a WelrevexComboBox whose
 * drop-down HelperListBox is picked from and scrolled. Each test builds the control and renders it
 * once so the rows get their bounds. It then feeds the protected mouse handlers with points taken
 * from those bounds or from the list's size. Finally it checks the selection, the events raised or
 * pixels of a fresh rendering.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlraVio;
using Xunit;

namespace Tests.AlraVioLib
{
    public class ListTests
    {
        [Fact]
        public void ListViewDrawsSubItemsAndReportsTheClickedCheckBoxRow()
        {
            var list = new ModifiableListView { Size = new Size(200, 400), CheckBoxes = true };
            list.Columns.Add(new ColumnHeader { Text = "Name", Width = 60 });
            list.Columns.Add(new ColumnHeader { Text = "Value", Width = 60 });
            var drawn = new List<WelrevexDrawListViewSubItemEventArgs>();
            // The handler keeps its first argument, cast to WelrevexDrawListViewSubItemEventArgs,
            // so each drawn sub-item's text and bounds are recorded in drawing order.
            list.CustomDrawSubItem = (s, e) => drawn.Add((WelrevexDrawListViewSubItemEventArgs)s);
            Ui.Render(list);
            // No items are added here, yet the first four drawn sub-items must read 0 to 3; the
            // bounds of the fourth are reused below to aim the click.
            Assert.Equal(new[] { "0", "1", "2", "3" }, drawn.Take(4).Select(d => d.SubItem.Text));

            var clicks = new List<ModifiableListView.CheckBoxClickedArg>();
            list.ItemCheckBox_Clicked += (s, e) => clicks.Add(e);
            var row3 = drawn[3].Bounds;
            // x = 5 lies at the row's left, in the check-box column, and y is the middle of row 3:
            // bounds at Y 51 with Height 17 give 51 + 8 = 59.
            Ui.Call(list, "OnMouseDown", Ui.Mouse(5, row3.Y + row3.Height / 2));
            // Exactly one click event must arrive, naming row 3 and reporting unchecked, and the
            // item itself must stay unchecked.
            Assert.Equal(3, clicks.Single().checkIndexNumber);
            Assert.False(clicks.Single().checkedState);
            Assert.False(list.Items[3].Checked);
        }

        /// <summary>
        /// Puts the combo on a shown form and clicks it; the drop-down is then expected as the
        /// form's one HelperListBox child, so Single throws if the click opened none or several.
        /// </summary>
        static HelperListBox DropDown(Form form, WelrevexComboBox combo)
        {
            form.Controls.Add(combo);
            form.Show();
            Ui.Call(combo, "OnClick", System.EventArgs.Empty);
            return form.Controls.OfType<HelperListBox>().Single();
        }

        [Fact]
        public void ComboBoxTakesThePickedItem()
        {
            using var form = new Form();
            var combo = new WelrevexComboBox { Bounds = new Rectangle(10, 10, 120, 20) };
            combo.Items.AddRange(new object[] { "one", "two", "three" });
            int changes = 0;
            combo.SelectedIndexChanged += (s, e) => changes++;
            var list = DropDown(form, combo);
            Assert.True(list.Visible);
            Ui.Render(list);                                    // lays the rows out

            // Three items share the list's height, so row is one row's height and row + row / 2 is
            // the middle of the second row: a 45-pixel list gives 15 and 22.
            int row = list.Height / 3;
            // The pointer moves to the point before pressing there, as a real pointer would.
            Ui.Call(list, "OnMouseMove", Ui.Mouse(20, row + row / 2));
            Ui.Call(list, "OnMouseDown", Ui.Mouse(20, row + row / 2));
            Assert.Equal("two", combo.SelectedItem);
            Assert.Equal(1, changes);
            Assert.False(list.Visible);
        }

        /// <summary>
        /// Scans the column three pixels in from the right edge and returns the first row drawn
        /// dark grey, taken as the thumb's top, or -1 if there is none.
        /// </summary>
        static int ThumbTop(Bitmap bitmap)
        {
            for (int y = 0; y < bitmap.Height; y++)
                if (bitmap.GetPixel(bitmap.Width - 3, y).ToArgb() == Color.DarkGray.ToArgb())
                    return y;
            return -1;
        }

        [Fact]
        public void DropDownListScrollsWithItsBar()
        {
            using var form = new Form();
            var combo = new WelrevexComboBox { Bounds = new Rectangle(10, 10, 120, 20) };
            for (int i = 0; i < 20; i++)
                combo.Items.Add("item " + i);
            var list = DropDown(form, combo);
            // Twenty items in a list capped at 60 pixels high, so the assertions below expect a
            // scroll bar.
            list.MaximumSize = new Size(120, 60);
            Ui.Render(list);

            // The bar is laid out at the right edge and drawn there.
            var bitmap = Ui.Render(list);
            Assert.Equal(0, ThumbTop(bitmap));
            // The thumb starts at row 0, and the light grey at the bottom of the same column shows
            // the thumb does not fill the bar.
            Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(list.Width - 3, list.Height - 2).ToArgb());

            // The wheel scrolls the rows: a click near the top now picks a later row.
            Ui.Call(list, "OnMouseWheel", Ui.Mouse(20, 20, MouseButtons.None, -120));
            // After one downward wheel notch (delta -120), the thumb must have moved from row 0 to
            // row 10.
            int top = ThumbTop(Ui.Render(list));
            Assert.Equal(10, top);
            // With the rows scrolled, y = 2 lies in the first visible row, which is no longer item
            // 0.
            Ui.Call(list, "OnMouseDown", Ui.Mouse(20, 2));
            Assert.True(list.SelectedIndex > 0);

            // Releasing the thumb ends the drag: a later move no longer scrolls.
            Ui.Call(list, "OnMouseDown", Ui.Mouse(list.Width - 3, top + 1));
            // Press and release both hit one pixel inside the thumb; the later move, two pixels
            // lower, must leave the thumb where it was.
            Ui.Call(list, "OnMouseUp", Ui.Mouse(list.Width - 3, top + 1));
            Ui.Call(list, "OnMouseMove", Ui.Mouse(list.Width - 3, top + 3));
            Assert.Equal(top, ThumbTop(Ui.Render(list)));
        }
    }
}
