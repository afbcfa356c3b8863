/*
 * Wraps a native component that has one input pin, one output pin and two boolean flags, Enabled
 * and ResetOnEnable. The flags are normally read and written through the native handle. While
 * there is no handle, or while a temporary storage object exists, they go into that storage
 * instead. VCL_PopulateStorage takes a snapshot of the live values into storage.
 * VCL_PopulateFromStorage writes them back once a handle exists, and it clears storage first so
 * the property setters reach the native side. Pins are created in _VCL_InitializeDefaults and torn
 * down in __INT_Disposed, registered with OpenWire along the way.
 */
namespace Ixvotix.SignalLab
{
[System.Drawing.ToolboxBitmap( typeof( LPResFinder ), "Ixvotix.SignalLab.Switch.bmp" )]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ))]
[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[System.ComponentModel.Description("Enables or disables the data to go trough.")]
public class Switch : Vcl.VclComponent
{
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
	/// <summary>
	/// Non-null while flag values are buffered on the managed side; the getters and setters check
	/// it before they check the native handle.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	static Switch()
	{
		Vcl.TGlobalMap.RegisterVclName( "TSLSwitch", "Ixvotix.SignalLab.Switch" );
	}

	public static void ____ForceInit____()
	{
	}

	/// <summary>
	/// Per-flag buffer; IsAssigned reports which values were actually set, so only those are copied
	/// back later.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Enabled;
		public Vcl.VclTmpStorage<bool> ResetOnEnable;
	}

	/// <summary>
	/// True exactly while a buffer exists, whether or not any value in it is assigned.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		// The buffer is created only once; a second call keeps the existing buffer and its values.
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ LStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				// These reads reach the native object because the field is still null at this
				// point; assigning the field first would make the getters read the empty buffer.
				LStorage.Enabled.Set( Enabled );
				LStorage.ResetOnEnable.Set( ResetOnEnable );
			}

			// Without a handle the new buffer holds no assigned values, so it restores nothing
			// later.
			__VCL_TMP_Storage__ = LStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		nint Handle = Get_Own_Handle();
		// Both a handle and a buffer are required; if either is missing nothing is copied and only
		// the base step runs.
		if( ( Handle != System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ LStorage = __VCL_TMP_Storage__;
			// Clearing the field before the assignments makes the setters fail their buffer check
			// and call the native setters directly.
			__VCL_TMP_Storage__ = null;
			if( LStorage.Enabled.IsAssigned() )
				Enabled = LStorage.Enabled.Get();
			if( LStorage.ResetOnEnable.IsAssigned() )
				ResetOnEnable = LStorage.ResetOnEnable.Get();
		}

		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.Category("OpenWire")]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("The output pin of the filter.")]
	public virtual OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			return __m_VCL_OutputPin;
		}

		set
		{
			OpenWire.Proxy.SourcePin LSavedValue = OutputPin;
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this,"OutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			LSavedValue.Dispose();;
		}
	}

	[System.ComponentModel.Category("OpenWire")]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("The Input Pin of the filter.")]
	public virtual OpenWire.Proxy.SinkPin InputPin
	{
		get
		{
			return __m_VCL_InputPin;
		}

		set
		{
			OpenWire.Proxy.SinkPin LSavedValue = InputPin;
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this,"InputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
			LSavedValue.Dispose();;
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.Description("Enables the data to go trough.")]
	[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor) )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public virtual bool Enabled
	{
		get
		{
			return __VCL_Getter_Enabled( true );
		}
		set
		{
			// With no handle a buffer is created on demand, so a value set before the native
			// object exists is held rather than dropped.
			if( Get_Own_Handle() == System.IntPtr.Zero)
			{
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			// Once a buffer exists, writes stay in it even when a handle is present, until
			// VCL_PopulateFromStorage or VCL_DestroyIntStorge clears it.
			if( __VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				LocalImports.Switch.SLSwitch_o_TSLSwitch_o_SetProperty_o_Enabled(Get_Own_Handle(),value);

		}
	}
	/// <summary>
	/// Lookup order is buffer, then native object, then _default_value_; Enabled passes true,
	/// matching its DefaultValue attribute, so an unopened component with no buffer reads as
	/// enabled.
	/// </summary>
	protected bool __VCL_Getter_Enabled( bool _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Enabled.Get();
		if( Get_Own_Handle() != System.IntPtr.Zero)
			return LocalImports.Switch.SLSwitch_o_TSLSwitch_o_GetProperty_o_Enabled( Get_Own_Handle() );
		else
			return _default_value_;
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("Send a Stop/Start command when enabled.")]
	[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor) )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public virtual bool ResetOnEnable
	{
		get
		{
			return __VCL_Getter_ResetOnEnable( false );
		}
		set
		{
			// Buffers exactly as the Enabled setter does.
			if( Get_Own_Handle() == System.IntPtr.Zero)
			{
				if( __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			if( __VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.ResetOnEnable.Set( value );
			else
				LocalImports.Switch.SLSwitch_o_TSLSwitch_o_SetProperty_o_ResetOnEnable(Get_Own_Handle(),value);

		}
	}
	/// <summary>
	/// Same lookup as __VCL_Getter_Enabled; ResetOnEnable passes false, matching its
	/// DefaultValue(false).
	/// </summary>
	protected bool __VCL_Getter_ResetOnEnable( bool _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.ResetOnEnable.Get();
		if( Get_Own_Handle() != System.IntPtr.Zero)
			return LocalImports.Switch.SLSwitch_o_TSLSwitch_o_GetProperty_o_ResetOnEnable( Get_Own_Handle() );
		else
			return _default_value_;
	}


	#region Methods

	/// <summary>
	/// Registers the output pin and then the input pin, both before the base class pins.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Drops the buffer without copying it, so any unwritten values are lost and later reads and
	/// writes go to the native handle.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__VCL_TMP_Storage__ = null;
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Does nothing while m_InUpdate is nonzero; otherwise rebuilds defaults and, outside AddRange,
	/// discards the buffer through VCL_DestroyIntStorge.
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
	public Switch() : base( null, null, true ) 
	{
		_VCL_InitializeDefaults( false, false );
	}

	public Switch( System.ComponentModel.IComponent root ) : base( null,  root, false ) 
	{
		// Holding m_InUpdate above zero reduces the third OpenVcl argument to m_FromDesignMode and
		// makes MakeVCLInstance return early during initialization.
		m_InUpdate ++;
		_VCL_InitializeDefaults( root != null, false );
		m_InUpdate --;
	}

	public Switch( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		m_InUpdate ++;
		_VCL_InitializeDefaults( container != null, false );
		m_InUpdate --;
	}

	public Switch( bool FormInitSection ) : base( null, null, false ) 
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	/// <summary>
	/// Counts m_InLayerUpdate and passes root != null as the flag; the FormInitSection argument is
	/// not read.
	/// </summary>
	public Switch( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null,  root, false ) 
	{
		m_InLayerUpdate ++;
		_VCL_InitializeDefaults( root != null, false );
		m_InLayerUpdate --;
	}

	/// <summary>
	/// Leaves both pin fields null and opens nothing; _VCL_InitializeDefaults has to run before the
	/// pins exist.
	/// </summary>
	protected Switch( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default ) 
	{
	}

	private static nint _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The returned value is discarded; the call is made only for its effect.
		_LoadVCLLibrary_();
		if( !Opened )
			OpenVcl( "TSLSwitch", FormInitSection, ( ( m_FromDesignMode ) || ( m_InUpdate == 0 ) ), false );

		// Opened is passed as true because the native object was opened just above or by the
		// caller.
		base._VCL_InitializeDefaults( FormInitSection, true );
		// Each pin is disposed before being rebuilt, so calling this again replaces both pins.
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
	}

	~Switch()
	{
		// Passes false to mark disposal as coming from the finalizer rather than from an explicit
		// Dispose.
		Dispose( false );
	}
	protected override void __INT_Disposed( bool disposing )
	{
		// Each pin is removed from the registry before it is disposed, and the base class is torn
		// down last.
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
		__m_VCL_OutputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
		__m_VCL_InputPin.Dispose();
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
		Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
		base.__INT_Disposed( disposing );
	}
	#endregion Constructor/Destructor
}
}

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Native entry points for the pin and flag properties, each taking the native instance handle;
	/// the flag getters and setters are the ones the managed properties call when no buffer is
	/// active.
	/// </summary>
	class Switch
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern nint SLSwitch_o_TSLSwitch_o_GetProperty_o_OutputPin( nint _Instance );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLSwitch_o_TSLSwitch_o_SetProperty_o_OutputPin( nint _Instance, nint _Value );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern nint SLSwitch_o_TSLSwitch_o_GetProperty_o_InputPin( nint _Instance );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLSwitch_o_TSLSwitch_o_SetProperty_o_InputPin( nint _Instance, nint _Value );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern bool SLSwitch_o_TSLSwitch_o_GetProperty_o_Enabled( nint _Instance );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLSwitch_o_TSLSwitch_o_SetProperty_o_Enabled( nint _Instance, bool _Value );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern bool SLSwitch_o_TSLSwitch_o_GetProperty_o_ResetOnEnable( nint _Instance );

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
		public static extern void SLSwitch_o_TSLSwitch_o_SetProperty_o_ResetOnEnable( nint _Instance, bool _Value );

	}
}
