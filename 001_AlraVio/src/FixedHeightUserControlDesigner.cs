/*
 * A form designer that lets a control be moved but resized only by its left and right edges, so
 * its height cannot be dragged at design time. WelrevexNarrowHScrollBar uses it together with its
 * fixed 7 px height, and PreFilterProperties leaves the properties to the base.
 */
#region Using directives

using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;

#endregion

namespace AlraVio
{
	/// <summary>
	/// A usercontrol designer class that constrains the height of the usercontrol a forced fixed height.
	/// This class can be inherited by any user control that needs to be size fixed at design time.
	/// </summary>
	public class FixedHeightUserControlDesigner : ParentControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get
			{
				return (SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable);
			}
		}
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			base.PreFilterProperties(properties);
		}
	}

}
