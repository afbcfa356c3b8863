/*
 * Plain data holders for list entries. ModifiableListViewItem carries a check flag, text, index,
 * font, color and a list of ModifiableListViewSubItem entries. ModifiableListViewDrawEventArgs
 * bundles a Graphics, an item, its bounds, index and state for a drawing handler. No property
 * validates input or raises change events, so callers must keep Index and the sub-item owners
 * consistent themselves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace AlraVio
{
    #region List View Item Classes

    public class ModifiableListViewItem
    {
        private bool isChecked;
        private string text;
        /// <summary>
        /// This public field is created empty with each item, so it is not null unless replaced.
        /// Adding to it does not set the sub-item's owner.
        /// </summary>
        public List<ModifiableListViewSubItem> SubItems = new List<ModifiableListViewSubItem>();
        /// <summary>
        /// Stored as given; nothing here updates it when the item's position in a list changes.
        /// </summary>
        private int index;
        /// <summary>
        /// Font stays null and ForeColor stays Color.Empty until assigned.
        /// </summary>
        private Font font;
        private Color foreColor;

        public ModifiableListViewItem()
        {

        }
        /// <summary>
        /// Only Text is set; Checked starts false and SubItems starts empty.
        /// </summary>
        public ModifiableListViewItem(string text)
        {
            this.Text = text;
        }
        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }
        public class ModifiableListViewSubItem
        {
            /// <summary>
            /// The owner is set only through the two constructors that take one, and no property
            /// exposes it.
            /// </summary>
            private ModifiableListViewItem owner;
            private Color backColor;
            private Rectangle bounds;
            private Font font;
            private Color foreColor;
            private string name;
            private object tag;
            private string text;

            public ModifiableListViewSubItem() { }
            /// <summary>
            /// Leaves the owner null, as does the parameterless constructor.
            /// </summary>
            public ModifiableListViewSubItem(string text)
            {
                this.Text = text;
            }
            public ModifiableListViewSubItem(ModifiableListViewItem owner, string text)
            {
                this.owner = owner;
                this.Text = text;
            }
            public ModifiableListViewSubItem(ModifiableListViewItem owner, string text, Color foreColor, Color backColor, Font font)
            {
                this.owner = owner;
                this.Text = text;
                this.BackColor = backColor;
                this.Font = font;
                this.ForeColor = foreColor;
            }
            public Color BackColor
            {
                get { return this.backColor; }
                set { this.backColor = value; }
            }
            /// <summary>
            /// Browsable(false) keeps Bounds out of the designer's property grid; the value is
            /// whatever a caller stores.
            /// </summary>
            [Browsable(false)]
            public Rectangle Bounds
            {
                get { return this.bounds; }
                set { this.bounds = value; }
            }
            /// <summary>
            /// Localizable(true) lets the designer store Font, Name and Text per culture in
            /// resources.
            /// </summary>
            [Localizable(true)]
            public Font Font
            {
                get { return this.font; }
                set { this.font = value; }
            }
            public Color ForeColor
            {
                get { return this.foreColor; }
                set { this.foreColor = value; }
            }
            [Localizable(true)]
            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }
            /// <summary>
            /// The StringConverter lets the designer edit Tag as text, while code can store any
            /// object.
            /// </summary>
            [Localizable(false), Bindable(true), DefaultValue(""), TypeConverter(typeof(StringConverter))]
            public object Tag
            {
                get { return this.tag; }
                set { this.tag = value; }
            }
            [Localizable(true)]
            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }
        }
    }
    /// <summary>
    /// Drawing state of a ModifiableListView row.
    /// </summary>
    [Flags]
    public enum ModifiableListViewItemStates
    {
        Default = 0,
        Selected = 1
    }
    /// <summary>
    /// Event data for drawing one sub-item of a ModifiableListView row.
    /// </summary>
    public class WelrevexDrawListViewSubItemEventArgs : EventArgs
    {
        public WelrevexDrawListViewSubItemEventArgs(Graphics graphics, Rectangle bounds, ModifiableListViewItem item,
            ModifiableListViewItem.ModifiableListViewSubItem subItem, int columnIndex, int itemIndex, ColumnHeader header, ListViewItemStates itemState)
        {
            this.Graphics = graphics;
            this.Bounds = bounds;
            this.Item = item;
            this.SubItem = subItem;
            this.ColumnIndex = columnIndex;
            this.ItemIndex = itemIndex;
            this.Header = header;
            this.ItemState = itemState;
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public ModifiableListViewItem Item { get; }
        public ModifiableListViewItem.ModifiableListViewSubItem SubItem { get; }
        public int ColumnIndex { get; }
        public int ItemIndex { get; }
        public ColumnHeader Header { get; }
        public ListViewItemStates ItemState { get; }
    }
    /// <summary>
    /// Event data for drawing one ModifiableListViewItem. Every property has a public setter, so a handler
    /// can change the values or set DrawDefault, which starts false.
    /// </summary>
    internal class ModifiableListViewDrawEventArgs : EventArgs
    {
        private Rectangle bounds;
        private bool drawDefault;
        private Graphics graphics;
        private ModifiableListViewItem item;
        private int itemIndex;
        ModifiableListViewItemStates state;

        public ModifiableListViewDrawEventArgs(
            Graphics graphics, 
            ModifiableListViewItem item,
            Rectangle bounds,
            int itemIndex,
            ModifiableListViewItemStates state)
        {
            this.Graphics = graphics;
            this.Item = item;
            this.Bounds = bounds;
            this.ItemIndex = itemIndex;
            this.State = state;
        }
        public Rectangle Bounds
        {
            get { return this.bounds; }
            set { this.bounds = value; }
        }
        public bool DrawDefault
        {
            get { return this.drawDefault; }
            set { this.drawDefault = value; }
        }
        public Graphics Graphics
        {
            get { return this.graphics; }
            set { this.graphics = value; }
        }
        public ModifiableListViewItem Item
        {
            get { return this.item; }
            set { this.item = value; }
        }
        public int ItemIndex
        {
            get { return this.itemIndex; }
            set { this.itemIndex = value; }
        }
        public ModifiableListViewItemStates State
        {
            get { return this.state; }
            set { this.state = value; }
        }
        public void DrawBackground()
        {
        }
        public void DrawFocusRectangle()
        {
        }
        public void DrawText()
        {
        }
        public void DrawText(TextFormatFlags flags)
        {
        }
    }
    #endregion
}
