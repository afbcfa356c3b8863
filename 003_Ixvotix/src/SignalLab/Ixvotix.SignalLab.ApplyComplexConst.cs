/*
 * Declares the ApplyComplexConst component on CommonComplexFilter with toolbox, designer and
 * converter metadata, and maps its native class name to the .NET type.
 */
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix.SignalLab
{
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.Description("Applies a Complex constant to each sample.")]
[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.ApplyComplexConst.bmp")]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public partial class ApplyComplexConst : CommonComplexFilter
{
	static ApplyComplexConst()
	{
		Vcl.TGlobalMap.RegisterVclName("TSLApplyComplexConst", "Ixvotix.SignalLab.ApplyComplexConst");
	}
	/// <summary>
	/// Calling this empty method forces the static constructor to run first, so the name
	/// registration is in place.
	/// </summary>
	public static void ____ForceInit____()
	{
	}
}
}
