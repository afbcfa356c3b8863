/*
 * Binds this component to the native class registered as TSLDct. The static constructor maps that
 * name to this type. Every public constructor then runs _VCL_InitializeDefaults, which loads the
 * package, opens the native instance and lets CommonRealFilter finish its own setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;

namespace Ixvotix.SignalLab
{

[ToolboxItem(true)]
[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.Dct.bmp")]
[Description("Performs Discrete Cosine Transform (DCT).")]
[TypeConverter(typeof(VCLCopmonentConverter))]
public class Dct : CommonRealFilter
{
    static Dct()
    {
        TGlobalMap.RegisterVclName("TSLDct", "Ixvotix.SignalLab.Dct");
    }

// Forces linking with the package.
    static public void ____ForceInit____() {}

    /// <summary>
    /// Re-initializes only when m_InUpdate is 0, so it does nothing while a constructor holds the
    /// counter up. Unless the call comes from an AddRange path, it then drops the internal storage.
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

	public Dct() : base(null, null, true)
	{
		_VCL_InitializeDefaults(false, false);
	}

	/// <summary>
	/// Raising m_InUpdate by one for the duration of initialization means that, from a counter at
	/// zero, the OpenVcl flag m_FromDesignMode || m_InUpdate == 0 reduces to m_FromDesignMode
	/// alone.
	/// </summary>
	public Dct(System.ComponentModel.IComponent root) : base(null, root, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InUpdate;
	}

	public Dct(System.ComponentModel.IContainer container) : base(container, null, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(container != null, false);
		--m_InUpdate;
	}

	public Dct(bool FormInitSection) : base(null, null, false)
	{
		_VCL_InitializeDefaults(FormInitSection, false);
	}

	public Dct(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false)
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InLayerUpdate;
	}

	protected Dct(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
	: base( container, root, from_default )
	{
	}


	private static nint _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	/// <summary>
	/// Package.Get_Package runs before OpenVcl. The base always receives Opened as true, because
	/// this level has already opened the instance or was told it was open.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		_LoadVCLLibrary_();
		if(!Opened)
			OpenVcl("TSLDct", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false);
		base._VCL_InitializeDefaults(FormInitSection, true);
	}
}

} // namespace Ixvotix.SignalLab
