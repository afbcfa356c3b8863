/*
 * Wraps the native TSLDelayLine class and adds an input pin, an output pin and a DelayValue
 * sub-object on the managed side. Construction opens the native instance first, then disposes any
 * existing pins and DelayValue and creates fresh ones, registering each pin. The property setters
 * replace a pin or the DelayValue object instead of mutating it. The registration overrides and
 * __INT_Disposed keep pin registration paired: pins are registered before base registration and
 * deleted before base teardown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;
using OpenWire;

namespace Ixvotix.SignalLab
{

[ToolboxItem(true)]
[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.DelayLine.bmp")]
[Description("Delays the signal.")]
[TypeConverter(typeof(VCLCopmonentConverter))]
public class DelayLine : CommonFilter
{
    /// <summary>
    /// Pin wrappers are owned by this component, recreated on every initialization and registered
    /// with OpenWire while alive.
    /// </summary>
    private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    /// <summary>
    /// Child object rebuilt together with the pins; VCL_DestroyIntStorge forwards to it.
    /// </summary>
    private DelayValue __m_VCL_DelayValue;

    static DelayLine()
    {
        TGlobalMap.RegisterVclName("TSLDelayLine", "Ixvotix.SignalLab.DelayLine");
    }

// Forces linking with the package.
    static public void ____ForceInit____() {}

        [System.ComponentModel.Description("The output pin of the Delay Line.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("OpenWire")]
        public virtual OpenWire.Proxy.SourcePin OutputPin
        {
            get
            {
                return __m_VCL_OutputPin;
            }
            // The old pin is captured before the field is replaced. A new pin named "OutputPin" is
            // then built from the assigned value and registered, and only after that is the old
            // one disposed, so the property never refers to an unregistered pin.
            set
            {
                OpenWire.Proxy.SourcePin a = OutputPin;
                VclProperty.DisposeElement(ref __m_VCL_OutputPin);
                __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this as Vcl.IPinContainer, "OutputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
                a.Dispose();
            }
        }

        [System.ComponentModel.Description("The Real(double), Complex, Binary and Integer Input Pin of the filter.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("OpenWire")]
        public virtual OpenWire.Proxy.SinkPin InputPin
        {
            get
            {
                return __m_VCL_InputPin;
            }
            set
            {
                OpenWire.Proxy.SinkPin a = InputPin;
                VclProperty.DisposeElement(ref __m_VCL_InputPin);
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this as Vcl.IPinContainer, "InputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
                a.Dispose();
            }
        }

        [System.ComponentModel.Description("The delay in samples or time.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual DelayValue DelayValue 
        {
            get
            {
              return __m_VCL_DelayValue;
            }
            // The old DelayValue is detached from the child list before its replacement is built
            // from value, and it is disposed only after the field already points to the new
            // object.
            set
            {
                System.IDisposable a = __m_VCL_DelayValue;
                Remove_VCL_Child(__m_VCL_DelayValue);
                __m_VCL_DelayValue = new Ixvotix.SignalLab.DelayValue(this, "DelayValue", value);
                VclProperty.DisposeElement(ref a);
            }
        }

    /// <summary>
    /// Registers this class's two pins first and then defers to the base for pins it owns;
    /// _VCL_UnRegisterPins below mirrors the same order.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
        base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
        base._VCL_UnRegisterPins();
    }

    /// <summary>
    /// Clears the DelayValue child's storage before the base's, so nested state is released along
    /// with this component's own.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        __m_VCL_DelayValue.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }

    /// <summary>
    /// Runs initialization again only outside a constructor's update window (m_InUpdate is 0). When
    /// the call does not come from AddRange, it also discards internal storage.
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

	public DelayLine() : base(null, null, true)
	{
		_VCL_InitializeDefaults(false, false);
	}

	/// <summary>
	/// The root and container constructors hold m_InUpdate raised during initialization, so OpenVcl
	/// is told to proceed only in design mode, assuming the counter was zero before.
	/// </summary>
	public DelayLine(System.ComponentModel.IComponent root) : base(null, root, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InUpdate;
	}

	public DelayLine(System.ComponentModel.IContainer container) : base(container, null, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(container != null, false);
		--m_InUpdate;
	}

	public DelayLine(bool FormInitSection) : base(null, null, false)
	{
		_VCL_InitializeDefaults(FormInitSection, false);
	}

	public DelayLine(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false)
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InLayerUpdate;
	}

	protected DelayLine(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
	: base( container, root, from_default )
	{
	}


	private static nint _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	/// <summary>
	/// OpenVcl must run before the pins and DelayValue are rebuilt, so these objects are created
	/// after the native TSLDelayLine instance exists.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		_LoadVCLLibrary_();
		if(!Opened)
			OpenVcl("TSLDelayLine", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false);
		base._VCL_InitializeDefaults(FormInitSection, true);
        // Each pin is disposed before its replacement is created, so repeated initialization
        // through MakeVCLInstance replaces the pins rather than adding new ones.
        VclProperty.DisposeElement(ref __m_VCL_OutputPin);
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this as Vcl.IPinContainer, "OutputPin");
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
        VclProperty.DisposeElement(ref __m_VCL_InputPin);
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this as Vcl.IPinContainer, "InputPin");
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
        // Same replace-then-dispose order as the DelayValue setter, but without a value to copy
        // from.
        System.IDisposable a = __m_VCL_DelayValue;
        Remove_VCL_Child(__m_VCL_DelayValue);
        __m_VCL_DelayValue = new Ixvotix.SignalLab.DelayValue(this, "DelayValue");
        VclProperty.DisposeElement(ref a);
	}

    ~DelayLine() { Dispose(false); }
    /// <summary>
    /// Deletes each pin's registration before disposing it, then releases all three fields, and
    /// calls the base last so base teardown runs after this class's objects are gone.
    /// </summary>
    protected override void __INT_Disposed(bool disposing)
    {
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
        __m_VCL_OutputPin.Dispose();
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
        __m_VCL_InputPin.Dispose();
        VclProperty.DisposeElement(ref __m_VCL_OutputPin);
        VclProperty.DisposeElement(ref __m_VCL_InputPin);
        VclProperty.DisposeElement(ref __m_VCL_DelayValue);
        base.__INT_Disposed(disposing);
    }

}

} // namespace Ixvotix.SignalLab
