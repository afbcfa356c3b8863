/*
 * A Windows Forms control that keeps no scroll state of its own. Value, Min, Max and HandleRatio
 * read and write the held narrowScrollBar object, and mouse up, down and move events are forwarded
 * to it. On each layout pass, the control pushes its client rectangle and current settings into
 * that object. When the forwarded mouse move returns true, the control raises ScrollEvent and
 * repaints. Painting also goes through narrowScrollBar.Draw, with antialiasing turned on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AlraVio
{
    /// <summary>
    /// Attaches FixedWidthUserControlDesigner as this control's design-time designer.
    /// </summary>
    [Designer(typeof(FixedWidthUserControlDesigner))]
    class WelrevexNarrowScrollBar : System.Windows.Forms.Control
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Name = "AlraVioVScrollBar1";
            this.Resize += new System.EventHandler(this.UserControl1_Resize);

            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Backing delegate for ScrollEvent; OnScroll reads it and does nothing while no handler is
        /// attached.
        /// </summary>
        private ScrollEventHandler _scrollEvent;
        public int ValueOffset;
        protected NarrowScrollBar narrowScrollBar;

        /// <summary>
        /// Subscribes to Layout so every layout pass re-syncs narrowScrollBar with the current
        /// client area.
        /// </summary>
        public WelrevexNarrowScrollBar()
        {
            this.Layout += new LayoutEventHandler(WelrevexNarrowScrollBar_Layout);
        }

        void WelrevexNarrowScrollBar_Layout(object sender, LayoutEventArgs e)
        {
            Console.WriteLine("WelrevexNarrowScrollBar_Layout");
            Console.WriteLine(ClientRectangle.ToString());
            // A ratio of zero or below is replaced with 0.1, so narrowScrollBar never receives a
            // non-positive ScrollBarSizeRatio from this method.
            if (HandleRatio <= 0)
                HandleRatio = .1f;
            narrowScrollBar.ControlRectangle = ClientRectangle;
            // Min, Max, HandleRatio and Value all read from narrowScrollBar, so these lines write
            // its own values back to it after ControlRectangle has been set.
            narrowScrollBar.Min = Min;
            narrowScrollBar.Max = Max;
            narrowScrollBar.ScrollBarSizeRatio = HandleRatio;
            narrowScrollBar.Value = Value;
        }

        /// <summary>
        /// Add and remove swap the delegate with Interlocked.CompareExchange in a retry loop. Each
        /// pass builds a combined or reduced delegate from a snapshot and stores it only if
        /// _scrollEvent still holds that snapshot, otherwise it retries with the fresh value, so
        /// concurrent subscriptions are not lost without a lock.
        /// </summary>
        public event ScrollEventHandler ScrollEvent
        {
            add
            {
                ScrollEventHandler handler = _scrollEvent;
                ScrollEventHandler assumedHandler;

                do
                {
                    assumedHandler = handler;
                    ScrollEventHandler newHandler = (ScrollEventHandler)Delegate.Combine(assumedHandler, value);
                    handler = System.Threading.Interlocked.
                        CompareExchange<ScrollEventHandler>(ref _scrollEvent, newHandler, assumedHandler);
                } while (handler != assumedHandler);
            }
            remove
            {
                ScrollEventHandler handler = _scrollEvent;
                ScrollEventHandler assumedHandler;

                do
                {
                    assumedHandler = handler;
                    ScrollEventHandler newHandler = (ScrollEventHandler)Delegate.Remove(assumedHandler, value);
                    handler = System.Threading.Interlocked.
                        CompareExchange<ScrollEventHandler>(ref _scrollEvent, newHandler, assumedHandler);
                } while (handler != assumedHandler);
            }
        }

        public int Value
        {
            get { return narrowScrollBar.Value; }
            // Only the Value setter repaints; setting Min, Max or HandleRatio leaves the drawing
            // as it is until the next invalidation.
            set { narrowScrollBar.Value = value; Invalidate(); }
        }

        public int Min
        {
            get { return narrowScrollBar.Min; }
            set { narrowScrollBar.Min = value; }
        }

        public int Max
        {
            get { return narrowScrollBar.Max; }
            set { narrowScrollBar.Max = value; }
        }

        public float HandleRatio
        {
            get { return narrowScrollBar.ScrollBarSizeRatio; }
            set { narrowScrollBar.ScrollBarSizeRatio = value; }
        }

        private void OnScroll()
        {
            if (_scrollEvent != null)
            {
                // Every notification reports ThumbPosition with the current Value, whatever mouse
                // action produced it.
                ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbPosition, this.Value);
                _scrollEvent(this, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            narrowScrollBar.OnMouseUp(mevent);
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            narrowScrollBar.OnMouseDown(mevent);
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Only a true result from narrowScrollBar.OnMouseMove raises ScrollEvent and repaints;
            // other moves go straight to the base handler.
            if (narrowScrollBar.OnMouseMove(e))
            {
                OnScroll();
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Drawing is skipped while narrowScrollBar is null.
            if (narrowScrollBar != null)
                narrowScrollBar.Draw(g);
        }


        #region Designer Triggers

        private void UserControl1_Resize(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
