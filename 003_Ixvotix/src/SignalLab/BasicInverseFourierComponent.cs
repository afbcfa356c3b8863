/*
 * Gives inverse Fourier components one complex input sink pin and manages that pin's life cycle.
 * _VCL_InitializeDefaults first runs the base initialization with Opened set to true, then
 * replaces any existing pin with a fresh one named InputPin and registers it. _VCL_RegisterPins
 * and _VCL_UnRegisterPins register or delete this pin before delegating to the base, and
 * __INT_Disposed removes and disposes it on teardown. The static constructor records the mapping
 * between the native name and the .NET name when the type is first used.
 */
namespace Ixvotix.SignalLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Base abstract class for inverse FFT components.")]
	public class BasicInverseFourierComponent : Ixvotix.SignalLab.FourierComponent
	{
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;

		static BasicInverseFourierComponent()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicInverseFourierComponent", "Ixvotix.SignalLab.BasicInverseFourierComponent");
		}

		/// <summary>
		/// Calling any static member runs the static constructor first, so calling this empty
		/// method is enough to perform the name registration.
		/// </summary>
		public static new void ____ForceInit____()
		{
		}
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("The Complex input pin for the component.")]
		[System.ComponentModel.Browsable(true)]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				return __m_VCL_InputPin;
			}
			set
			{
				// The pin is rebuilt rather than changed in place: the current pin is released, a
				// new SinkPin is created from the assigned value under the same name and
				// registered, and only then is the previously held instance disposed.
				OpenWire.Proxy.SinkPin OldValue;
				OldValue = InputPin;
	            Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin((Vcl.IPinContainer)this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
				OldValue.Dispose();
			}
		}

		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
			base._VCL_UnRegisterPins();
		}

		public BasicInverseFourierComponent(  ) : base( null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
		public BasicInverseFourierComponent( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		public BasicInverseFourierComponent( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}

		public BasicInverseFourierComponent( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public BasicInverseFourierComponent( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}
		protected BasicInverseFourierComponent( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Opened is passed as true, the convention under which the derived initializers shown
			// here skip their own OpenVcl call; the pin is created only after the base has run.
			base._VCL_InitializeDefaults( FormInitSection, true );
	        Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin((Vcl.IPinContainer)this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
		}

		~BasicInverseFourierComponent()
		{
			this.Dispose( false );
		}

		protected override void __INT_Disposed( bool disposing )
		{
			// The pin is removed from the registry before it is disposed and the field is cleared,
			// and only then does the base disposal run.
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
			__m_VCL_InputPin.Dispose();
			Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_InputPin );
			base.__INT_Disposed( disposing );
		}
	}
}
