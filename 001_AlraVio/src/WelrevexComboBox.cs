/*
 * A combo box drawn by the control itself, whose drop-down is a separate HelperListBox. It sits
 * beside the box in the same parent. Items, SelectedIndex and SelectedItem all read straight
 * through to that list box. A click shows or hides the list. Picking an item copies its text into
 * Text, hides the list, repaints, and raises SelectedIndexChanged from this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraVio
{
    /// <summary>
    /// Combo box whose drop-down list is a HelperListBox: a click drops the list below the box,
    /// picking an item takes it and closes the list.
    /// </summary>
    public class WelrevexComboBox : UserControl
    {
        HelperListBox listBox = new HelperListBox();

        public event EventHandler SelectedIndexChanged;

        public WelrevexComboBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            listBox.ComboBoxParent = this;
            listBox.Visible = false;
            listBox.SelectedIndexChanged += ListBox_SelectedIndexChanged;
        }

        public HelperListBox.ObjectCollection Items
        {
            get { return listBox.Items; }
        }

        public int SelectedIndex
        {
            get { return listBox.SelectedIndex; }
        }

        public object SelectedItem
        {
            // A SelectedIndex below zero means nothing is picked, so this returns null instead of
            // indexing Items.
            get { return SelectedIndex < 0 ? null : Items[SelectedIndex]; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (listBox.Visible)
            {
                listBox.Visible = false;
                return;
            }
            // The list is added to this box's parent rather than to the box itself, so it can
            // extend below the box's own bounds. The check means it is added only once.
            if (listBox.Parent != Parent)
                Parent.Controls.Add(listBox);
            // The list starts at this box's bottom edge, matches its width and keeps its own
            // height.
            listBox.SetBounds(Left, Bottom, Width, listBox.Height);
            listBox.Visible = true;
            // This brings the list in front so it draws over any sibling controls lying below the
            // box.
            listBox.BringToFront();
        }

        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Text = SelectedItem?.ToString();
            listBox.Visible = false;
            Invalidate();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            using (var pen = new Pen(Color.FromArgb(206, 206, 206)))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            using (var brush = new SolidBrush(Enabled ? ForeColor : Color.LightGray))
                e.Graphics.DrawString(Text, Font, brush, 3, 3);
        }
    }
}
