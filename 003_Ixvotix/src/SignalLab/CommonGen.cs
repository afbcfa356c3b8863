// 003's own base classes of the generators (missing from the generated files).
using System.ComponentModel;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Base of the Real generators; it holds no pins itself and only registers
	/// TSLCommonBaseRealGen.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Real(double) data generators.")]
	public class CommonBaseRealGen : Vcl.VclComponent
	{
		static CommonBaseRealGen()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonBaseRealGen", "Ixvotix.SignalLab.CommonBaseRealGen");
		}
		/// <summary>
		/// Calling this empty method is what triggers the registration in the static constructor.
		/// </summary>
		public new static void ____ForceInit____()
		{
		}
		protected CommonBaseRealGen(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}

	/// <summary>
	/// Adds a single output SourcePin on top of CommonBaseRealGen; generators have no input pin.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Real(double) signal generators.")]
	public class CommonRealGen : CommonBaseRealGen
	{
		static CommonRealGen()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonRealGen", "Ixvotix.SignalLab.CommonRealGen");
		}
		public new static void ____ForceInit____()
		{
		}
		/// <summary>
		/// Null until _VCL_InitializeDefaults creates it.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Real(double) output pin of the generator.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			// Builds a new SourcePin named OutputPin from value for this component, registers it,
			// and disposes the old pin last.
			set
			{
				var TempOldValue = OutputPin;
				VclProperty.DisposeElement( ref __m_VCL_OutputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
				TempOldValue.Dispose();
			}
		}
		/// <summary>
		/// Registers its own pin first, then the base's registrations.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}
		/// <summary>
		/// Deletes the pin's registration before the base unregisters.
		/// </summary>
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}
		protected CommonRealGen(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		/// <summary>
		/// Opened is not read; the base is always told the object is open. Any earlier pin is
		/// disposed before the new one is built and registered.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		/// <summary>
		/// The finalizer takes the Dispose(false) path.
		/// </summary>
		~CommonRealGen()
		{
			Dispose( false );
		}
		/// <summary>
		/// Removes the pin's registration, disposes it and clears the field before the base
		/// disposal runs.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}

	/// <summary>
	/// Complex generator base. It derives straight from VclComponent, not from CommonBaseRealGen,
	/// and repeats the single-output-pin pattern of CommonRealGen.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Complex data generators.")]
	public class CommonComplexGen : Vcl.VclComponent
	{
		static CommonComplexGen()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonComplexGen", "Ixvotix.SignalLab.CommonComplexGen");
		}
		public new static void ____ForceInit____()
		{
		}
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Complex output pin of the generator.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			// Same replace-register-dispose order as CommonRealGen's setter.
			set
			{
				var TempOldValue = OutputPin;
				VclProperty.DisposeElement( ref __m_VCL_OutputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
				TempOldValue.Dispose();
			}
		}
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}
		protected CommonComplexGen(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		/// <summary>
		/// Same as CommonRealGen: Opened is ignored and the output pin is rebuilt and registered.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		~CommonComplexGen()
		{
			Dispose( false );
		}
		/// <summary>
		/// Unregisters, disposes and clears the pin, then hands on to the base.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}

	/// <summary>
	/// Integer generator base, also derived directly from VclComponent, with the same single
	/// OutputPin handling.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Integer data generators.")]
	public class CommonIntGen : Vcl.VclComponent
	{
		static CommonIntGen()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonIntGen", "Ixvotix.SignalLab.CommonIntGen");
		}
		public new static void ____ForceInit____()
		{
		}
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Integer output pin of the generator.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				var TempOldValue = OutputPin;
				VclProperty.DisposeElement( ref __m_VCL_OutputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
				TempOldValue.Dispose();
			}
		}
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}
		protected CommonIntGen(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		/// <summary>
		/// Opened is ignored here too; true goes to the base before the pin is recreated.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		~CommonIntGen()
		{
			Dispose( false );
		}
		/// <summary>
		/// Teardown mirrors CommonComplexGen.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}
}
