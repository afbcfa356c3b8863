/*
 * Wraps a native component that combines a real buffer and an imaginary buffer into one complex
 * buffer, and exposes its two inputs and one output as OpenWire proxy pins.
 * _VCL_InitializeDefaults creates and registers all three pins after opening the native
 * TSLRealToComplex instance. The pin property setters swap in replacement pins, and __INT_Disposed
 * deletes and disposes them.
 */
namespace Ixvotix.SignalLab
{
	/// <summary>The RealToComplex component converts a Real buffer and an Imaginary buffer into a single Complex buffer.</summary>

	[System.ComponentModel.Description("Converts Real and Imaginary buffers to a Complex buffer.")]
	[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.RealToComplex.bmp")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.ComponentModel.ToolboxItem(true)]
	public class RealToComplex : MultiInput
	{	
		/// <summary>
		/// These stay null until _VCL_InitializeDefaults runs, which each public constructor does.
		/// </summary>
		private OpenWire.Proxy.SinkPin __m_VCL_RealInputPin = null;
		private OpenWire.Proxy.SinkPin __m_VCL_ImagInputPin = null;
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;

		public static void ____ForceInit____()
		{
		}
	
		/// <summary>
		/// Registers the native name TSLRealToComplex against this type once. Calling
		/// ____ForceInit____ is enough to run it.
		/// </summary>
		static RealToComplex()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLRealToComplex", "Ixvotix.SignalLab.RealToComplex" );
		}
		// Pins



		/// <summary>The Real part Input Pin of the component.</summary>

		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("The Real part Input Pin of the component.")]
		public virtual OpenWire.Proxy.SinkPin RealInputPin
		{
			get
			{
				return __m_VCL_RealInputPin;
			}

			set
			{
				// The old pin is captured before the field is cleared. A new SinkPin named
				// RealInputPin is then built around the assigned value and registered, and only
				// after that is the captured old pin disposed. At the end, the field holds a
				// registered pin built from value.
				OpenWire.Proxy.SinkPin __temp__m_VCL_RealInputPin = RealInputPin;
				Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_RealInputPin );
				__m_VCL_RealInputPin = new OpenWire.Proxy.SinkPin( this, "RealInputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_RealInputPin );
				__temp__m_VCL_RealInputPin.Dispose();
			}
		}
		
		/// <summary>The Imaginary part Input Pin of the component.</summary>

		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("The Imaginary part Input Pin of the component.")]
		public virtual OpenWire.Proxy.SinkPin ImagInputPin
		{
			get
			{
				return __m_VCL_ImagInputPin;
			}

			set
			{
				// Uses the same capture, replace, register and dispose order as RealInputPin,
				// under the name ImagInputPin.
				OpenWire.Proxy.SinkPin __temp__m_VCL_ImagInputPin = ImagInputPin;
				Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_ImagInputPin );
				__m_VCL_ImagInputPin = new OpenWire.Proxy.SinkPin( this, "ImagInputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ImagInputPin );
				__temp__m_VCL_ImagInputPin.Dispose();
			}
		}
		
		/// <summary>The Complex Output Pin of the component.</summary>

		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("The Complex Output Pin of the component.")]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get
			{
				return __m_VCL_OutputPin;
			}

			set
			{
				// Uses the same order again, but builds a SourcePin because this is the output.
				OpenWire.Proxy.SourcePin __temp__m_VCL_OutputPin = OutputPin;
				Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
				__temp__m_VCL_OutputPin.Dispose();
			}
		}
		// Methods


		public override void _VCL_RegisterPins()
		{
			// Registers this class's three pins before handing on to the base version.
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_RealInputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ImagInputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}


		public override void _VCL_UnRegisterPins()
		{
			// Mirrors _VCL_RegisterPins: it marks each of the three pins deleted, then calls the
			// base version.
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_RealInputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ImagInputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}


		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Skipped while m_InUpdate is raised. Otherwise it reruns _VCL_InitializeDefaults,
			// which also rebuilds all three pins, and unless it was called from AddRange it calls
			// VCL_DestroyIntStorge.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
	
		public RealToComplex() : base( ( System.ComponentModel.IContainer ) null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}

		public RealToComplex( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			// Raising m_InUpdate makes the OpenVcl flag depend only on m_FromDesignMode, and it
			// turns MakeVCLInstance into a no-op during construction.
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
		}
	
		public RealToComplex( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
		}
	
		public RealToComplex( bool FormInitSection ) : base( ( System.ComponentModel.IContainer ) null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
	
		public RealToComplex( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// Raises m_InLayerUpdate instead of m_InUpdate, and passes root != null as
			// FormInitSection.
			++m_InLayerUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InLayerUpdate;
		}

		protected RealToComplex( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
	
		private static System.IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();

			// Opens the native instance unless it is already open, then runs the base
			// initialisation with Opened set to true.
			if( !Opened )
				OpenVcl( "TSLRealToComplex", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false ); 
			base._VCL_InitializeDefaults( FormInitSection, true );

			// Each pin is disposed before it is recreated because this method can run again from
			// MakeVCLInstance. The fresh pins carry only their names and are registered straight
			// away.
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_RealInputPin );
			__m_VCL_RealInputPin = new OpenWire.Proxy.SinkPin( this, "RealInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_RealInputPin );
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_ImagInputPin );
			__m_VCL_ImagInputPin = new OpenWire.Proxy.SinkPin( this, "ImagInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ImagInputPin );
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		}

		/// <summary>
		/// The finalizer passes false to Dispose, which marks the call as coming from the garbage
		/// collector rather than from user code.
		/// </summary>
		~RealToComplex()
		{
			Dispose( false );
		}
		// Destructor (cleanup code)

		protected override void __INT_Disposed( bool disposing )
		{
			// Each pin is reported deleted to OpenWire and then disposed, in the same real,
			// imaginary and output order used for registration. The DisposeElement calls take the
			// fields by reference, and the base cleanup runs last.
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_RealInputPin );
			__m_VCL_RealInputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ImagInputPin );
			__m_VCL_ImagInputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_RealInputPin );
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_ImagInputPin );
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			
			base.__INT_Disposed( disposing );
		}
	}
}
