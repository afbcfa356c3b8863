// 003's own base classes of the filters (missing from the generated files).
using System.ComponentModel;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Root of the filter classes below; it only registers its native name and forwards
	/// construction to VclComponent.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for all the filters.")]
	public class CommonFilter : Vcl.VclComponent
	{
		static CommonFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonFilter", "Ixvotix.SignalLab.CommonFilter");
		}
		/// <summary>
		/// Has no body; calling it makes the runtime run the static constructor, which registers
		/// TSLCommonFilter.
		/// </summary>
		public new static void ____ForceInit____()
		{
		}
		protected CommonFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}

	/// <summary>
	/// Adds one input SinkPin and one output SourcePin to CommonFilter; the pins live from
	/// _VCL_InitializeDefaults until __INT_Disposed.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Real(double) data filters.")]
	public class CommonRealFilter : CommonFilter
	{
		static CommonRealFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonRealFilter", "Ixvotix.SignalLab.CommonRealFilter");
		}
		public new static void ____ForceInit____()
		{
		}
		/// <summary>
		/// Private to this class, so the Complex and Integer filters below keep separate fields of
		/// the same name. It stays null until _VCL_InitializeDefaults runs.
		/// </summary>
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Real(double) input pin of the filter.")]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			// Replaces the pin rather than storing value. A new SinkPin is built for this
			// component under the name InputPin from value and registered, and only then is the
			// old pin disposed.
			set
			{
				var TempOldValue = InputPin;
				VclProperty.DisposeElement( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
				TempOldValue.Dispose();
			}
		}
		/// <summary>
		/// Output side; created, registered and torn down together with the input pin.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Real(double) output pin of the filter.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			// Same sequence as the InputPin setter, but builds a SourcePin named OutputPin.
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
		/// Registers this level's two pins before the base registers its own.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}
		/// <summary>
		/// Deletes the registrations in the same order they were made: input, output, then the
		/// base's.
		/// </summary>
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}
		/// <summary>
		/// Leaves both pin fields null; _VCL_InitializeDefaults creates them.
		/// </summary>
		protected CommonRealFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		/// <summary>
		/// Opened is not read: true is always passed to the base, so no native object is opened at
		/// this level. As a non-virtual method, a subclass reaches it through
		/// base._VCL_InitializeDefaults.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			// Disposes any pin left from an earlier call before replacing it; the new pin is
			// registered right after creation.
			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );

			// Same replace-and-register step for the output pin, done after the input pin.
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		/// <summary>
		/// The finalizer runs the dispose path with disposing set to false.
		/// </summary>
		~CommonRealFilter()
		{
			Dispose( false );
		}
		/// <summary>
		/// For each pin, the code drops its registration, disposes it, then clears the field
		/// through DisposeElement. Input goes before output, and the base is disposed last.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			__m_VCL_InputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}

	/// <summary>
	/// Inherits the Real(double) input and output pins unchanged; only its native name differs.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the filters with taps.")]
	public class CommonTapsFilter : CommonRealFilter
	{
		static CommonTapsFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonTapsFilter", "Ixvotix.SignalLab.CommonTapsFilter");
		}
		public new static void ____ForceInit____()
		{
		}
		protected CommonTapsFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}

	/// <summary>
	/// Mirror of CommonRealFilter for Complex data. It has the same two pins and the same register,
	/// initialize and dispose order, with its own private fields.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Complex data filters.")]
	public class CommonComplexFilter : CommonFilter
	{
		static CommonComplexFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonComplexFilter", "Ixvotix.SignalLab.CommonComplexFilter");
		}
		public new static void ____ForceInit____()
		{
		}
		/// <summary>
		/// Separate from CommonRealFilter's field of the same name; null until initialization.
		/// </summary>
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Complex input pin of the filter.")]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			// Same replace-register-then-dispose sequence as CommonRealFilter's setters.
			set
			{
				var TempOldValue = InputPin;
				VclProperty.DisposeElement( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
				TempOldValue.Dispose();
			}
		}
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Complex output pin of the filter.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			// Builds a SourcePin named OutputPin from value, registers it, then disposes the old
			// one.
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
		/// Own pins are registered before the base's.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}
		protected CommonComplexFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		/// <summary>
		/// Like CommonRealFilter, this ignores Opened, passes true upward, then rebuilds both pins
		/// input first.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );

			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		/// <summary>
		/// The finalizer enters the dispose path with disposing false.
		/// </summary>
		~CommonComplexFilter()
		{
			Dispose( false );
		}
		/// <summary>
		/// Teardown is input pin, output pin, then base, each pin unregistered before it is
		/// disposed.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			__m_VCL_InputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}

	/// <summary>
	/// Mirror of CommonRealFilter for Integer data; the pin names are InputPin and OutputPin here
	/// too.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Integer data filters.")]
	public class CommonIntegerFilter : CommonFilter
	{
		static CommonIntegerFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonIntegerFilter", "Ixvotix.SignalLab.CommonIntegerFilter");
		}
		public new static void ____ForceInit____()
		{
		}
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Integer input pin of the filter.")]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			// Same pattern: a new SinkPin is built from value and registered before the old pin is
			// disposed.
			set
			{
				var TempOldValue = InputPin;
				VclProperty.DisposeElement( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
				TempOldValue.Dispose();
			}
		}
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Integer output pin of the filter.")]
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
		/// <summary>
		/// Pins of this class are registered first, then the base's.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}
		protected CommonIntegerFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		/// <summary>
		/// Opened is ignored; any earlier pins are disposed and new ones created and registered.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );

			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		~CommonIntegerFilter()
		{
			Dispose( false );
		}
		/// <summary>
		/// Same teardown as the other filter bases, with the base disposed after both pins.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			__m_VCL_InputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}

	/// <summary>
	/// Complex filter base that only adds the TSLBasicStartGenericComplex registration; pins come
	/// from CommonComplexFilter.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the user defined Complex data filters.")]
	public class BasicStartGenericComplex : CommonComplexFilter
	{
		static BasicStartGenericComplex()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicStartGenericComplex", "Ixvotix.SignalLab.BasicStartGenericComplex");
		}
		/// <summary>
		/// Calling it forces the static constructor to run.
		/// </summary>
		public new static void ____ForceInit____()
		{
		}
		protected BasicStartGenericComplex(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}

	/// <summary>
	/// Integer counterpart of BasicStartGenericComplex, taking its pins from CommonIntegerFilter.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the user defined Integer data filters.")]
	public class BasicStartGenericInt : CommonIntegerFilter
	{
		static BasicStartGenericInt()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicStartGenericInt", "Ixvotix.SignalLab.BasicStartGenericInt");
		}
		public new static void ____ForceInit____()
		{
		}
		protected BasicStartGenericInt(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}
}
