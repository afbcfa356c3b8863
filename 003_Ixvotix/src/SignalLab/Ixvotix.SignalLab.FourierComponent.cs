/*
 * Thin layer over BasicThreadedFilter. It maps the native name TSLFourierComponent to this type
 * and passes each constructor's arguments to the base. The public constructors call
 * _VCL_InitializeDefaults, and the root and container forms raise an update counter around that
 * call.
 */
using System.ComponentModel;
using Vcl;
using OpenWire;

namespace Ixvotix.SignalLab
{
[ToolboxItem(false)]
[Description("Base abstract class for FFT components.")]
public class FourierComponent : BasicThreadedFilter
{
    static FourierComponent()
    {
        TGlobalMap.RegisterVclName("TSLFourierComponent", "Ixvotix.SignalLab.FourierComponent");
    }

// Forces linking with the package.
    static public void ____ForceInit____() {}

	public FourierComponent() : base(null, null, true)
	{
		_VCL_InitializeDefaults(false, false);
	}

	public FourierComponent(System.ComponentModel.IComponent root) : base(null, root, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InUpdate;
	}

	public FourierComponent(System.ComponentModel.IContainer container) : base(container, null, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(container != null, false);
		--m_InUpdate;
	}

	public FourierComponent(bool FormInitSection) : base(null, null, false)
	{
		_VCL_InitializeDefaults(FormInitSection, false);
	}

	/// <summary>
	/// Raises m_InLayerUpdate rather than m_InUpdate, and passes root != null as the
	/// FormInitSection value.
	/// </summary>
	public FourierComponent(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false)
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InLayerUpdate;
	}

	/// <summary>
	/// Does no initialization itself; derived classes such as FourierBaseComponent use it and run
	/// their own initialization.
	/// </summary>
	protected FourierComponent(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
	: base( container, root, from_default )
	{
	}
}

} // namespace Ixvotix.SignalLab
