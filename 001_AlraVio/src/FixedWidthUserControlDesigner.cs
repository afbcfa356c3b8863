/*
 * A form designer that lets a control be moved but resized only by its top and bottom edges, so
 * its width cannot be dragged at design time. PreFilterProperties only defers to the base, which
 * leaves the property list unchanged.
 */
#region Using directives

using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;

#endregion

namespace AlraVio
{
	/// <summary>
	/// A usercontrol designer class that constrains the size of the usercontrol to its design time dimensions.
	/// This class can be inherited by any user control that needs to be size fixed at design time.
	/// </summary>
	public class FixedWidthUserControlDesigner : ParentControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get
			{
				return (SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
			}
		}
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			base.PreFilterProperties(properties);
		}
	}
}
