/*
 * Wraps the native TSLPlayer as a .NET component with OutputPin and ProgressPin, Progress and
 * Error events, and FileName, Mode, CurrentSample and SamplesCount properties. FileName, Mode and
 * CurrentSample are held in a temporary storage object when no native handle exists, or while that
 * storage is present, and VCL_PopulateFromStorage later pushes them to the native instance.
 * Construction runs _VCL_InitializeDefaults to open the native instance and build the dispatchers
 * and pins. Mode is also carried in the integer array of GetEnumsData and SetEnumsData, and
 * __INT_Disposed releases everything before the base.
 */
namespace Ixvotix.SignalLab
{
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.DescriptionAttribute( "Plays signal from file." )]
[System.Drawing.ToolboxBitmapAttribute( typeof( LPResFinder ), "Ixvotix.SignalLab.Player.bmp" )]
[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.DesignerAttribute("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
public class Player : Ixvotix.SignalLab.CommonBaseRealGen
{
	private OpenWire.Proxy.SourcePin m_VCL_OutputPin;
	private OpenWire.Proxy.StatePin m_VCL_ProgressPin;
	/// <summary>
	/// Value holds the combined managed Progress handlers and Dispatch the native bridge;
	/// m_VCL_OnError works the same way for Error.
	/// </summary>
	private Vcl.VclEventStorage<Ixvotix.SignalLab.SignalProgressEvent, Ixvotix.SignalLab.LocalImports.Player.__t_VCL_OnProgress> m_VCL_OnProgress;
	private Vcl.VclEventStorage<Ixvotix.SignalLab.ErrorEvent, Ixvotix.SignalLab.LocalImports.Player.__t_VCL_OnError> m_VCL_OnError;

	static Player()
	{
		Vcl.TGlobalMap. RegisterVclName("TSLPlayer", "Ixvotix.SignalLab.Player" );
	}
	
	new public static void ____ForceInit____()
	{
	}
	
	/// <summary>
	/// Each field records whether it was assigned, and VCL_PopulateFromStorage applies only the
	/// assigned ones; new hides a base nested type of the same name.
	/// </summary>
	new private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<string> FileName;
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.PlayerMode> Mode;
		public Vcl.VclTmpStorage<long> CurrentSample;
	}
	/// <summary>
	/// When non-null, property writes go to this storage instead of the native instance and getters
	/// read from it; when null, the native instance is used directly.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	override public bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	
	/// <summary>
	/// Creates storage only if none exists. With a handle, FileName and Mode are copied from the
	/// native instance through their getters; CurrentSample is not copied here.
	/// </summary>
	override public void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var TempStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				TempStorage.FileName.Set( FileName );
				TempStorage.Mode.Set( Mode );
			}
			// Assigned only after the copies, so the FileName and Mode getters above still read
			// the native values and not the new, empty storage.
			__VCL_TMP_Storage__ = TempStorage;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	override public void VCL_PopulateFromStorage()
	{
		nint Handle = Get_Own_Handle();
		if( Handle != System.IntPtr.Zero )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				var TempStorage = __VCL_TMP_Storage__;
				// Storage is cleared before the values are written back, because the setters store
				// into __VCL_TMP_Storage__ while it is non-null; without this step each value
				// would land back in storage instead of reaching the native instance.
				__VCL_TMP_Storage__ = null;
				if( TempStorage.FileName.IsAssigned())
				{
					FileName = TempStorage.FileName.Get();
				}
				
				if( TempStorage.Mode.IsAssigned())
				{
					Mode = TempStorage.Mode.Get();
				}
				
				// CurrentSample is written after FileName and Mode, so the sample position reaches
				// the native instance once the file name and mode have been set.
				if( TempStorage.CurrentSample.IsAssigned())
				{
					CurrentSample = TempStorage.CurrentSample.Get();
				}
				
			}
			{
				// Each dispatcher receives the live handle and the current combined delegate,
				// including any handlers added before the handle existed.
				var Value = m_VCL_OnProgress;
				Value.Dispatch.CheckReff(Handle, Value.Value);
			}
			{
				var Value = m_VCL_OnError;
				Value.Dispatch.CheckReff(Handle, Value.Value);
			}
		}

		base.VCL_PopulateFromStorage();
	}

		[System.ComponentModel.DescriptionAttribute( "Player progress notification event." )]
        public event Ixvotix.SignalLab.SignalProgressEvent Progress
        {
            add
            {
                // Taken by ref so the combined delegate is stored in the field rather than a
                // local; the whole combination then goes to AddReff.
                ref var Value = ref m_VCL_OnProgress;
                Value.Value = (Ixvotix.SignalLab.SignalProgressEvent)System.Delegate.Combine(Value.Value, value);

                Value.Dispatch.AddReff(Get_Own_Handle(), Value.Value);
            }

            remove 
            {
				ref var Value = ref m_VCL_OnProgress;
                // Removing the last handler leaves null, and that null is what RemoveReff is
                // given.
                Value.Value = (Ixvotix.SignalLab.SignalProgressEvent)System.Delegate.Remove(Value.Value, value);
                Value.Dispatch.RemoveReff(Get_Own_Handle(), Value.Value);
            }
        }
        
		[System.ComponentModel.DescriptionAttribute( "Occurs on file error." )]
        public event Ixvotix.SignalLab.ErrorEvent Error
        {
            add
            {
                // Same pattern as Progress, but for the Error dispatcher.
                ref var Value = ref m_VCL_OnError;
                Value.Value = (Ixvotix.SignalLab.ErrorEvent)System.Delegate.Combine(Value.Value, value);

                Value.Dispatch.AddReff(Get_Own_Handle(), Value.Value);
            }

            remove 
            {
				ref var Value = ref m_VCL_OnError;
                Value.Value = (Ixvotix.SignalLab.ErrorEvent)System.Delegate.Remove(Value.Value, value);
                Value.Dispatch.RemoveReff(Get_Own_Handle(), Value.Value);
            }
        }

		[System.ComponentModel.BrowsableAttribute( true )]
		[System.ComponentModel.DescriptionAttribute( "The output pin of the player." )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.CategoryAttribute("OpenWire")]
		public virtual OpenWire.Proxy.SourcePin OutputPin 
		{ 
			get
			{
				return m_VCL_OutputPin;
			}
			set
			{
				// The old pin is read first and disposed last, after the new pin built from value
				// has been registered.
				var OldValue = OutputPin;
				Vcl.VclProperty.DisposeElement( ref m_VCL_OutputPin );
				m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( m_VCL_OutputPin );
				OldValue.Dispose();
			}
		}
		
		[System.ComponentModel.DescriptionAttribute( "The Play Progress Pin of the player." )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.BrowsableAttribute( true )]
		[System.ComponentModel.CategoryAttribute("OpenWire")]
		public virtual OpenWire.Proxy.StatePin ProgressPin 
		{ 
			get
			{
				return m_VCL_ProgressPin;
			}
			set
			{
				// Same order as OutputPin, but with a StatePin.
				var OldValue = ProgressPin;
				Vcl.VclProperty.DisposeElement( ref m_VCL_ProgressPin );
				m_VCL_ProgressPin = new OpenWire.Proxy.StatePin( this, "ProgressPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( m_VCL_ProgressPin );
				OldValue.Dispose();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute( true )]
		[System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design",typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValueAttribute( "" )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DescriptionAttribute( "Name of the file to be Played." )]
		public virtual string FileName 
		{ 
			get
			{
				// The empty string is the fallback when there is neither storage nor a native
				// handle, which matches the DefaultValue attribute.
				return __VCL_Getter_FileName("");
			}
			set
			{
				// Without a handle, the first write creates storage. Once storage exists, every
				// write lands there and returns, even after a handle appears, until
				// VCL_PopulateFromStorage clears it. For example, a FileName set before the native
				// instance opens reaches SLPlayer_o_TSLPlayer_o_SetProperty_o_FileName only later.
				if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.FileName.Set(value);
					return;
				}
				
				Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_SetProperty_o_FileName( Get_Own_Handle(), value );
			}
		}
		
		/// <summary>
		/// Reads storage first, then the native instance, then falls back to _default_value_;
		/// VCL_GetStringFromInstance_Release turns the native pointer into a managed string.
		/// </summary>
		protected string __VCL_Getter_FileName( string _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.FileName.Get();
			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Vcl.Imports.VCL_GetStringFromInstance_Release( Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_GetProperty_o_FileName( Get_Own_Handle() ) );
			else
				return _default_value_ ;
		}
		
		[System.ComponentModel.DefaultValueAttribute( PlayerMode.Stop )]
		[System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design",typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DescriptionAttribute( "Specifies the player mode - pmStop, pmRepeat, pmZero." )]
		[System.ComponentModel.BrowsableAttribute( true )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual Ixvotix.SignalLab.PlayerMode Mode 
		{ 
			get
			{
				// PlayerMode.Stop is returned when there is neither storage nor a handle.
				return __VCL_Getter_Mode( PlayerMode.Stop );
			}
			set
			{
				// Follows the same storage rule as FileName.
				if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Mode.Set(value);
					return;
				}
				
				Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_SetProperty_o_Mode( Get_Own_Handle(), value );
			}
		}
		
		protected Ixvotix.SignalLab.PlayerMode __VCL_Getter_Mode( Ixvotix.SignalLab.PlayerMode _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.Mode.Get();
			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_GetProperty_o_Mode( Get_Own_Handle() );
			else
				return _default_value_ ;
		}
		
		[System.ComponentModel.DescriptionAttribute( "Returns the total number of data samples in the file." )]
		[System.ComponentModel.BrowsableAttribute( false )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual long SamplesCount 
		{ 
			get
			{
				// Has no storage or default fallback; this getter always calls the native getter
				// with the current handle.
				return Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_GetProperty_o_SamplesCount( Get_Own_Handle() );
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.DescriptionAttribute( "Current data sample being played." )]
		[System.ComponentModel.BrowsableAttribute( false )]
		public virtual long CurrentSample 
		{ 
			get
			{
				// Returns 0 when there is neither storage nor a handle.
				return __VCL_Getter_CurrentSample( 0 );
			}
			set
			{
				// Follows the same storage rule as FileName: the value stays in storage until
				// VCL_PopulateFromStorage applies it.
				if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.CurrentSample.Set(value);
					return;
				}
				
				Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_SetProperty_o_CurrentSample( Get_Own_Handle(), value );
			}
		}
		
		protected long __VCL_Getter_CurrentSample( long _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null ) return __VCL_TMP_Storage__.CurrentSample.Get();
			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.Player.SLPlayer_o_TSLPlayer_o_GetProperty_o_CurrentSample( Get_Own_Handle() );
			else
				return _default_value_ ;
		}
		
		[System.ComponentModel.BrowsableAttribute( false )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.DefaultValue(null)]
		override public Vcl.VclBinaryData InternalData
		{
			get
			{
				return base.InternalData;
			}
			set
			{
				__VCL_SetBinaryDataProperty( value );
			}
		}
		
		/// <summary>
		/// Puts Mode at index 0 and the base class's values after it. For example, if the base
		/// returns {2, 5} and Mode casts to 1, the result is {1, 2, 5}. With no base values, the
		/// method returns null when Mode casts to 0, and a one-element array otherwise.
		/// </summary>
		override public int[] GetEnumsData()
		{
			var Result = base.GetEnumsData();
			int NewCount = 1;
			if( Result != null )
				NewCount += Result.Length;
			
			var Enums = new int[ NewCount ];
			bool CanBeEmpty = true;
			Enums[ 0 ] = (int)Mode;
			if( (int)Mode != 0 ) CanBeEmpty = false;
			if( Result == null )
			{
				if( CanBeEmpty )
					return null;
			}
			else
			{
				for( int i = 0; i < Result.Length; ++i )
					Enums[ i + 1 ] = Result[i];
			}
			
			return Enums ;
		}
		
		/// <summary>
		/// Consumes one entry for Mode and hands the next index to the base, matching the layout
		/// from GetEnumsData. For {1, 2, 5} read from index 0, Mode becomes 1 and the base starts
		/// at index 1. If start_index is past the end of the array, nothing is read, including by
		/// the base.
		/// </summary>
		override public void SetEnumsData(int[] enums, int start_index)
		{
			if( start_index >= enums.Length )
				return ;
			Mode = (Ixvotix.SignalLab.PlayerMode)enums[ start_index ];
			base.SetEnumsData( enums, start_index + 1 );
		}
		
	/// <summary>
	/// Registers OutputPin and then ProgressPin before the base; _VCL_UnRegisterPins deletes them
	/// in the same order.
	/// </summary>
	override public void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( m_VCL_OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( m_VCL_ProgressPin );

		base._VCL_RegisterPins();
	}
	
	override public void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( m_VCL_OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( m_VCL_ProgressPin );

		base._VCL_UnRegisterPins();
	}
	
	public override void VCL_DestroyIntStorge()
	{
		// Dropping storage discards any values that VCL_PopulateFromStorage has not yet applied.
		__VCL_TMP_Storage__ = null;
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Returns early while a constructor holds m_InUpdate raised, because that constructor is
		// already running _VCL_InitializeDefaults.
		if( m_InUpdate != 0 )
			return;

		_VCL_InitializeDefaults( false, false );
		
		// When the call does not come from AddRange, any FileName, Mode or CurrentSample values
		// still held in storage are dropped right after the native instance is made.
		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Passes true as from_default to the base, then initialises with FormInitSection false and
	/// m_InUpdate untouched.
	/// </summary>
	public Player() : base( null, null, true ) 
	{ 
		_VCL_InitializeDefaults( false, false ); 
	}
	
	public Player( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		// Raising m_InUpdate makes MakeVCLInstance return early during this call and reduces the
		// OpenVcl flag to m_FromDesignMode.
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false ); 
		--m_InUpdate;
	}

	public Player( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false ); 
		--m_InUpdate;
	}
	
	public Player( bool FormInitSection) : base( null, null, false ) 
	{ 
		_VCL_InitializeDefaults( FormInitSection, false ); 
	}
	
	public Player( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		// Raises m_InLayerUpdate rather than m_InUpdate, so the OpenVcl flag is true unless
		// m_InUpdate was already non-zero.
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false ); 
		--m_InLayerUpdate;
	}

	/// <summary>
	/// Builds nothing in this class: no native instance is opened, and no pins or dispatchers are
	/// created.
	/// </summary>
	protected Player( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
	{
	}
	
	static private nint _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}
	
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The returned package handle is ignored; only the call itself is needed before OpenVcl.
		_LoadVCLLibrary_();

		if( !Opened ) 
			OpenVcl( "TSLPlayer", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ),false );
		
		// Passes Opened = true because the open step has just run.
		base._VCL_InitializeDefaults( FormInitSection, true );

		m_VCL_OnProgress.Dispatch = new Ixvotix.SignalLab.LocalImports.Player.__t_VCL_OnProgress( this );
		m_VCL_OnError.Dispatch = new Ixvotix.SignalLab.LocalImports.Player.__t_VCL_OnError( this );
		// Pins from an earlier call are disposed before new ones are built, because
		// MakeVCLInstance can run this method again on a live object.
		Vcl.VclProperty.DisposeElement( ref m_VCL_OutputPin );
		m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this ,"OutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( m_VCL_OutputPin );
		Vcl.VclProperty.DisposeElement( ref m_VCL_ProgressPin );
		m_VCL_ProgressPin = new OpenWire.Proxy.StatePin( this ,"ProgressPin" );
		OpenWire.Proxy.Pin.OWPinRegister( m_VCL_ProgressPin );

	}

    ~Player()
    {
        // Do not re-create Dispose clean-up code here
        Dispose( false );
    }
    
    /// <summary>
    /// When disposing, both dispatchers clear their native registration for the handle, are
    /// disposed and are set to null. From the finalizer, Dispose(false) skips that step and only
    /// the pins are deleted and released.
    /// </summary>
    override protected void __INT_Disposed( bool disposing )
    {
        if( disposing )
        {
			nint Handle = Get_Own_Handle();
			{
				ref var tempVar = ref m_VCL_OnProgress;
				tempVar.Dispatch.ClearReff( Handle );
				tempVar.Dispatch.Dispose();
				tempVar.Dispatch = null;
			}
			{
				ref var tempVar2 = ref m_VCL_OnError;
				tempVar2.Dispatch.ClearReff( Handle );
				tempVar2.Dispatch.Dispose();
				tempVar2.Dispatch = null;
			}
		}
        // Each pin is deleted from OpenWire before it is disposed.
        OpenWire.Proxy.Pin.OWPinDeleted( m_VCL_OutputPin );
        m_VCL_OutputPin.Dispose();
        OpenWire.Proxy.Pin.OWPinDeleted( m_VCL_ProgressPin );
        m_VCL_ProgressPin.Dispose();
        Vcl.VclProperty.DisposeElement( ref m_VCL_OutputPin );
        Vcl.VclProperty.DisposeElement( ref m_VCL_ProgressPin );
        base.__INT_Disposed( disposing );
    }
}
}
