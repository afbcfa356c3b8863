/*
 * Keeps the Alpha and IgnoreDC settings and three OpenWire pins for a Fourier component. While no
 * native handle exists, property writes go to a private temporary storage object, and reads prefer
 * that storage, then the native getter, then the declared default. VCL_PopulateStorage snapshots
 * the native values into storage. VCL_PopulateFromStorage clears the storage and writes the
 * snapshot back through the setters once a handle exists. Initialization lets the base set up
 * first and then rebuilds and registers the input, output and spectrum pins.
 */
using System;
using System.ComponentModel;
using Vcl;
using OpenWire;

namespace Ixvotix.SignalLab
{
[ToolboxItem(false)]
[Description("Base abstract class for FFT components.")]
public class FourierBaseComponent : FourierComponent
{
    private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    private OpenWire.Proxy.SourcePin __m_VCL_SpectrumOutputPin;
    /// <summary>
    /// Holds property values while they cannot be sent to a native instance. Each slot records
    /// whether it was assigned, so only values that were actually set are replayed later.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
        public Vcl.VclTmpStorage<double> Alpha;
        public Vcl.VclTmpStorage<bool> IgnoreDC;
    }
    /// <summary>
    /// Null means property reads and writes go straight to the native handle. Non-null means the
    /// setters write into it and the getters read from it, even after a handle appears, until
    /// VCL_PopulateFromStorage clears it.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

    static FourierBaseComponent()
    {
        TGlobalMap.RegisterVclName("TSLFourierBaseComponent", "Ixvotix.SignalLab.FourierBaseComponent");
    }

// Forces linking with the package.
    static public void ____ForceInit____() {}


        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        /// <summary>
        /// Creates storage only if none exists yet. If a handle is present, the current native
        /// values are copied in first. They are read before __VCL_TMP_Storage__ is assigned,
        /// because the getters would otherwise read the new, still empty storage instead of the
        /// native instance.
        /// </summary>
        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            if(__VCL_TMP_Storage__ == null)
            {
                var TheStorage = new __T_VCL_TMP_STORAGE__();
                if (Get_Own_Handle() != IntPtr.Zero)
                {
                    TheStorage.Alpha.Set(Alpha);
                    TheStorage.IgnoreDC.Set(IgnoreDC);
                }
                __VCL_TMP_Storage__ = TheStorage;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// Does nothing for its own properties unless both a handle and storage exist. Storage is
        /// set to null before replaying, so the setters below pass the values to the native
        /// instance. Otherwise they would write back into the same storage.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            var Handle = Get_Own_Handle();
            if ((Handle != IntPtr.Zero) && (__VCL_TMP_Storage__ != null))
            {
                var TheStorage = __VCL_TMP_Storage__;
                // Example: Alpha set to 2.5 with no handle stores 2.5. Once a handle exists, this
                // method clears storage, sees Alpha assigned, and the setter sends 2.5 through the
                // native Alpha setter. An unassigned IgnoreDC is left as the native side has it.
                __VCL_TMP_Storage__ = null;
                if(TheStorage.Alpha.IsAssigned())
                    Alpha = TheStorage.Alpha.Get();
                if(TheStorage.IgnoreDC.IsAssigned())
                    IgnoreDC = TheStorage.IgnoreDC.Get();
            }
            base.VCL_PopulateFromStorage();
        }

        [System.ComponentModel.Description("The Real(double) or Complex input pin of the FFT.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("OpenWire")]
        public virtual OpenWire.Proxy.SinkPin InputPin
        {
            get
            {
                return __m_VCL_InputPin;
            }
            // Builds a new "InputPin" from the assigned value, registers it, and disposes the
            // previous pin only afterwards, matching the other pin setters in this class.
            set
            {
                OpenWire.Proxy.SinkPin a = InputPin;
                VclProperty.DisposeElement(ref __m_VCL_InputPin);
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this as Vcl.IPinContainer, "InputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
                a.Dispose();
            }
        }

        [System.ComponentModel.Description("The Complex output pin of the FFT.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("OpenWire")]
        public virtual OpenWire.Proxy.SourcePin OutputPin
        {
            get
            {
                return __m_VCL_OutputPin;
            }
            set
            {
                OpenWire.Proxy.SourcePin a = OutputPin;
                VclProperty.DisposeElement(ref __m_VCL_OutputPin);
                __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this as Vcl.IPinContainer, "OutputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
                a.Dispose();
            }
        }

        [System.ComponentModel.Description("The Real(double) spectrum output pin.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("OpenWire")]
        public virtual OpenWire.Proxy.SourcePin SpectrumOutputPin
        {
            get
            {
                return __m_VCL_SpectrumOutputPin;
            }
            set
            {
                OpenWire.Proxy.SourcePin a = SpectrumOutputPin;
                VclProperty.DisposeElement(ref __m_VCL_SpectrumOutputPin);
                __m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin(this as Vcl.IPinContainer, "SpectrumOutputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_SpectrumOutputPin);
                a.Dispose();
            }
        }

        [System.ComponentModel.Description("Adjustable parameter associated with some of the windowing equations.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual double Alpha
        {
            get
            {
                return __VCL_Getter_Alpha(1);
            }
            // With no handle and no storage, the storage is created on the spot, so a value set
            // before the native instance exists is kept rather than lost.
            set
            {
                if((Get_Own_Handle() == IntPtr.Zero) && (__VCL_TMP_Storage__ == null))
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                if(__VCL_TMP_Storage__ != null)
                    __VCL_TMP_Storage__.Alpha.Set(value);
                else {
                    LocalImports.FourierBaseComponent.SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_Alpha(Get_Own_Handle(), value);
                }
            }
        }

        /// <summary>
        /// Example: with storage present, storage is returned; with no storage but a handle, the
        /// native getter is called; with neither, the getter returns the value the property passes
        /// in (1 for Alpha, false for IgnoreDC).
        /// </summary>
        protected double __VCL_Getter_Alpha(double _default_value_)
        {
            if(__VCL_TMP_Storage__ != null)
                return __VCL_TMP_Storage__.Alpha.Get();
            if(Get_Own_Handle() != IntPtr.Zero)
                return LocalImports.FourierBaseComponent.SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_Alpha(Get_Own_Handle());
            else return _default_value_;
        }

        [System.ComponentModel.Description("Ignores the DC component.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual bool IgnoreDC
        {
            get
            {
                return __VCL_Getter_IgnoreDC(false);
            }
            set
            {
                if((Get_Own_Handle() == IntPtr.Zero) && (__VCL_TMP_Storage__ == null))
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                if(__VCL_TMP_Storage__ != null)
                    __VCL_TMP_Storage__.IgnoreDC.Set(value);
                else {
                    LocalImports.FourierBaseComponent.SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_IgnoreDC(Get_Own_Handle(), value);
                }
            }
        }

        protected bool __VCL_Getter_IgnoreDC(bool _default_value_)
        {
            if(__VCL_TMP_Storage__ != null)
                return __VCL_TMP_Storage__.IgnoreDC.Get();
            if(Get_Own_Handle() != IntPtr.Zero)
                return LocalImports.FourierBaseComponent.SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_IgnoreDC(Get_Own_Handle());
            else return _default_value_;
        }

    /// <summary>
    /// Registers the input, output and spectrum pins and then the base's pins. Unregistration uses
    /// the same pin order.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_SpectrumOutputPin);
        base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_SpectrumOutputPin);
        base._VCL_UnRegisterPins();
    }

    /// <summary>
    /// Discards any cached Alpha or IgnoreDC values without applying them, so later reads fall back
    /// to the native instance or the defaults.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        __VCL_TMP_Storage__ = null;
        base.VCL_DestroyIntStorge();
    }

	public FourierBaseComponent() : base(null, null, true)
	{
		_VCL_InitializeDefaults(false, false);
	}

	public FourierBaseComponent(System.ComponentModel.IComponent root) : base(null, root, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InUpdate;
	}

	public FourierBaseComponent(System.ComponentModel.IContainer container) : base(container, null, false)
	{
		++m_InUpdate;
		_VCL_InitializeDefaults(container != null, false);
		--m_InUpdate;
	}

	public FourierBaseComponent(bool FormInitSection) : base(null, null, false)
	{
		_VCL_InitializeDefaults(FormInitSection, false);
	}

	public FourierBaseComponent(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false)
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults(root != null, false);
		--m_InLayerUpdate;
	}

	protected FourierBaseComponent(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
	: base( container, root, from_default )
	{
	}

	/// <summary>
	/// The base runs first with Opened set to true, and the Opened parameter is not consulted here.
	/// The three pins are then each disposed and recreated, so calling this again replaces them
	/// instead of adding new ones.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		base._VCL_InitializeDefaults(FormInitSection, true);
        VclProperty.DisposeElement(ref __m_VCL_InputPin);
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this as Vcl.IPinContainer, "InputPin");
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
        VclProperty.DisposeElement(ref __m_VCL_OutputPin);
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this as Vcl.IPinContainer, "OutputPin");
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
        VclProperty.DisposeElement(ref __m_VCL_SpectrumOutputPin);
        __m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin(this as Vcl.IPinContainer, "SpectrumOutputPin");
        OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_SpectrumOutputPin);
	}

    ~FourierBaseComponent() { Dispose(false); }
    /// <summary>
    /// Deletes the registration of all three pins and disposes them, then releases the fields,
    /// before the base teardown runs.
    /// </summary>
    protected override void __INT_Disposed(bool disposing)
    {
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
        __m_VCL_InputPin.Dispose();
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
        __m_VCL_OutputPin.Dispose();
        OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_SpectrumOutputPin);
        __m_VCL_SpectrumOutputPin.Dispose();
        VclProperty.DisposeElement(ref __m_VCL_InputPin);
        VclProperty.DisposeElement(ref __m_VCL_OutputPin);
        VclProperty.DisposeElement(ref __m_VCL_SpectrumOutputPin);
        base.__INT_Disposed(disposing);
    }

}

} // namespace Ixvotix.SignalLab
