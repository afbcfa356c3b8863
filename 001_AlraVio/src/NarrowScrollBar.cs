/*
 * A thin scroll bar that the caller paints onto its own Graphics and drives by forwarding mouse
 * down, move and up events. The ScrollTranslation instance holds the range, value and pixel math,
 * and the Min, Max, Value and size properties simply pass through to it. The caller first sets
 * ControlRectangle, which gives the frame length along the axis. Draw then rebuilds the handle
 * rectangle that mouse-down hit-tests against. A drag turns mouse deltas into handle offsets, and
 * each move raises ScrollEvent with the new Value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraVio
{
    public class NarrowScrollBar
    {
        public enum eOrientation { eHorizontal = 0, eVertical = 1 };

        /// <summary>
        /// Set by a mouse-down inside the handle and cleared by mouse-up; only while it is set do
        /// mouse moves scroll.
        /// </summary>
        private bool pressed = false;

        private Rectangle controlRectangle;
        /// <summary>
        /// Rebuilt only in Draw, so mouse-down hit-tests against the handle position as last
        /// painted.
        /// </summary>
        private Rectangle handleRectangle;

        /// <summary>
        /// Last mouse location seen during a drag; each move is measured from it and then replaces
        /// it.
        /// </summary>
        private Point mouseDeltaPoint;

        public ScrollTranslation scrollTranslation = new ScrollTranslation();

        // Constructor.
        public NarrowScrollBar(eOrientation location)
        {
            orientation = location;
            Visible = true;
            // Thickness across the scroll axis, in pixels.
            ScrollBarWidth = 7;
        }

        /// <summary>
        /// Along the axis, the handle starts at the translation's pixel offset from the frame's
        /// left or top edge and spans the handle length. Across the axis, it spans ScrollBarWidth
        /// from the frame's edge.
        /// </summary>
        private void UpdateScrollBarHandlePosition()
        {
            int width = ScrollBarWidth;
            int x = 0;
            int y = 0;
            int handleWidth = 0;
            int handleHeight = 0;
            
            switch (orientation)
            {
                case eOrientation.eVertical:
                    x = controlRectangle.X;
                    y = scrollTranslation.ScrollBarHandleOffset + controlRectangle.Y;
                    handleWidth = width;
                    handleHeight = scrollTranslation.ScrollBarHandleLength;
                    break;
                case eOrientation.eHorizontal:
                    x = scrollTranslation.ScrollBarHandleOffset  + controlRectangle.X;
                    y = controlRectangle.Y;
                    handleWidth = scrollTranslation.ScrollBarHandleLength;
                    handleHeight = width;
                    break;
            }
            
            handleRectangle = new Rectangle(x, y, handleWidth, handleHeight);
        }

        private void DrawScrollBarHandle(Graphics graphics)
        {
            using (SolidBrush solidBrush = new SolidBrush(System.Drawing.Color.DarkGray))
            {
                graphics.FillRectangle(solidBrush, handleRectangle);
            }
        }

        private void DrawFrame(Graphics graphics)
        {
            using (SolidBrush solidBrush = new SolidBrush(System.Drawing.Color.LightGray))
            {
                graphics.FillRectangle(solidBrush, this.controlRectangle);
            }
        }

        public void Draw(Graphics graphics)
        {
            if (Visible == false)
                return;
           
            UpdateScrollBarHandlePosition();
            // The frame is filled before the handle so the handle paints on top of it.
            DrawFrame(graphics);
            DrawScrollBarHandle(graphics);
        }

        internal void OnMouseUp(MouseEventArgs mevent)
        {
            if (Visible == false)
                return;
            pressed = false;
        }

        public event ScrollEventHandler ScrollEvent;

        internal void OnScroll()
        {
            if (ScrollEvent != null)
            {
                // Reports ThumbPosition with the Value already updated by the drag; nothing is
                // built when no handler is attached.
                ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbPosition, this.Value);
                ScrollEvent(this, e);
            }
        }

        internal void OnMouseDown(MouseEventArgs mevent)
        {
            if (this.Visible == false)
                return;
            if (handleRectangle.Contains(mevent.Location))
            {
                pressed = true;
                mouseDeltaPoint = mevent.Location;
            }
        }

        internal bool OnMouseMove(MouseEventArgs e)
        {
            if (this.Visible == false)
                return false;
            bool scrollWasPerformed = false;
            if (pressed)
            {
                // The delta movement is the amount needed to be moved.
                int deltaMovementX = e.Location.X - mouseDeltaPoint.X;
                int deltaMovementY = e.Location.Y - mouseDeltaPoint.Y;
                // Storing the new location makes the next move an increment rather than a total
                // since mouse-down.
                mouseDeltaPoint = e.Location;
                int axisPixel = 0;
                if (orientation == eOrientation.eVertical) axisPixel = deltaMovementY;
                if (orientation == eOrientation.eHorizontal) axisPixel = deltaMovementX;
                // The translation clamps the offset between zero and its maximum travel and then
                // recomputes Value. For example, a frame length of 200 with a size ratio of 0.5
                // gives 100 px of travel; with Min 0 and Max 100, dragging 25 px from the start
                // gives Value 25.
                scrollTranslation.ScrollDelta(axisPixel);
                scrollWasPerformed = true;
            }

            if (scrollWasPerformed)
            {
                OnScroll();
            }

            return scrollWasPerformed;
        }

        internal void ScrollToEnd()
        {
            scrollTranslation.ScrollToEnd();
        }

        internal void ReverseEnds(bool p)
        {
            scrollTranslation.ReverseEnds(p);
        }

        public int ScrollBarWidth { get; set; }
        /// <summary>
        /// These setters make the translation recompute the handle length and travel, while setting
        /// Value only moves the handle.
        /// </summary>
        public int Min { get { return scrollTranslation.Min; } set { scrollTranslation.Min = value; } }
        public int Max { get { return scrollTranslation.Max; } set { scrollTranslation.Max = value; } }
        
        public int ControlFrameLength { get { return scrollTranslation.ControlFrameLength; } 
            set { scrollTranslation.ControlFrameLength = value; } }
        public float ScrollBarSizeRatio { 
            get { return scrollTranslation.ScrollBarSizeRatio; } 
            set { scrollTranslation.ScrollBarSizeRatio = value; } }
        public int Value { get { return scrollTranslation.Value; } set { scrollTranslation.Value = value; } }

        public eOrientation orientation;

        public bool Visible { get; set; }

        public Rectangle ControlRectangle
        {
            get { return controlRectangle; }
            set
            {
                controlRectangle = value;
                int controlLength = 0;

                // Only the extent along the scroll axis becomes the frame length; assigning it
                // recomputes the handle size.
                if ( orientation == eOrientation.eHorizontal)
                {
                    controlLength = controlRectangle.Width; 
                }
                if (orientation == eOrientation.eVertical)
                {
                    controlLength = controlRectangle.Height; 
                }

                scrollTranslation.ControlFrameLength = controlLength;
            }
        }

        public RectangleF ClientRectangleF
        {
            set
            {
                // The casts truncate each coordinate toward zero.
                Rectangle r = new Rectangle((int)value.X, (int)value.Y, (int)value.Width, (int)value.Height);
                ControlRectangle = r;   
            }
        }

        /// <summary>
        /// Returns where Value lies between Min and Max as a fraction; for example, Min 0, Max 200
        /// and Value 50 give 0.25.
        /// </summary>
        public float CalculateFactor()
        {
            float max = (float)this.scrollTranslation.Max - (float)this.scrollTranslation.Min;
            float value = (float)this.Value - (float)this.scrollTranslation.Min;
            return value / max;
        }
    }
}
