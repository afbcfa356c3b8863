/*
 * Wraps the native conversion of a complex signal to polar form as a component with the inherited
 * complex input pin and two output pins, one for magnitude and one for phase. Each initialization
 * pass loads the native package, opens the VCL object as TSLCartToPolar, lets the base build the
 * input pin, and then replaces both output pins with new registered ones. Registration,
 * unregistration and disposal all handle the magnitude pin before the phase pin and both before
 * the base's input pin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	[Description("Converts the elements of a complex signal to polar coordinate form.")]
	[Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[TypeConverter( typeof( VCLCopmonentConverter ) )]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.CartToPolar.bmp")]
	public class CartToPolar : BasicComplexInputFilter
	{
		static CartToPolar()
		{
			// The VCL name registered here is the same one passed to OpenVcl during
			// initialization.
			Vcl.TGlobalMap.RegisterVclName("TSLCartToPolar", "Ixvotix.SignalLab.CartToPolar");
		}
		public new static void ____ForceInit____()
		{		
		}
		private OpenWire.Proxy.SourcePin __m_VCL_MagnOutputPin;
		/// <summary>
		/// The Magnitude Output Pin of the filter.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Magnitude Output Pin of the filter.")]
		public virtual OpenWire.Proxy.SourcePin MagnOutputPin 
		{ 
			get { return __m_VCL_MagnOutputPin; }
			set
			{
				// The previous pin is disposed last, after the new one made from value has been
				// registered.
				var TempOldValue = MagnOutputPin;
				VclProperty.DisposeElement( ref __m_VCL_MagnOutputPin );
				__m_VCL_MagnOutputPin = new OpenWire.Proxy.SourcePin( this, "MagnOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_MagnOutputPin );
				TempOldValue.Dispose();
			}
		}
		private OpenWire.Proxy.SourcePin __m_VCL_PhaseOutputPin;
		/// <summary>
		/// The Phase Output Pin of the filter.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Description("The Phase Output Pin of the filter.")]
		public virtual OpenWire.Proxy.SourcePin PhaseOutputPin 
		{ 
			get { return __m_VCL_PhaseOutputPin; }
			set
			{
				// Follows the same steps as MagnOutputPin: capture, release, build from value,
				// register, then dispose the old pin.
				var TempOldValue = PhaseOutputPin;
				VclProperty.DisposeElement( ref __m_VCL_PhaseOutputPin );
				__m_VCL_PhaseOutputPin = new OpenWire.Proxy.SourcePin( this, "PhaseOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PhaseOutputPin );
				TempOldValue.Dispose();
			}
		}
		public override void _VCL_RegisterPins()
		{
			// Output pins go to OpenWire before the base adds the input pin.
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_MagnOutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PhaseOutputPin );

			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_MagnOutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_PhaseOutputPin );

			base._VCL_UnRegisterPins();
		}
		public override void MakeVCLInstance( bool FromAddRange )
		{
			// When m_InUpdate is zero this re-runs full initialization, which recreates all three
			// pins; storage is then destroyed unless FromAddRange is true.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
		public CartToPolar() : base( null, null, true )
		{
			// The base received from_default as true and did no setup, so this is the only
			// initialization pass for a default-built converter.
			_VCL_InitializeDefaults( false, false );
		}
		public CartToPolar(IComponent root) : base( null, root, false )
		{
			// Keeps m_InUpdate raised while initializing, which makes the third OpenVcl argument
			// depend on m_FromDesignMode alone and makes MakeVCLInstance do nothing meanwhile.
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
		}
		public CartToPolar(IContainer container) : base( container, null, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
		}
		public CartToPolar( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public CartToPolar( IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// Raises m_InLayerUpdate rather than m_InUpdate, so OpenVcl's third argument is true
			// here whenever the update counter was zero.
			m_InLayerUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate --;
		}
		protected CartToPolar(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		private static IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			// Every constructor here passes Opened as false, so this class opens the VCL object
			// and then tells the base it is already open.
			if( !Opened )
				OpenVcl( "TSLCartToPolar", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			// The base recreates the input pin before the output pins are built below.
			base._VCL_InitializeDefaults( FormInitSection, true );

			// Each field is handed to DisposeElement before a new pin is made for it, so a
			// repeated initialization replaces pins instead of adding more.
			VclProperty.DisposeElement( ref __m_VCL_MagnOutputPin );
			__m_VCL_MagnOutputPin = new OpenWire.Proxy.SourcePin( this, "MagnOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_MagnOutputPin );
			VclProperty.DisposeElement( ref __m_VCL_PhaseOutputPin );
			__m_VCL_PhaseOutputPin = new OpenWire.Proxy.SourcePin( this, "PhaseOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PhaseOutputPin );
		}
		~CartToPolar()
		{
			Dispose( false );
		}
		protected override void __INT_Disposed(Boolean disposing)
		{
			// Each output pin is deleted from OpenWire before it is disposed; the base then does
			// the same for the input pin.
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_MagnOutputPin );
			__m_VCL_MagnOutputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_PhaseOutputPin );
			__m_VCL_PhaseOutputPin.Dispose();

			VclProperty.DisposeElement( ref __m_VCL_MagnOutputPin );
			VclProperty.DisposeElement( ref __m_VCL_PhaseOutputPin );
			base.__INT_Disposed( disposing );
		}
	}
}
