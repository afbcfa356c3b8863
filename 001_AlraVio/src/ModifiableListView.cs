using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace AlraVio
{
    public class ModifiableListView : UserControl
    {
        float textXPadding = 5;
        float textYPadding = 5;

        Rectangle controlRectangleFromHost;
        public EventHandler InvalidateHost;
        public EventHandler CustomDrawSubItem;


        public event _ItemCheckBox_Clicked ItemCheckBox_Clicked = null;

        public delegate void _ItemCheckBox_Clicked(object sender, CheckBoxClickedArg args);


        public class CheckBoxClickedArg : EventArgs
        {
            public int checkIndexNumber;
            public bool checkedState;
        }

        private class CheckBoxDetails
        {
            public Rectangle rect;
            public ModifiableListViewItem listViewItem;

            public CheckBoxDetails()
            {
            }
        }

        bool pressed = false;

        public List<ModifiableListViewItem> Items = new List<ModifiableListViewItem>();
        public List<ColumnHeader> Columns = new List<ColumnHeader>();

        private List<CheckBoxDetails> checkBoxDetails = new List<CheckBoxDetails>();

        MyScrollBar myScrollBar = new MyScrollBar(MyScrollBar.eLocation.eRight);

        bool _checkBoxes;

        private class MyScrollBar
        {
            bool visible;

            const int scrollBarWidth = 7;
            Rectangle clientRectangle;
            Rectangle scrollBarRectangle;
            Rectangle handleRectangle;
            Point mouseDeltaPoint;

            bool pressed = false;

            public eLocation location;
            public ScrollTranslation2 scrollTranslation = new ScrollTranslation2();

            public MyScrollBar(eLocation location) : base()
            {
                this.location = location;
            }

            public enum eLocation
            {
                eTop, eBottom, eLeft, eRight
            }

            public void SizeScrollBarHandleNode(Rectangle windowRect, Rectangle contentRect)
            {
                int relocateScrollBarNodeHandleLength = 7;

                if (contentRect.Size == Size.Empty)
                {
                    handleRectangle = new Rectangle(0, 0, relocateScrollBarNodeHandleLength, relocateScrollBarNodeHandleLength);
                    return;
                }
                scrollTranslation.SetParameters(contentRect.Height, windowRect.Height, windowRect.Height);
                visible = scrollTranslation.IsScrollNeeded();

                int x = 0, y = 0, width = 0, height = 0;

                switch (location)
                {
                    case eLocation.eRight:
                        x = scrollBarRectangle.X;
                        y = scrollTranslation.ScrollBarHandleOffset;
                        width = relocateScrollBarNodeHandleLength;
                        height = scrollTranslation.ScrollBarHandleLength;

                        break;
                    default:
                        throw new Exception("tbd");
                }
                handleRectangle = new Rectangle(x, y, width, height);
            }

            private void DrawScrollBarHandle(Graphics graphics, Rectangle controlRectangle)
            {
                using (SolidBrush brush = new SolidBrush(Color.DarkGray))
                {
                    graphics.FillRectangle(brush, handleRectangle);
                }
            }

            private void DrawFrame(Graphics graphics, Rectangle controlRectangle)
            {
                using (SolidBrush brush = new SolidBrush(Color.LightGray))
                {
                    graphics.FillRectangle(brush, scrollBarRectangle);
                }
            }

            public void Draw(Graphics graphics, Rectangle controlRectangle)
            {
                if (!visible) return;

                DrawFrame(graphics, controlRectangle);

                DrawScrollBarHandle(graphics, controlRectangle);
            }

            public void Resize(Rectangle clientRectangle)
            {
                this.clientRectangle = clientRectangle;

                int left = 0, right = 0, top = 0, bottom = 0;
                switch (location)
                {
                    case eLocation.eRight:
                        left = clientRectangle.Right - scrollBarWidth;
                        right = clientRectangle.Right;
                        top = clientRectangle.Top;
                        bottom = clientRectangle.Bottom;
                        break;
                    default:
                        throw new Exception("tbd");
                }
                scrollBarRectangle = Rectangle.FromLTRB(left, top, right, bottom);
            }

            internal void OnMouseUp(MouseEventArgs mevent)
            {
                pressed = false;
            }

            internal void OnMouseDown(MouseEventArgs mevent)
            {
                if (handleRectangle.Contains(mevent.Location))
                {
                    pressed = true;
                    mouseDeltaPoint = mevent.Location;
                }
            }

            internal bool OnMouseMove(MouseEventArgs e)
            {
                bool consumed = false;
                if (pressed)
                {
                    if ((e.Location.Y > handleRectangle.Top) && (e.Location.Y < handleRectangle.Bottom))
                    {
                        int deltaX = e.Location.X - mouseDeltaPoint.X;
                        int deltaY = e.Location.Y - mouseDeltaPoint.Y;

                        mouseDeltaPoint = e.Location;

                        scrollTranslation.ScrollDelta(deltaY);
                        consumed = true;
                    }
                }
                return consumed;
            }
        }

        public bool CheckBoxes
        {
            get { return _checkBoxes; }
            set { _checkBoxes = value; }
        }

        public ModifiableListView()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            Items.Clear();
            for (int i = 0; i < 20; i++)
            {
                ModifiableListViewItem item = new ModifiableListViewItem("Item " + i.ToString());
                item.Checked = true;

                ModifiableListViewItem.ModifiableListViewSubItem subItem = new ModifiableListViewItem.ModifiableListViewSubItem();
                subItem.Text = i.ToString();
                item.SubItems.Add(subItem);

                Items.Add(item);

            }
            this.MouseWheel += OnMouseWheel;
        }

        public void Clear()
        {
            Columns.Clear();
            Items.Clear();
        }

        void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0) //shrink
            {
                myScrollBar.scrollTranslation.ScrollContentUp(10);
            }
            else myScrollBar.scrollTranslation.ScrollContentDown(10);
            myScrollBar.scrollTranslation.ConsoleDebug();
            Invalidate();
        }


        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            pressed = false;
        }

        public void Resize(Rectangle controlRectangle)
        {
            controlRectangleFromHost = controlRectangle;
             myScrollBar.Resize(controlRectangleFromHost);
         }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            myScrollBar.Resize(ClientRectangle);
            base.OnClientSizeChanged(e);
        }

        public void Paint(Graphics graphics)
        {
            DrawControl(graphics, controlRectangleFromHost);
        }

        public bool OutlineFrame { get; set; }
        public bool OutlineHeaders { get; set; }
        public bool ColumnGrid { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color bkColor = Color.White;
            g.Clear(bkColor);
            DrawControl(g, ClientRectangle);
        }

        private void DrawMosaic(Graphics graphics, Rectangle rect)
        {


            int width = 0;
            int height = 0;

            if (!(rect.Width >= rect.Height))
            {
                width = rect.Width / 10;
                height = width;
            }
            else
            {
                height = rect.Height / 10;
                width = height;
            }
            if (width < 10)
            {
                width = height = 10;
            }

            Color color;

            Random r = new Random();
            Rectangle rRect = new Rectangle(); 
            for (int x = 0; x < rect.Width; x += width)
            {
                for (int y = 0; y < rect.Height; y += height)
                {
                    int cc = r.Next(255);
                    color = Color.FromArgb(cc, cc, cc);

                    rRect.X = x;
                    rRect.Y = y;
                    rRect.Width = width;
                    rRect.Height = height;

                    using (SolidBrush sb = new SolidBrush(color))
                    {
                        graphics.FillRectangle(sb, rRect);
                    }
                }
            }
        }

        protected void DrawControl(Graphics graphics, Rectangle controlRectangle)
        {
            int left = controlRectangle.Left;
            int right = controlRectangle.Right;
            int top = controlRectangle.Top;
            int bottom = controlRectangle.Bottom;


            int xOffset = 0;

            checkBoxDetails.Clear();

            List<Rectangle> rectList = new List<Rectangle>();

            for (int k = 0; k < Columns.Count; k++)
            {
                ColumnHeader kHead = Columns[k];
                SizeF kSize = graphics.MeasureString(kHead.Text, Font);
                int headWidth = kHead.Width == -2 ? (int)kSize.Width : kHead.Width;
                Rectangle bounds = new Rectangle(left + xOffset, top, (int)(headWidth + textXPadding), (int)(kSize.Height + textYPadding));
                rectList.Add(bounds);
                DrawListViewColumnHeaderEventArgs e = new DrawListViewColumnHeaderEventArgs(graphics, bounds, k, kHead, ListViewItemStates.Default, Color.Blue, Color.Red, Font);
                listView1_DrawColumnHeader(this, e);
                xOffset += bounds.Width;
            }
            if (rectList.Count == 0) return;




            Rectangle itemClip = Rectangle.FromLTRB(left, top + rectList[0].Height, right, bottom);

            Region clip = new Region(itemClip);

            graphics.Clip = clip;

            Matrix tempTransform = new Matrix();
            tempTransform.Translate(0, myScrollBar.scrollTranslation.WindowTranslation);
            graphics.Transform = tempTransform;

            // item sections

            if (rectList.Count == 0) return;

            int itemTop = rectList[0].Height;
            int indexr = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                xOffset = 0;
                indexr = 0;
                SizeF itemSize = graphics.MeasureString(Items[i].Text, Font);
                Rectangle itemRect = rectList[indexr++];
                Rectangle itemBounds = new Rectangle(itemRect.X, top + itemTop, itemRect.Width, itemRect.Height);
                xOffset += itemBounds.Width;

                CheckBoxDetails cbDetails = new CheckBoxDetails();
                cbDetails.listViewItem = Items[i];
                cbDetails.rect = itemBounds;
                checkBoxDetails.Add(cbDetails);

                ModifiableListViewDrawEventArgs e =
                    new ModifiableListViewDrawEventArgs(
                        graphics, Items[i], itemBounds, i, ModifiableListViewItemStates.Default);

                ModifiableListView_DrawItem(this, e);


                xOffset = 0;
                int subItemIndex = 1;
                for (int j = 0; j < Items[i].SubItems.Count; j++)
                {
                    Rectangle subItemRect = rectList[indexr++];
                    Rectangle subItemBounds = new Rectangle(subItemRect.X, top + itemTop, subItemRect.Width, subItemRect.Height);

                    WelrevexDrawListViewSubItemEventArgs e2 = new WelrevexDrawListViewSubItemEventArgs(
                        graphics,
                        subItemBounds,
                        Items[i], Items[i].SubItems[j],
                        subItemIndex, i, Columns[0],
                        ListViewItemStates.Default);

                    if (CustomDrawSubItem != null)
                    {
                        CustomDrawSubItem(e2, EventArgs.Empty);
                    }
                    else ModifiableListView_DrawSubItem(this, e2);
                    subItemIndex++;
                }


                itemTop += itemRect.Height;
            }
            graphics.ResetTransform();
            tempTransform.Dispose();
            graphics.ResetClip();

            int totalHeight = itemTop;
            Rectangle contentRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, totalHeight);
            myScrollBar.SizeScrollBarHandleNode(ClientRectangle, contentRect);
            myScrollBar.Draw(graphics, ClientRectangle);

            if (OutlineFrame)
            {
                using (Pen pen = new Pen(Color.LightGray, 1))
                {
                    graphics.DrawRectangle(pen, controlRectangle);
                }
            }
        }

        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (StringFormat format = new StringFormat())
            {
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        format.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        format.Alignment = StringAlignment.Far;
                        break;
                }
                Color startColor = Color.FromArgb(255, 255, 255);
                Color endColor = Color.FromArgb(235, 235, 235);

                using (LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, startColor, endColor, 90))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                
                e.Graphics.DrawString(e.Header.Text, Font, Brushes.Black, e.Bounds, format);
                     
            }
        }

        private void ModifiableListView_DrawItem(object sender, ModifiableListViewDrawEventArgs e)
        {
            using (Pen gridLinePen = new Pen(Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.DrawRectangle(gridLinePen, e.Bounds);
            }
            if (CheckBoxes)
            {
                ListItemCheckBox checkBoxDrawer = new ListItemCheckBox();
                Rectangle smallBounds = Rectangle.FromLTRB(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Bottom);

                checkBoxDrawer.DrawCheckBox(e.Graphics, e.Item.Text, Font, smallBounds, true, e.Item.Checked);
                 
            }
            else
            {
                if ((e.State & ModifiableListViewItemStates.Selected) == ModifiableListViewItemStates.Selected)
                {
                    Rectangle bounds = new Rectangle(e.Bounds.Left + 4, e.Bounds.Top,
                        TextRenderer.MeasureText(e.Item.Text, e.Item.Font).Width, e.Bounds.Height);
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                    e.Item.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    e.Item.ForeColor = SystemColors.WindowText;
                }
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString(e.Item.Text, Font, Brushes.Black, e.Bounds, format);
                }
            }
        }

        private void ModifiableListView_DrawSubItem(object sender, WelrevexDrawListViewSubItemEventArgs e)
        {
            using (Pen gridLinePen = new Pen(Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.DrawRectangle(gridLinePen, e.Bounds);
            }
            e.Graphics.DrawString(e.SubItem.Text, Font, Brushes.Black, e.Bounds);
        }
        
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new System.Drawing.Font("Arial", 7f);
            this.ResumeLayout(false);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            myScrollBar.OnMouseUp(mevent);
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressed = true;
            Send_MouseDown(this, mevent);
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Send_MouseMove(this, e);
            if (myScrollBar.OnMouseMove(e))
            {
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        internal void Send_MouseDown(object sender, MouseEventArgs e)
        {
            myScrollBar.OnMouseDown(e);

            foreach (CheckBoxDetails rect in checkBoxDetails)
            {
                Rectangle r = new Rectangle(rect.rect.X, rect.rect.Y, rect.rect.Width, rect.rect.Height);
                r.Offset(0, myScrollBar.scrollTranslation.WindowTranslation);
                if (r.Contains(e.Location))
                {
                    rect.listViewItem.Checked = !rect.listViewItem.Checked;
                    if (InvalidateHost != null)
                    {
                        InvalidateHost(null, EventArgs.Empty);
                    }
                    else
                    {
                        Invalidate();
                    }
                    if (ItemCheckBox_Clicked != null)
                    {
                        CheckBoxClickedArg checkArg = new CheckBoxClickedArg();
                        checkArg.checkIndexNumber = Items.IndexOf(rect.listViewItem);
                        checkArg.checkedState = rect.listViewItem.Checked;

                        ItemCheckBox_Clicked(this, checkArg);

                    }
                    
                }
            }
        }

        internal void Send_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        internal void Send_MouseUp(object sender, MouseEventArgs e)
        {
        }

        internal void Send_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
