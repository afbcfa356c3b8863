/*
 * A vertical WelrevexNarrowScrollBar that holds its width at FIXED_HEIGHT pixels and builds a
 * NarrowVScrollBar when constructed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlraVio
{
	using System.Windows.Forms;
	[Designer(typeof(FixedWidthUserControlDesigner))]

	internal class WelrevexNarrowVScrollBar : WelrevexNarrowScrollBar
	{
		protected override void OnSizeChanged(EventArgs e)
		{
			// Undoes any width change and keeps only the new height, so a request for 20×100
			// becomes 7×100. Setting Size raises this handler again, but by then the width already
			// matches.
			if (Size.Width != FIXED_HEIGHT)
				Size = new Size(FIXED_HEIGHT, Size.Height);

			base.OnSizeChanged (e);
		}

		private System.ComponentModel.IContainer components = null;


		const int FIXED_HEIGHT = 7;


		//constructor for blank scroll bar
		public WelrevexNarrowVScrollBar (): base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent ();
	
			SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

			narrowScrollBar = new NarrowVScrollBar ();
		}

		

		public void Initialize()
		{

		}


		protected override void Dispose (bool disposing)
		{
			// Disposes the designer component container, if any, before the base class cleans up.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}


		private void InitializeComponent ()
		{
		}
	}
}
