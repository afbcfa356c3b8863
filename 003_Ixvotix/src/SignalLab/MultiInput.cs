// 003's own base classes of the components with several inputs (missing from the generated files).
using System.ComponentModel;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Only registers its native name; the two subclasses below each add a single OutputPin, real
	/// or complex. The protected constructor leaves creation to subclasses.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the components with multiple inputs.")]
	public class MultiInput : Vcl.VclComponent
	{
		/// <summary>
		/// Runs once before the type is first used and maps the native class name TSLMultiInput to
		/// this .NET type in the global map.
		/// </summary>
		static MultiInput()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLMultiInput", "Ixvotix.SignalLab.MultiInput");
		}
		/// <summary>
		/// Its body is empty, yet calling it makes the runtime run the static constructor first, so
		/// the name registration happens. The new modifier hides the base member of the same name.
		/// </summary>
		public new static void ____ForceInit____()
		{
		}
		protected MultiInput(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}

	[ToolboxItem(false)]
	[Description("Base abstract class for the Real(double) components with multiple inputs.")]
	public class RealMultiInput : MultiInput
	{
		static RealMultiInput()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLRealMultiInput", "Ixvotix.SignalLab.RealMultiInput");
		}
		public new static void ____ForceInit____()
		{
		}
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Real(double) output pin of the component.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			// Replaces the pin rather than changing it. The old pin is captured before
			// DisposeElement takes the field by reference. The new SourcePin is then built from
			// value under the name OutputPin and registered, and only after that is the old one
			// disposed.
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
		/// Registers this class's pin before handing on to the base; UnRegisterPins below mirrors
		/// it, so both directions cover the same pin.
		/// </summary>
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
		protected RealMultiInput(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			// Any pin left from an earlier initialization is disposed before a fresh one named
			// OutputPin is created and registered.
			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		/// <summary>
		/// The finalizer calls Dispose with false, the path taken when the object was not disposed
		/// explicitly.
		/// </summary>
		~RealMultiInput()
		{
			Dispose( false );
		}
		/// <summary>
		/// The pin is removed from OpenWire before it is disposed, and then the base class finishes
		/// its own disposal.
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
	/// Same code as RealMultiInput apart from its registered native name and description, so a
	/// change to one pin lifecycle belongs in both.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the Complex components with multiple inputs.")]
	public class ComplexMultiInput : MultiInput
	{
		static ComplexMultiInput()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLComplexMultiInput", "Ixvotix.SignalLab.ComplexMultiInput");
		}
		public new static void ____ForceInit____()
		{
		}
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Complex output pin of the component.")]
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
		protected ComplexMultiInput(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}
		~ComplexMultiInput()
		{
			Dispose( false );
		}
		/// <summary>
		/// Same order as in RealMultiInput: unlink from OpenWire, dispose, then the base.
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
