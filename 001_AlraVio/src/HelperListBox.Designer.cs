namespace AlraVio
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

    [Bindable(true)]
    [Browsable(false)]
    public class HelperListBox : UserControl
    {
        #region control events and accessors 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true)]
        public object SelectedItem
        {
            get;
            set;
        }
        [
        Localizable(true),
        MergableProperty(false),
        EditorAttribute("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public ObjectCollection Items
        {
            get
            {
                return this.items;
            }
        }
        public ObjectCollection items = new ObjectCollection();
        #endregion events and accessors

        Point mouseDeltaPoint;
        bool pressed = false;
        MyScrollBar myScrollBar = new MyScrollBar(MyScrollBar.eLocation.eRight);
        internal int selectedIndex = -1;

        public KeyPressEventHandler RelayKeyPressed;
        public event EventHandler SelectedIndexChanged;
        
        bool parentEvent = false;
        Control subscribedParent;
        WelrevexComboBox parentComboBox;
        public WelrevexComboBox ComboBoxParent
        {
            get => parentComboBox;
            set { parentComboBox = value; }
        }
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                selectedIndex = value;
                SelectSingleItem(selectedIndex);
            }
        }
        public HelperListBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            MouseWheel += ModifiableListView_MouseWheel;
            KeyPress += HelperListBox_KeyPress;
        }

        private void HelperListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPressed(sender, e);
        }

        private void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (RelayKeyPressed != null)
            {
                RelayKeyPressed(sender, e);
            }
        }

        private void SelectSingleItem(int index)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                var it = Items.GetItemData(Items[i]);
                if (it == null)
                    continue;
                it.selected = false;
                if (index == i)
                {
                    it.selected = true;
                    break;
                }
            }
        }
        protected override void InitLayout()
        {
            if (!parentEvent)
            {
                Parent.Resize += Parent_Resize;
                subscribedParent = Parent;
                parentEvent = true;
            }
            base.InitLayout();
        }
        private void Parent_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && subscribedParent != null)
                subscribedParent.Resize -= Parent_Resize;
            base.Dispose(disposing);
        }
        protected override void OnClientSizeChanged(EventArgs e)
        {
            myScrollBar.Resize(ClientRectangle);
            base.OnClientSizeChanged(e);
        }
        public class ObjectCollection :IList
        {   
            public class ItemData
            {
                 public object obj;
                 public RectangleF rect;
                 public bool selected = false;
                public bool outlined = false;
            }
            Dictionary<int, ItemData> hashMap = new Dictionary<int, ItemData>();
            public ItemData GetItemData (Object obj)
            {
                if (hashMap.ContainsKey(obj.GetHashCode()))
                {
                    ItemData val;
                    if (hashMap.TryGetValue(obj.GetHashCode(), out val))
                    {
                        return val;
                    }
                }
                else
                {
                    var val = new ItemData();
                    hashMap.Add(obj.GetHashCode(), val);
                    return val;
                }
                return null;
            }
            List<object> items = new List<object>();

            #region IList Members

            public int Add(object value)
            {
                items.Add(value);
                return 0;
            }

            public void Clear()
            {
                items.Clear();
            }

            public bool Contains(object value)
            {
                foreach (var v in items)
                {
                    if (v.ToString() == value.ToString())
                        return true;
                }

                return false;
            }

            public int IndexOf(object value)
            {
                int index = 0;
                foreach (var v in items)
                {
                    if (v.ToString() == value.ToString())
                        return index;
                    index++;
                }
                return -1;
            }

            public void Insert(int index, object value)
            {
                items.Insert(index, value);
            }

            public bool IsFixedSize
            {
                get { return false; }
            }

            public bool IsReadOnly
            {
                get { return false; }
            }

            public void Remove(object value)
            {
                object fnd = null;
                foreach (var v in items)
                {
                    if (v.ToString() == value.ToString())
                    {
                        fnd = v;
                        break;
                    }
                }

                if (fnd!=null)
				{
                    items.Remove(fnd);
                }

            }

            public void RemoveAt(int index)
            {
                items.RemoveAt(index);
            }

            public object this[int index]
            {
                get 
                {
                    return items[index];
                }
                set 
                {
                    items[index] = value;
                }
            }
            #endregion

            #region ICollection Members

            public void CopyTo(Array array, int index)
            {
                ((ICollection)items).CopyTo(array, index);
            }

            public int Count
            {
                get { return items.Count; }
            }

            public bool IsSynchronized
            {
                get { return false; }
            }

            public object SyncRoot
            {
                get { return ((ICollection)items).SyncRoot; }
            }

            #endregion

            #region IEnumerable Members

            public System.Collections.IEnumerator GetEnumerator()
            {
                return items.GetEnumerator();
            }

            #endregion

            public void AddRange(object[]p)
            {
                foreach (object it in p)
                {
                    items.Add(it);
                }
            }

        }

        private void ModifiableListView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
                myScrollBar.scrollTranslation.ScrollContentUp (10);
            else
                myScrollBar.scrollTranslation.ScrollContentDown(10);

            myScrollBar.scrollTranslation.ConsoleDebug();
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            myScrollBar.OnMouseUp(mevent);
            pressed = false;
            base.OnMouseUp(mevent);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (ClientRectangle.Contains(mevent.Location))
            {
                pressed = true;
                mouseDeltaPoint = mevent.Location;
                int index = 0;
                foreach (var it in Items)
                {
                    var itemData = Items.GetItemData(it);
                    if (itemData == null)
                        continue;                    
                    if (itemData.rect.Contains(mevent.X, mevent.Y - myScrollBar.scrollTranslation.WindowTranslation))
                    {
                        itemData.selected = true;
                        if (itemData.selected)
						{
                            selectedIndex = index;
                            Text = it.ToString();
                        }
                        OnSelectedIndexChanged();
                    }
                    index++;
                }

                Invalidate();
            }
            myScrollBar.OnMouseDown(mevent);
            base.OnMouseDown(mevent);
        }

        void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
            {
                var e = new EventArgs();
                SelectedIndexChanged(this, e);
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (myScrollBar.OnMouseMove(e))
            {
                this.Invalidate();
            }

            bool needInvalidate = false;

            foreach (var it in Items)
            {
                var itemDate = Items.GetItemData(it);
                if (itemDate == null)
                    continue;
                if (itemDate.rect.Contains(e.X, e.Y - myScrollBar.scrollTranslation.WindowTranslation))
                {
                    if (!itemDate.selected)
                    {
                        needInvalidate = true;
                        itemDate.selected = true;
                    }                    
                }
                else if (itemDate.selected)
                {
                    needInvalidate = true;
                    itemDate.selected = false;
                }
            }
            if (needInvalidate)
            {
                Invalidate();
            }
            base.OnMouseMove(e);
        }
        protected void DrawControl(System.Drawing.Graphics graphics, System.Drawing.Rectangle controlRectangle)
        {
            int Left = controlRectangle.Left;
            int Right = controlRectangle.Right;
            int Top = controlRectangle.Top;
            int Bottom = controlRectangle.Bottom;
            
            var items = this.Items;

            if (items.Count == 0)
            {
                items = new ObjectCollection();                
                items.Add ("AAA");
            }

            Color borderColor = Color.FromArgb(206, 206, 206);
            var outlinePen = borderColor;

            var graphicsPath1 = new GraphicsPath();

            #region set new height for displaying multiline edit text

            var h = 0f;

            foreach (var itemObj in items)
            {
                var s = itemObj.ToString();
                var size = graphics.MeasureString(s, ComboBoxParent.Font);
                h += size.Height;
            }


            this.Height = (int)h;
            var panelRectangle = new Rectangle(ClientRectangle.Right, ClientRectangle.Top, ClientRectangle.Right, (int)h);
            #endregion

            int roundRadius = 10;

            graphicsPath1.StartFigure();
            graphicsPath1.AddLine(ClientRectangle.Right - 1, ClientRectangle.Top, ClientRectangle.Right -1, panelRectangle.Bottom - (roundRadius + 1));
            graphicsPath1.AddArc(ClientRectangle.Right - (roundRadius + 1), panelRectangle.Bottom - (roundRadius + 1), roundRadius, roundRadius, 0.0f, 90f);
            graphicsPath1.AddArc(ClientRectangle.Left, panelRectangle.Bottom - (roundRadius + 1), roundRadius, roundRadius, 90.0f, 90f);
            graphicsPath1.AddLine (ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Left, panelRectangle.Bottom - (roundRadius + 1));
            using (var pen = new Pen(outlinePen, 1.0f))
            {
                graphics.DrawPath(pen, graphicsPath1);
            }
            graphicsPath1.Dispose();

            if (Items.Count == 0)
                return;

            float itemsVerticalOffset = 0f;
            float itemsHorizontalOffset = 0f;
            float itemsHeight = 0f;
			float shftY = 0f;
			float left = this.Left + (this.Width + itemsHorizontalOffset * 2.0f - 27) / 2.0f;
			float top = this.Top + (this.Height + shftY * 2.0f) / 2.0f;

			var last = Items[Items.Count - 1];
            graphics.TranslateTransform(0, myScrollBar.scrollTranslation.WindowTranslation);
            foreach (var itemObj in items)
            { 
                var s = itemObj.ToString();
                var size = graphics.MeasureString(s, ComboBoxParent.Font);
                
                var itemData = Items.GetItemData(itemObj);
                if (itemData == null)
                    continue;
                itemData.rect = new RectangleF (itemsHorizontalOffset, itemsVerticalOffset, controlRectangle.Width, size.Height);

                var foreGroundColor = this.ForeColor;
                var colorVertical = this.BackColor;

                if (itemData.selected)
                {
                    foreGroundColor = Color.White;
                    colorVertical = Color.LightBlue;
                    if (itemObj == last)
                    {
                        var path = new GraphicsPath();
                        path.StartFigure();
                        path.AddLine (itemData.rect.Left, itemData.rect.Top, itemData.rect.Right - 1, itemData.rect.Top);
                        path.AddArc(itemData.rect.Right - (roundRadius + 1) - 1, itemData.rect.Bottom - (roundRadius + 1), roundRadius, roundRadius, 0.0f, 90f);
                        path.AddArc(ClientRectangle.Left + 1, panelRectangle.Bottom - (roundRadius + 1), roundRadius, roundRadius, 90.0f, 90f);
                        path.CloseFigure();
                        using (var bruh = new SolidBrush (colorVertical))
						{
                            graphics.FillPath(bruh, path);
                        }
                        path.Dispose();
                    }
                    else
					{
                        using (var bruh = new SolidBrush(colorVertical))
                        {
                            graphics.FillRectangle(bruh, itemData.rect);
                        }
                    }

                }

                // text offset for alignment
                float shftX = 0f;
				shftY = 0f;

				switch (this.TextAlign)
				{
					case HorizontalAlignment.Center: shftX = left - size.Width / 2.0f; break;
					case HorizontalAlignment.Left: break;

					default: break;
				};

				Color b = Color.Black;
				if (!this.Parent.Enabled)
				{
					b = Color.LightGray;
				}
				using (var brushForeColor = new SolidBrush(b))
                {
                    graphics.DrawString(s, this.ComboBoxParent.Font, brushForeColor, itemsHorizontalOffset + 3 + shftX, itemsVerticalOffset);
                }

                itemsVerticalOffset += size.Height;
                itemsHeight += size.Height;
            }


            graphics.ResetTransform();
            var barRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, (int)itemsHeight);
            this.myScrollBar.SizeScrollBarHandleNode (this.ClientRectangle, barRect);
            this.myScrollBar.Draw(graphics, ClientRectangle);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            System.Drawing.Graphics graphics = pevent.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Color fillColor = Color.White;
            graphics.Clear(fillColor);

            DrawControl(graphics, this.ClientRectangle);
        }
		HorizontalAlignment horizAlign;
		public HorizontalAlignment TextAlign
		{
			get => horizAlign;
			set => horizAlign = value;
		}
	}

    internal class MyScrollBar
    {
        public enum eLocation
        {
            eTop=0,
            eBottom=1,
            eLeft=2, 
            eRight=3
        }
        bool visible;
        int scrollBarWidth = 7;
        System.Drawing.Rectangle clientRectangle;
        System.Drawing.Rectangle scrollBarRectangle;
        System.Drawing.Rectangle handleRectangle;
        System.Drawing.Point mouseDeltaPoint;
        bool pressed = false;
        public ScrollTranslation2 scrollTranslation = new ScrollTranslation2();
        public MyScrollBar.eLocation location;
        public MyScrollBar(MyScrollBar.eLocation location)
        {
            this.location = location;
        }

        /// <summary>
        /// Определяем размер и положения ручки на полосе скроллинга.
        /// Ситуации такие:
        /// - Ручка может находиться в состоянии простоя (контент полностью видно)
        /// - Ручка может растягиваться или сжиматься в зависимости от длины контента
        /// </summary>
        /// <param name="windowRect"></param>
        /// <param name="contentRect"></param>
        public void SizeScrollBarHandleNode(System.Drawing.Rectangle windowRect, System.Drawing.Rectangle contentRect)
        {
            // Размер полоски на которой остоуществляется скроллинг
            var scrollBarHeight = scrollBarWidth;
            
            // Если контент отсутствует, то оставляем полоску, но без ручки
            if (contentRect.Size == System.Drawing.Size.Empty)
            {
                this.handleRectangle = new System.Drawing.Rectangle (0, 0, scrollBarWidth, scrollBarHeight);
            }
            else
            {                    

                // Определяем все параметры полосы скроллинга...
                scrollTranslation.SetParameters(contentRect.Height, windowRect.Height, windowRect.Height);

                // Если потребуется показываем полосу скролинга
                this.visible = scrollTranslation.IsScrollNeeded(); 

                int Left = 0;
                int Top = 0;
                int Right = 0;
                int Bottom = 0;

                switch (this.location)
                {
                    case MyScrollBar.eLocation.eRight:
                        Left = this.scrollBarRectangle.X;
                        Top = this.scrollTranslation.ScrollBarHandleOffset;
                        Right = this.scrollBarWidth;
                        Bottom = this.scrollTranslation.ScrollBarHandleLength;
                        break;
                    default:
                        throw new Exception("tbd");
                }

                // ... и задаем ручку
                handleRectangle = new System.Drawing.Rectangle (Left, Top, Right, Bottom);
            };                
        }
        void DrawScrollBarHandle(System.Drawing.Graphics graphics, System.Drawing.Rectangle controlRectangle)
        {
            using (var brush = new SolidBrush(Color.DarkGray))
                graphics.FillRectangle(brush, handleRectangle);
        }
        void DrawFrame(System.Drawing.Graphics graphics, System.Drawing.Rectangle controlRectangle)
        {
            using (var brush = new SolidBrush(Color.LightGray))
                graphics.FillRectangle(brush, scrollBarRectangle);
        }
        public void Draw(System.Drawing.Graphics graphics, System.Drawing.Rectangle controlRectangle)
        {
            if (!visible)
                return;

            DrawFrame (graphics, controlRectangle); 
            DrawScrollBarHandle (graphics, controlRectangle);
        }
        public void Resize(System.Drawing.Rectangle clientRectangle)
        {
            this.clientRectangle = clientRectangle;

            int Left = 0;
            int Top = 0;
            int Right = 0;
            int Bottom = 0;
            
            switch (this.location)
            {
                case eLocation.eRight:
                    Left = clientRectangle.Right - this.scrollBarWidth;
                    Right = clientRectangle.Right;
                    Top = clientRectangle.Top;
                    Bottom = clientRectangle.Bottom;
                    break;
                default:
                    throw new Exception("tbd");
            }
            
            scrollBarRectangle = Rectangle.FromLTRB(Left, Top, Right, Bottom);
        }

        internal void OnMouseUp (MouseEventArgs mevent)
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
        internal bool OnMouseMove (MouseEventArgs e)
        {   
            bool needsRepaint = false;

            // Реагируем только после нажатия ручки (захвата ручки)
            if (pressed)
            {
                if (e.Location.Y > handleRectangle.Top && e.Location.Y < handleRectangle.Bottom)
                {
                    int deltaX = e.Location.X - mouseDeltaPoint.X;
                    int deltaY = e.Location.Y - mouseDeltaPoint.Y;
                    mouseDeltaPoint = e.Location;

                    // Perform some scroll calculations
                    scrollTranslation.ScrollDelta(deltaY);         
                    // Return true to get a repaint to effectively make a scrollbar scroll
                    needsRepaint = true;
                }                    
            }
            return needsRepaint;                
        }            
    }
    internal class ScrollTranslation2
    {
        int scrollBarHandleOffset = 0;
        float windowToContentScrollRatio;
        int contentSize;
        int windowSize;
        int scrollBarSize;
        int maxScrollBarTranslation;
        int maxWindowTranslation;
        int scrollBarHandleLength;

        public void SetParameters(int contentSize, int windowSize, int scrollBarSize)
        {
            this.contentSize = contentSize;
            this.windowSize = windowSize;
            this.scrollBarSize = scrollBarSize;

            windowToContentScrollRatio = (float)windowSize / (float)contentSize;

            maxWindowTranslation = 0;

            if (windowToContentScrollRatio > 1.0f)
            {
                windowToContentScrollRatio = 1.0f;
                // Contents is visible in window. No need for scroll.
                scrollBarHandleOffset = 0;
            }
            else
            {
                maxWindowTranslation = contentSize - windowSize;
            }

            float remainderRatio = 1f - windowToContentScrollRatio;

            scrollBarHandleLength = (int)(windowToContentScrollRatio * scrollBarSize);
            maxScrollBarTranslation = (int)(remainderRatio * scrollBarSize);
        }
        public bool IsScrollNeeded ()
        {
            if (windowToContentScrollRatio == 1.0f)
                return false;
            else 
                return true;
        }
        /// <summary>
        /// Translate pixels for start point of content draw
        /// </summary>
        public int WindowTranslation
        {
            get 
            {
                if (maxScrollBarTranslation == 0)
                {
                    return 0;
                }
                else
                {
                    float T;
                    float handleOffsetRatio = (float)scrollBarHandleOffset / (float)maxScrollBarTranslation;
                    T = -maxWindowTranslation * handleOffsetRatio;
                    return (int)T;
                }
            }
        }
        public int ScrollBarHandleOffset
        {
            get
            {
                return scrollBarHandleOffset;
            }
        }

        public int ScrollBarHandleLength
        {
            get
            {
                return scrollBarHandleLength;
            }
        }
        public void ScrollContentUp(int deltaTranslationPixels)
        {   
            // no need for scroll
            if (!IsScrollNeeded())
            {
                scrollBarHandleOffset = 0;
                return;
            }
            else
            { 
                scrollBarHandleOffset += deltaTranslationPixels;
                if (scrollBarHandleOffset > maxScrollBarTranslation)
                {
                    scrollBarHandleOffset = maxScrollBarTranslation;
                }
            }
        }
        public void ScrollContentDown(int deltaTranslationPixels)
        {
            if (!IsScrollNeeded())
                return;

            scrollBarHandleOffset -= deltaTranslationPixels;
            if (scrollBarHandleOffset < 0)
                scrollBarHandleOffset = 0;

        }
        public void ScrollDelta (int deltaTranslationPixels)
        {
            if (!IsScrollNeeded())
            {
                scrollBarHandleOffset = 0;
                return;
            }

            if (deltaTranslationPixels > 0)
            {
                ScrollContentUp (deltaTranslationPixels);
                return;
            }
            else
            {
                ScrollContentDown(-deltaTranslationPixels);
                return;
            }
        }
        internal void ConsoleDebug()
        {
            
            Console.WriteLine("WindowTranslation = " + this.WindowTranslation.ToString()
                + "   scrollBarHandleOffset = "    + this.scrollBarHandleOffset.ToString()    
                + "   maxScrollBarTranslation = "  + this.maxScrollBarTranslation.ToString()     
                + "   maxWindowTranslation = "     + this.maxWindowTranslation.ToString());
        }
    }
}
