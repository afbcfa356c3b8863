using System;
using System.Drawing;
using System.ComponentModel;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab
{
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LPResFinder),"Ixvotix.SignalLab.PolarToCart.bmp")]
	[Description("Converts the polar form magnitude/phase pairs stored in input signals to Cartesian coordinate form.")]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	/// <summary>Converts the polar form magnitude/phase pairs stored in input signals to Cartesian coordinate form.</summary>
	public class PolarToCart : MultiInput
		{
		OpenWire.Proxy.SinkPin __m_VCL_MagnInputPin;

		/// <summary>The Magnitude Input Pin of the component.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("OpenWire")]
		[Description("The Magnitude Input Pin of the component.")]
		public virtual OpenWire.Proxy.SinkPin MagnInputPin
			{
			get
				{
				return __m_VCL_MagnInputPin;
				}
			set
				{
				OpenWire.Proxy.SinkPin cp = MagnInputPin;
				VclProperty.DisposeElement(ref __m_VCL_MagnInputPin);
				__m_VCL_MagnInputPin = new OpenWire.Proxy.SinkPin(this, "MagnInputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MagnInputPin);
				cp.Dispose();
				}
			}
		OpenWire.Proxy.SinkPin __m_VCL_PhaseInputPin;

		/// <summary>The Phase Input Pin of the component.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("OpenWire")]
		[Description("The Phase Input Pin of the component.")]
		public virtual OpenWire.Proxy.SinkPin PhaseInputPin
			{
			get
				{
				return __m_VCL_PhaseInputPin;
				}
			set
				{
				OpenWire.Proxy.SinkPin cp = PhaseInputPin;
				VclProperty.DisposeElement(ref __m_VCL_PhaseInputPin);
				__m_VCL_PhaseInputPin = new OpenWire.Proxy.SinkPin(this, "PhaseInputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_PhaseInputPin);
				cp.Dispose();
				}
			}
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		/// <summary>The Complex output pin of the component.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Category("OpenWire")]
		[Description("The Complex output pin of the component.")]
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
public override void _VCL_RegisterPins()
{
		OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MagnInputPin);
		OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_PhaseInputPin);
		OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
	
	base._VCL_RegisterPins();
}
public override void _VCL_UnRegisterPins()
{
		OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_MagnInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_PhaseInputPin);
		OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
	
	base._VCL_UnRegisterPins();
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
static PolarToCart()
{
	global::Vcl.TGlobalMap.RegisterVclName("TSLPolarToCart", "Ixvotix.SignalLab.PolarToCart");
}
		
		/// <summary>This method forces the system to call the component's static constructor located in some scenarios such as when a component is added programmatically (by calling add) to its container at design time.</summary>
		public static void ____ForceInit____()
		{
		}
		/// <summary>Gets the name of the component.</summary>
		public override string Get_Name()
		{
			return "TSLPolarToCart";
		}
		/// <summary>Creates an instance of the component and puts it in its default state.</summary>
		public PolarToCart():base(null, null, true)
		{
			_VCL_InitializeDefaults(false, false);
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="root">Root Component</param>
		public PolarToCart(System.ComponentModel.IComponent root):base(null, root, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InUpdate--;
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="container">IContainer</param>
		public PolarToCart(System.ComponentModel.IContainer container):base(container, null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(container != null, false);
			m_InUpdate--;
		}

		/// <summary>Creates an instance of the component.</summary>
		/// <param name="FormInitSection">FormInitSection</param>
		public PolarToCart(bool FormInitSection):base(null, null, false)
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="root">Root Component</param>
		/// <param name="FormInitSection">FormInitSection</param>
		public PolarToCart(System.ComponentModel.IComponent root, bool FormInitSection):base(null, root, false)
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InLayerUpdate--;
		}
		/// <summary>Creates an instance of the component.</summary>
		/// <param name="container">IContainer</param>
		/// <param name="root">Root Component</param>
		/// <param name="from_default">From Default</param>
		protected PolarToCart(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default):base(container, root, from_default)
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
				base.OpenVcl("TSLPolarToCart", FormInitSection, m_FromDesignMode || m_InUpdate==0, false);
			base._VCL_InitializeDefaults(FormInitSection, true);
				VclProperty.DisposeElement(ref __m_VCL_MagnInputPin);
				__m_VCL_MagnInputPin=new OpenWire.Proxy.SinkPin(this, "MagnInputPin", null);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MagnInputPin);
				VclProperty.DisposeElement(ref __m_VCL_PhaseInputPin);
				__m_VCL_PhaseInputPin=new OpenWire.Proxy.SinkPin(this, "PhaseInputPin", null);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_PhaseInputPin);
				VclProperty.DisposeElement(ref __m_VCL_OutputPin);
				__m_VCL_OutputPin=new OpenWire.Proxy.SourcePin(this, "OutputPin", null);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
		}
		/// <summary>Releases all resources used by this component.</summary>
		~PolarToCart()
		{
			Dispose(false);
		}
		/// <summary>Releases all resources used by this component.</summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_MagnInputPin);
			__m_VCL_MagnInputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_PhaseInputPin);
			__m_VCL_PhaseInputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement(ref __m_VCL_MagnInputPin);
			VclProperty.DisposeElement(ref __m_VCL_PhaseInputPin);
			VclProperty.DisposeElement(ref __m_VCL_OutputPin);
			base.__INT_Disposed(disposing);
		}
	}
}
