/*
 * A horizontal narrow scrollbar locked to a height of 7 px. OnSizeChanged snaps any other height
 * back, and FixedHeightUserControlDesigner lets the designer resize only the left and right edges.
 * The constructor turns on user painting with double buffering and sets the inherited
 * narrowScrollBar to a NarrowHScrollBar.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace AlraVio
{
    [Designer(typeof(FixedHeightUserControlDesigner))]
    internal class WelrevexNarrowHScrollBar : WelrevexNarrowScrollBar
    {
        private const int FIXED_HEIGHT = 7;

        protected override void OnSizeChanged(System.EventArgs e)
        {
            if (this.Size.Height != FIXED_HEIGHT)
                this.Size = new System.Drawing.Size(this.Size.Width, FIXED_HEIGHT);
            base.OnSizeChanged(e);
        }

        private System.ComponentModel.IContainer components = null;
        public WelrevexNarrowHScrollBar()
        {
            InitializeComponent();
            SetStyle(
                    System.Windows.Forms.ControlStyles.UserPaint |
                    System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer,
                    true);
            this.narrowScrollBar = new NarrowHScrollBar();
        }
        public void Initialize()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent is empty, so in practice only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
