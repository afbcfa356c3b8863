/*
 * Declares the ApplyIntConst component on CommonIntegerFilter, with toolbox and designer metadata,
 * and registers its native class name.
 */
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix.SignalLab
{
[Description("Applies a Integer constant to each sample.")]
[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.ApplyIntConst.bmp")]
[System.ComponentModel.ToolboxItem(true)]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public partial class ApplyIntConst : CommonIntegerFilter
{
	static ApplyIntConst()
	{
		Vcl.TGlobalMap.RegisterVclName("TSLApplyIntConst", "Ixvotix.SignalLab.ApplyIntConst");
	}
	/// <summary>
	/// Calling this forces the static constructor, and with it the name registration, to run.
	/// </summary>
	public static void ____ForceInit____()
	{
	}
}
}
