/*
 * Presents the native component opened as TSLAddComplex as a designer component whose own state is
 * the InputPins pin list. Each public constructor ends in _VCL_InitializeDefaults. That method
 * opens the native object, runs the base initialization, then builds and registers a fresh pin
 * list. Raising m_InUpdate during construction changes the flag given to OpenVcl and makes
 * MakeVCLInstance skip re-initialization. Disposal undoes the pin registration.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.AddComplex.bmp")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[System.ComponentModel.Description("Combines multiple input signals by performing Add operation over complex data.")]
	public class AddComplex : ComplexMultiInput
	{
		static AddComplex()
		{
			// Pairs the native class name with this .NET type; runs once, before the type is first
			// used.
			Vcl.TGlobalMap.RegisterVclName( "TSLAddComplex", "Ixvotix.SignalLab.AddComplex");
		}

		public static new void ____ForceInit____()
		{
		}

		OpenWire.Proxy.PinListOwner __m_VCL_InputPins;

		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description("The Input Pins for the addition.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public virtual OpenWire.Proxy.PinListOwner InputPins
		{
			get
			{
				return __m_VCL_InputPins;
			}
			
			// Builds a new owner from this component, the property name and value instead of
			// keeping value, registers it, then disposes the previous owner.
			set
			{
				OpenWire.Proxy.PinListOwner Prev = InputPins;
				Vcl.VclProperty.DisposeElement<OpenWire.Proxy.PinListOwner>( ref __m_VCL_InputPins );
				__m_VCL_InputPins = new OpenWire.Proxy.PinListOwner((Vcl.IVclContainer)this, "InputPins", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPins );
				Prev.Dispose();
			}
		}
		
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPins );
			base._VCL_RegisterPins( );
		}
		
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPins );
			base._VCL_UnRegisterPins( );
		}
		
		/// <summary>
		/// Re-initializes only when m_InUpdate is 0; internal storage is also destroyed unless the
		/// call comes from an add-range.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults( false , false );
				if( !FromAddRange )
					this.VCL_DestroyIntStorge();
			}
		}
	
		public AddComplex() : base((System.ComponentModel.IContainer)null, null, true )
		{
			_VCL_InitializeDefaults( false , false );
		}
		
		/// <summary>
		/// With m_InUpdate raised from 0, OpenVcl gets false as its third argument unless
		/// m_FromDesignMode is set.
		/// </summary>
		public AddComplex( System.ComponentModel.IComponent root ) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)root, false )
		{		
			m_InUpdate++;
			_VCL_InitializeDefaults(( root != null ) ? true : false, false );	
			m_InUpdate--;
		}
		
		public AddComplex( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults((( container != null ) ? true : false), false );
			m_InUpdate--;
		}
		
		public AddComplex( bool FormInitSection ) : base((System.ComponentModel.IContainer)null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		
		/// <summary>
		/// Raises m_InLayerUpdate, not m_InUpdate, so the m_InUpdate == 0 test given to OpenVcl is
		/// unaffected; root != null is passed as FormInitSection.
		/// </summary>
		public AddComplex( System.ComponentModel.IComponent root, bool FormInitSection ) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(( root != null ) ? true : false , false );
			m_InLayerUpdate--;
		}
		
		protected AddComplex(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default )
		{
		}
		
		static System.IntPtr _LoadVCLLibrary_()
		{
			return
				Package.Get_Package();
		}
		
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The return value is dropped; only the call to Package.Get_Package matters here.
			_LoadVCLLibrary_();
			if( !Opened )
				base.OpenVcl("TSLAddComplex", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );
			base._VCL_InitializeDefaults( FormInitSection , true );
			// Any earlier pin list is released first, since MakeVCLInstance can rerun this method
			// on a live instance.
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.PinListOwner>( ref __m_VCL_InputPins );
			__m_VCL_InputPins = new OpenWire.Proxy.PinListOwner((Vcl.IVclContainer)this, "InputPins");
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPins );
		}
	
		~AddComplex()
		{
			Dispose( false );
		}
		
		/// <summary>
		/// The pin list is unregistered and disposed before the base disposal runs.
		/// </summary>
		protected override void __INT_Disposed( bool disposing )
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPins );
			__m_VCL_InputPins.Dispose();
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.PinListOwner>( ref __m_VCL_InputPins );
			base.__INT_Disposed( disposing );
		}
	
	}
}
