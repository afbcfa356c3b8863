/*
 * Horizontal scroll bar whose constructor only selects the X axis for knob tracking.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlraVio
{
	[ToolboxBitmap(typeof(ScrollBar))]
	public class WelrevexHScrollBar : WelrevexScrollBar
	{
		#region Construction
		public WelrevexHScrollBar()
		{
			dominateAxis = eDominateAxis.eXAxis;	
		}
		#endregion
	}
}
