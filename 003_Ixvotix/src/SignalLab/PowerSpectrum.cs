using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab
{
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LPResFinder),"Ixvotix.SignalLab.PowerSpectrum.bmp")]
	[Description("Computes the Power Spectrum or the Magnitude of a Real Buffer.")]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	/// <summary>Computes the Power Spectrum or the Magnitude of a Real Buffer.</summary>
	public class PowerSpectrum : BasicThreadedFilter
		{
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		/// <summary>The output pin of the component.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("OpenWire")]
		[Description("The output pin of the component.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
			{
			get
				{
				return __m_VCL_OutputPin;
				}
			set
				{
				OpenWire.Proxy.SourcePin cp = OutputPin;
				VclProperty.DisposeElement(ref __m_VCL_OutputPin);
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
				cp.Dispose();
				}
			}
		OpenWire.Proxy.SinkPin __m_VCL_InputPin;

		/// <summary>The Complex input pin for the Power Spectrum.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("OpenWire")]
		[Description("The Complex input pin for the Power Spectrum.")]
		public virtual OpenWire.Proxy.SinkPin InputPin
			{
			get
				{
				return __m_VCL_InputPin;
				}
			set
				{
				OpenWire.Proxy.SinkPin cp = InputPin;
				VclProperty.DisposeElement(ref __m_VCL_InputPin);
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
				cp.Dispose();
				}
			}
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<bool> ProcessHalf;
			public VclTmpStorage<bool> Magnitude;
		}
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		/// <summary>Gets a value indicating whether the component has any properties, events, or pins that need to be remembered in a temp storage set.</summary>
		public override bool Get_Has_Storage()
		{
			return !( __VCL_TMP_Storage__ == null );
		}
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ storage_holder = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != IntPtr.Zero)
				{
					storage_holder.ProcessHalf.Set( ProcessHalf );
					storage_holder.Magnitude.Set( Magnitude );
				}
				__VCL_TMP_Storage__ = storage_holder;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			IntPtr tmp = Get_Own_Handle();
			if(tmp != IntPtr.Zero)
			{
				if(__VCL_TMP_Storage__ != null)
				{
					__T_VCL_TMP_STORAGE__ storage_holder = __VCL_TMP_Storage__;
					__VCL_TMP_Storage__ = null;
					if(storage_holder.ProcessHalf.IsAssigned())
						ProcessHalf = storage_holder.ProcessHalf.Get();
					if(storage_holder.Magnitude.IsAssigned())
						Magnitude = storage_holder.Magnitude.Get();
				}
			}
			base.VCL_PopulateFromStorage();
		}
		/// <summary>Gets or sets whether the compuet gets/computes only half of a buffer.</summary>
		[DefaultValue(false)]
		[Description("Process only half buffer.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual bool ProcessHalf
			{
			get
				{
				return __VCL_Getter_ProcessHalf(false);
				}
			set
				{
				if(Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.ProcessHalf.Set( value );
					return;
				}
				LocalImports.PowerSpectrum.SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_ProcessHalf( Get_Own_Handle(), value );
				}
			}
		protected bool __VCL_Getter_ProcessHalf(bool _default_value_)
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ProcessHalf.Get();
			if(Get_Own_Handle() != IntPtr.Zero)
			return LocalImports.PowerSpectrum.SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_ProcessHalf(Get_Own_Handle());
			return _default_value_;
		}
		/// <summary>Gets or sets whether the components output is Magnitude or Power. If this is true, the output will be Magnitude. Otherwise it will be Power.</summary>
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Magnitude/Power Spectrum mode.")]
		public virtual bool Magnitude
			{
			get
				{
				return __VCL_Getter_Magnitude(false);
				}
			set
				{
				if(Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Magnitude.Set( value );
					return;
				}
				LocalImports.PowerSpectrum.SLPowerSpectrum_o_TSLPowerSpectrum_o_SetProperty_o_Magnitude( Get_Own_Handle(), value );
				}
			}
		protected bool __VCL_Getter_Magnitude(bool _default_value_)
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Magnitude.Get();
			if(Get_Own_Handle() != IntPtr.Zero)
			return LocalImports.PowerSpectrum.SLPowerSpectrum_o_TSLPowerSpectrum_o_GetProperty_o_Magnitude(Get_Own_Handle());
			return _default_value_;
		}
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
public override void VCL_DestroyIntStorge()
{
	__VCL_TMP_Storage__ = null;
	base.VCL_DestroyIntStorge();
}
public override void MakeVCLInstance(bool FromAddRange)
{
	if(m_InUpdate == 0)
	{
		_VCL_InitializeDefaults(false, false);
		if(! FromAddRange)
			VCL_DestroyIntStorge();
	}
}
static PowerSpectrum()
{
	global::Vcl.TGlobalMap.RegisterVclName("TSLPowerSpectrum", "Ixvotix.SignalLab.PowerSpectrum");
}
		
		/// <summary>This method forces the system to call the component's static constructor located in some scenarios such as when a component is added programmatically (by calling add) to its container at design time.</summary>
		public static void ____ForceInit____()
		{
		}
		/// <summary>Gets the name of the component.</summary>
		public override string Get_Name()
		{
			return "TSLPowerSpectrum";
		}
		/// <summary>Creates an instance of the component and puts it in its default state.</summary>
		public PowerSpectrum():base(null, null, true)
		{
			_VCL_InitializeDefaults(false, false);
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="root">Root Component</param>
		public PowerSpectrum(System.ComponentModel.IComponent root):base(null, root, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InUpdate--;
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="container">IContainer</param>
		public PowerSpectrum(System.ComponentModel.IContainer container):base(container, null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(container != null, false);
			m_InUpdate--;
		}

		/// <summary>Creates an instance of the component.</summary>
		/// <param name="FormInitSection">FormInitSection</param>
		public PowerSpectrum(bool FormInitSection):base(null, null, false)
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="root">Root Component</param>
		/// <param name="FormInitSection">FormInitSection</param>
		public PowerSpectrum(System.ComponentModel.IComponent root, bool FormInitSection):base(null, root, false)
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InLayerUpdate--;
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="container">IContainer</param>
		/// <param name="root">Root Component</param>
		/// <param name="from_default">From Default</param>
		protected PowerSpectrum(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default):base(container, root, from_default)
		{
		}
		static IntPtr _LoadVCLLibrary_()
		{
			return Vcl.Package.Get_Package();
		}
		/// <summary>Initialize Defaults</summary>
		/// <param name="FormInitSection">FormInitSection</param>
		/// <param name="Opened">Opened</param>
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			_LoadVCLLibrary_();
			if(!Opened)
				base.OpenVcl("TSLPowerSpectrum", FormInitSection, m_FromDesignMode || m_InUpdate==0, false);
			base._VCL_InitializeDefaults(FormInitSection, true);
				VclProperty.DisposeElement(ref __m_VCL_OutputPin);
				__m_VCL_OutputPin=new OpenWire.Proxy.SourcePin(this, "OutputPin", null);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
				VclProperty.DisposeElement(ref __m_VCL_InputPin);
				__m_VCL_InputPin=new OpenWire.Proxy.SinkPin(this, "InputPin", null);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
		}
		/// <summary>Releases all resources used by this component.</summary>
		~PowerSpectrum()
		{
			Dispose(false);
		}
		/// <summary>Releases all resources used by this component.</summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			__m_VCL_OutputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
			__m_VCL_InputPin.Dispose();
			VclProperty.DisposeElement(ref __m_VCL_OutputPin);
			VclProperty.DisposeElement(ref __m_VCL_InputPin);
			base.__INT_Disposed(disposing);
		}
	}
}
