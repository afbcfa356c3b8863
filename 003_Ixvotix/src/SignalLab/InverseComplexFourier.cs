/*
 * Wraps a native inverse complex FFT component and gives it one output pin, OutputPin, managed on
 * the .NET side. The pin object is created in _VCL_InitializeDefaults after the native object is
 * opened. It is registered and unregistered together with the base class's pins and deleted during
 * disposal before the base class is disposed. Constructors follow the same m_InUpdate and open
 * sequence used by the other wrappers.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.InverseComplexFourier.bmp")]
    [System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
    [System.ComponentModel.Description ( "Performs Complex Inverse Fast Fourier Transformation (Inverse FFT)." )]
    [System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
    public class InverseComplexFourier : BasicInverseFourierComponent
    {
        /// <summary>
        /// The current pin wrapper. It is replaced by the setter and by _VCL_InitializeDefaults,
        /// and released in __INT_Disposed.
        /// </summary>
        OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;

        static InverseComplexFourier()
        {
            Vcl.TGlobalMap.RegisterVclName( "TSLInverseComplexFourier", "Ixvotix.SignalLab.InverseComplexFourier" );
        }

        public static void ____ForceInit____()
        {
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category ( "OpenWire" )]
        [System.ComponentModel.Description ( "The Complex output pin of the Inverse FFT." )]
        public virtual OpenWire.Proxy.SourcePin /* GENERATOR TRACE: class TSLOutputPin*/ OutputPin
        {
            get
            {
                return __m_VCL_OutputPin;
            }
            set
            {
                // The old pin is captured before the field is overwritten, so it can still be
                // reached after the replacement.
                var xSavedValue = OutputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
                // The new pin is bound to this component under the name "OutputPin" and built from
                // the assigned value, then registered so the pin system knows it.
                __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
                OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
                xSavedValue.Dispose();
            }
        }

        public override void _VCL_RegisterPins()
        {
            // Registers this class's pin before delegating, so pins are registered from the
            // derived class toward the base.
            OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
            base._VCL_RegisterPins();
        }

        public override void _VCL_UnRegisterPins()
        {
            // Mirrors _VCL_RegisterPins, reporting the pin as deleted before the base pins are
            // handled.
            OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
            base._VCL_UnRegisterPins();
        }

        public override void MakeVCLInstance( bool FromAddRange )
        {
            // Skipped while a constructor holds m_InUpdate raised. Outside AddRange, pending
            // storage is discarded after reopening.
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );

                if( ! FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

		// Default Constructor.
		public InverseComplexFourier( ) : base( (System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}

		public InverseComplexFourier( System.ComponentModel.IComponent root ) : base( (System.ComponentModel.IContainer)null, root, false )
		{
			// While m_InUpdate is raised from zero, the third OpenVcl argument depends only on
			// m_FromDesignMode.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}

		public InverseComplexFourier( System.ComponentModel.IContainer container ) : base( container, (System.ComponentModel.IComponent)null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}

		public InverseComplexFourier( bool FormInitSection ) : base( (System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		public InverseComplexFourier( System.ComponentModel.IComponent root, bool FormInitSection ) : base( (System.ComponentModel.IContainer)null, root, false )
		{
			// This overload raises m_InLayerUpdate and takes the first argument from root, not
			// from FormInitSection.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}

protected InverseComplexFourier( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
{
}

		#region VCL.NET Interface Methods

		static nint _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();

			if( !Opened )
				OpenVcl( "TSLInverseComplexFourier", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			base._VCL_InitializeDefaults( FormInitSection, true );
			
			// Any earlier pin is released and a fresh one is created after base initialization.
			// Each reinitialization therefore leaves exactly one registered pin in the field.
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
		}

		~InverseComplexFourier()
		{
			// Passing false tells the disposal path that it runs from the finalizer rather than
			// from an explicit Dispose call.
			this.Dispose( false );
		}

		protected override void __INT_Disposed( bool disposing )
		{
			// The pin is deleted from the registry before it is disposed, and both happen before
			// the base class's disposal.
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			__m_VCL_OutputPin.Dispose();
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}

		#endregion
    }
}

#pragma warning restore 1591
