/*
 * Wraps a native complex-subtraction component as a managed designer component with two input
 * pins, PositiveInputPin and NegativeInputPin. Each constructor calls _VCL_InitializeDefaults.
 * That method opens the native object under its registered class name, runs the base set-up, then
 * builds and registers both pin proxies. The register, unregister and __INT_Disposed overrides
 * keep the two pins in step with the OpenWire pin registry for the component's whole life. The
 * LocalImports class declares the native getters and setters for the two pin properties.
 */
namespace Ixvotix.SignalLab
{
[System.ComponentModel.ToolboxItem(true)]
[System.Drawing.ToolboxBitmap( typeof( LPResFinder ), "Ixvotix.SignalLab.SubtractComplex.bmp" )]
[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ))]
[System.ComponentModel.Description("Combines two input complex signals by performing Subtract operation.")]
public class SubtractComplex : Ixvotix.SignalLab.ComplexMultiInput
{
	/// <summary>
	/// Proxy for the positive operand pin; the setter and every _VCL_InitializeDefaults call
	/// replace it with a new instance.
	/// </summary>
	private OpenWire.Proxy.SinkPin __m_VCL_PositiveInputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_NegativeInputPin;

	/// <summary>
	/// Maps the native class name to this managed type name; the runtime runs this once, before the
	/// type is first used.
	/// </summary>
	static SubtractComplex()
	{
		Vcl.TGlobalMap.RegisterVclName( "TSLSubtractComplex", "Ixvotix.SignalLab.SubtractComplex" );
	}

	/// <summary>
	/// Has no body, but calling it still makes the runtime run the static constructor first, so it
	/// can force the name registration early.
	/// </summary>
	public static void ____ForceInit____()
	{
	}

	[System.ComponentModel.Category("OpenWire")]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("The positive input pin for the subtraction.")]
	public virtual OpenWire.Proxy.SinkPin PositiveInputPin
	{
		get
		{
			return __m_VCL_PositiveInputPin;
		}

		set
		{
			// The current pin is captured first, then the field is cleared and a new pin is built
			// around value and registered; only after that is the captured pin disposed.
			OpenWire.Proxy.SinkPin LSavedValue = PositiveInputPin;
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_PositiveInputPin );
			__m_VCL_PositiveInputPin = new OpenWire.Proxy.SinkPin(this,"PositiveInputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PositiveInputPin );
			LSavedValue.Dispose();
		}
	}

	[System.ComponentModel.Category("OpenWire")]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("The negative input pin for the subtraction.")]
	public virtual OpenWire.Proxy.SinkPin NegativeInputPin
	{
		get
		{
			return __m_VCL_NegativeInputPin;
		}

		set
		{
			OpenWire.Proxy.SinkPin LSavedValue = NegativeInputPin;
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_NegativeInputPin );
			__m_VCL_NegativeInputPin = new OpenWire.Proxy.SinkPin(this,"NegativeInputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_NegativeInputPin );
			LSavedValue.Dispose();
		}
	}


	#region Methods

	/// <summary>
	/// Registers this class's two pins before the base class registers its own.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PositiveInputPin );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_NegativeInputPin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_PositiveInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_NegativeInputPin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// The root and container constructors hold m_InUpdate above zero while they initialize, so a
	/// call in that window does nothing; otherwise defaults are rebuilt and, unless called from
	/// AddRange, intermediate storage is destroyed.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate != 0 )
			return ;

		this._VCL_InitializeDefaults( false, false );

		if( !FromAddRange )
			this.VCL_DestroyIntStorge();
	}
	#endregion Methods

	#region Constructor/Destructor

	/// <summary>
	/// Of all the constructors, only this one passes from_default as true to the base.
	/// </summary>
	public SubtractComplex() : base( null, null, true ) 
	{
		_VCL_InitializeDefaults( false, false );
	}

	public SubtractComplex( System.ComponentModel.IComponent root ) : base( null,  root, false ) 
	{
		// With m_InUpdate above zero, the third OpenVcl argument reduces to m_FromDesignMode, and
		// MakeVCLInstance returns early for the length of the call.
		m_InUpdate ++;
		_VCL_InitializeDefaults( root != null, false );
		m_InUpdate --;
	}

	public SubtractComplex( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		m_InUpdate ++;
		_VCL_InitializeDefaults( container != null, false );
		m_InUpdate --;
	}

	public SubtractComplex( bool FormInitSection ) : base( null, null, false ) 
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	/// <summary>
	/// Counts m_InLayerUpdate rather than m_InUpdate and passes root != null as the flag; the
	/// FormInitSection argument itself is not read.
	/// </summary>
	public SubtractComplex( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null,  root, false ) 
	{
		m_InLayerUpdate ++;
		_VCL_InitializeDefaults( root != null, false );
		m_InLayerUpdate --;
	}

	/// <summary>
	/// Does no initialization, so both pin fields stay null until _VCL_InitializeDefaults runs.
	/// </summary>
	protected SubtractComplex( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default ) 
	{
	}

	private static nint _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The returned value is not used; the call is made only for its effect.
		_LoadVCLLibrary_();
		if( !Opened )
			OpenVcl( "TSLSubtractComplex", FormInitSection, ( ( m_FromDesignMode ) || ( m_InUpdate == 0 ) ), false );

		// Passes Opened as true because the native object has already been opened above or by the
		// caller.
		base._VCL_InitializeDefaults( FormInitSection, true );
		// Disposing the previous pin first means a repeated call, such as one from
		// MakeVCLInstance, replaces both pins instead of keeping the old ones.
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_PositiveInputPin );
		__m_VCL_PositiveInputPin = new OpenWire.Proxy.SinkPin(this, "PositiveInputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PositiveInputPin );
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_NegativeInputPin );
		__m_VCL_NegativeInputPin = new OpenWire.Proxy.SinkPin(this, "NegativeInputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_NegativeInputPin );
	}

	~SubtractComplex()
	{
		// Passes false so the disposal path knows it was reached from the finalizer and not from
		// an explicit Dispose call.
		Dispose( false );
	}
	protected override void __INT_Disposed( bool disposing )
	{
		// Each pin is taken out of the registry before it is disposed, and both go before the base
		// class tears down.
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_PositiveInputPin );
		__m_VCL_PositiveInputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_NegativeInputPin );
		__m_VCL_NegativeInputPin.Dispose();
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_PositiveInputPin );
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_NegativeInputPin );
		base.__INT_Disposed( disposing );
	}
	#endregion Constructor/Destructor
}
}

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Native entry points for the pin properties, each taking the native instance handle;
	/// SetLastError lets Marshal.GetLastWin32Error read the error code after a call.
	/// </summary>
	class SubtractComplex
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern nint SLSubtractComplex_o_TSLSubtractComplex_o_GetProperty_o_PositiveInputPin( nint _Instance );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLSubtractComplex_o_TSLSubtractComplex_o_SetProperty_o_PositiveInputPin( nint _Instance, nint _Value );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern nint SLSubtractComplex_o_TSLSubtractComplex_o_GetProperty_o_NegativeInputPin( nint _Instance );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLSubtractComplex_o_TSLSubtractComplex_o_SetProperty_o_NegativeInputPin( nint _Instance, nint _Value );

	}
}
