/*
 * Adds one complex-valued input pin to the threaded filter base for the filters derived from it.
 * The pin is created and registered with OpenWire during default initialization, registered again
 * or deleted when the base asks pins to register or unregister, and deleted and disposed on
 * teardown. The constructors mirror those of the derived filters, so each derived class can run a
 * single initialization pass of its own.
 */
using System;
using System.ComponentModel;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	[Description("Base abstract class for complex input components.")]
	[ToolboxItem(false)]
	public class BasicComplexInputFilter : BasicThreadedFilter
	{
		/// <summary>
		/// Maps the VCL class name to this type's full name; it runs once, before the first use of
		/// the type or of any static member.
		/// </summary>
		static BasicComplexInputFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicComplexInputFilter", "Ixvotix.SignalLab.BasicComplexInputFilter");
		}
		/// <summary>
		/// Has no body; calling it is enough to make the static constructor, and so the name
		/// registration, run first.
		/// </summary>
		public new static void ____ForceInit____()
		{		
		}
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		/// <summary>
		/// The Complex input pin for the component.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Complex input pin for the component.")]
		public virtual OpenWire.Proxy.SinkPin InputPin 
		{ 
			get { return __m_VCL_InputPin; }
			set
			{
				// The old pin is captured first so it can be disposed only after the new pin,
				// built from the assigned value, has been registered.
				var TempOldValue = InputPin;
				VclProperty.DisposeElement( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
				TempOldValue.Dispose();
			}
		}
		public override void _VCL_RegisterPins()
		{
			// This class's pin is registered before the base class's pins; unregistering below
			// follows the same order.
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );

			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );

			base._VCL_UnRegisterPins();
		}
		public BasicComplexInputFilter() : base( null, null, true )
		{
			// The base got from_default as true, so this call is the only setup pass for a
			// default-built instance.
			_VCL_InitializeDefaults( false, false );
		}
		public BasicComplexInputFilter(IComponent root) : base( null, root, false )
		{
			// The counter stays raised while defaults are set, so checks of m_InUpdate against
			// zero, such as MakeVCLInstance in derived classes, see an update in progress.
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
		}
		public BasicComplexInputFilter(IContainer container) : base( container, null, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
		}
		public BasicComplexInputFilter( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public BasicComplexInputFilter( IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// This overload raises m_InLayerUpdate instead of m_InUpdate, and the flag it passes
			// comes from root != null.
			m_InLayerUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate --;
		}
		/// <summary>
		/// Does no initialization itself, which lets the most-derived constructor run its own
		/// single pass.
		/// </summary>
		protected BasicComplexInputFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Opened is passed as true so the base does not open a VCL object; this class never
			// opens one either and leaves that to the derived class.
			base._VCL_InitializeDefaults( FormInitSection, true );

			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
		}
		~BasicComplexInputFilter()
		{
			Dispose( false );
		}
		protected override void __INT_Disposed(Boolean disposing)
		{
			// The pin is deleted from OpenWire before it is disposed.
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			__m_VCL_InputPin.Dispose();

			VclProperty.DisposeElement( ref __m_VCL_InputPin );
			base.__INT_Disposed( disposing );
		}
	}
}
