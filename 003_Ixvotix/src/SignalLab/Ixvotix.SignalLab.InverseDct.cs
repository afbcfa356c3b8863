/*
 * Binds this component to the native class registered as TSLInverseDct. Construction loads the
 * package, opens that native instance and then hands off to CommonRealFilter. It adds no
 * properties or pins of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;

namespace Ixvotix.SignalLab
{

[ToolboxItem(true)]
[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.InverseDct.bmp")]
[Description("Performs Inverse Discrete Cosine Transform (Inverse DCT).")]
[TypeConverter(typeof(VCLCopmonentConverter))]
public class InverseDct : CommonRealFilter
{
    static InverseDct()
    {
        TGlobalMap.RegisterVclName("TSLInverseDct", "Ixvotix.SignalLab.InverseDct");
    }

// Forces linking with the package.
    static public void ____ForceInit____() {}

    /// <summary>
    /// Skips the work while m_InUpdate is nonzero, so it has no effect during construction.
    /// Otherwise it reopens through _VCL_InitializeDefaults and, unless called from AddRange,
    /// clears internal storage.
    /// </summary>
    public override void MakeVCLInstance(bool FromAddRange)
    {
        if(m_InUpdate == 0)
        {
            _VCL_InitializeDefaults(false, false);
            if(!FromAddRange)
                VCL_DestroyIntStorge();
        }
    }

	public InverseDct() : base(null, null, true)
	{
		_VCL_InitializeDefaults(false, false);
	}

	/// <summary>
	/// m_InUpdate is raised only for the duration of initialization. From zero, this makes the
	/// OpenVcl flag equal to m_FromDesignMode for this call only.
	/// </summary>
	public InverseDct(System.ComponentModel.IComponent root) : base(null, root, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InUpdate;
	}

	public InverseDct(System.ComponentModel.IContainer container) : base(container, null, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(container != null, false);
		--m_InUpdate;
	}

	public InverseDct(bool FormInitSection) : base(null, null, false)
	{
		_VCL_InitializeDefaults(FormInitSection, false);
	}

	/// <summary>
	/// This overload raises m_InLayerUpdate and passes root != null as the FormInitSection value,
	/// not the FormInitSection argument.
	/// </summary>
	public InverseDct(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false)
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InLayerUpdate;
	}

	protected InverseDct(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
	: base( container, root, from_default )
	{
	}


	private static nint _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	/// <summary>
	/// The ordering is fixed: the package load comes first, OpenVcl runs only when Opened is false,
	/// and the base always receives true for Opened.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		_LoadVCLLibrary_();
		if(!Opened)
			OpenVcl("TSLInverseDct", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false);
		base._VCL_InitializeDefaults(FormInitSection, true);
	}
}

} // namespace Ixvotix.SignalLab
