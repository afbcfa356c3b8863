/*
 * Exposes a native object created under the class name TSLLogger as a designer-visible component
 * with an input pin, a progress pin, three events and the FileName, Enabled and Ceiling settings.
 * While no native handle exists, the setters keep values in a private storage object and the
 * getters read them back from it. VCL_PopulateFromStorage later moves the assigned values into the
 * native object and hands the event handlers to it. Each public constructor runs
 * _VCL_InitializeDefaults, which opens the native object, creates the event dispatchers, and
 * builds and registers both pins. Disposal detaches native event callbacks, then unregisters and
 * disposes the pins.
 */
#pragma warning disable 0108

namespace Ixvotix.SignalLab
{
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("Records the signal to file.")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.Logger.bmp")]
	public class Logger : Vcl.VclComponent
	{
		/// <summary>
		/// The pins are rebuilt by _VCL_InitializeDefaults and by the pin property setters, and
		/// each new pin is registered right after it is constructed.
		/// </summary>
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		private OpenWire.Proxy.SourcePin __m_VCL_ProgressPin;
		/// <summary>
		/// Each event storage pairs the managed delegate chain (Value) with a Dispatch object that
		/// passes that chain on to the native side. Dispatch is unset until _VCL_InitializeDefaults
		/// runs and is nulled again in __INT_Disposed.
		/// </summary>
		private Vcl.VclEventStorage<SignalProgressEvent, LocalImports.Logger.__t_VCL_OnProgress> __m_VCL_OnProgress;
		private Vcl.VclEventStorage<System.EventHandler, LocalImports.Logger.__t_VCL_OnFileClose> __m_VCL_OnFileClose;
		private Vcl.VclEventStorage<ErrorEvent, LocalImports.Logger.__t_VCL_OnError> __m_VCL_OnError;
		/// <summary>
		/// Non-null while settings are held locally instead of in the native object.
		/// Get_Has_Storage reports this state, and every setting getter reads from here before
		/// trying the native object.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		/// <summary>
		/// Runs once per application domain, before the type is first used, and records the mapping
		/// from the native class name to this managed type name.
		/// </summary>
		static Logger()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLLogger", "Ixvotix.SignalLab.Logger");
		}

		/// <summary>
		/// Has no body, but calling any static member first runs the static constructor, so a call
		/// here forces the name registration.
		/// </summary>
		public static void ____ForceInit____()
		{
		}


		/// <summary>
		/// Holds pending setting values. A field counts only after Set has been called on it, which
		/// VCL_PopulateFromStorage checks with IsAssigned before replaying it.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<string> FileName;
			public Vcl.VclTmpStorage<bool> Enabled;
			public Vcl.VclTmpStorage<long> Ceiling;
		}

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Snapshots the three settings into new storage so they survive while the native object is
		/// replaced. Storage that already exists is kept unchanged. With no handle, the new storage
		/// starts with nothing assigned.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ temp = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != System.IntPtr.Zero )
				{
					temp.FileName.Set( this.FileName );
					temp.Enabled.Set( this.Enabled );
					temp.Ceiling.Set( this.Ceiling );
				}
				__VCL_TMP_Storage__ = temp;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Runs only once a handle exists: it replays stored settings into the native object and
		/// then passes each event's current chain to its dispatcher together with that handle. With
		/// no handle, storage and handlers are left as they are and only the base runs.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			System.IntPtr check_handle = Get_Own_Handle();
			if( check_handle != System.IntPtr.Zero )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ temp = __VCL_TMP_Storage__;
					// Storage has to be cleared before the assignments below. Each setter writes
					// into storage while storage is non-null, so without this step the values
					// would go back into storage instead of reaching the native object.
					__VCL_TMP_Storage__ = null;
					if( temp.FileName.IsAssigned() ) this.FileName = temp.FileName.Get();
					if( temp.Enabled.IsAssigned() ) this.Enabled = temp.Enabled.Get();
					if( temp.Ceiling.IsAssigned() ) this.Ceiling = temp.Ceiling.Get();
				}
				__m_VCL_OnProgress.Dispatch.CheckReff( check_handle, __m_VCL_OnProgress.Value );
				__m_VCL_OnFileClose.Dispatch.CheckReff( check_handle, __m_VCL_OnFileClose.Value );
				__m_VCL_OnError.Dispatch.CheckReff( check_handle, __m_VCL_OnError.Value );
			}
			base.VCL_PopulateFromStorage();
		}

		#pragma warning disable 67

		[System.ComponentModel.Description("Logging progress notification event.")]
		public event SignalProgressEvent Progress
		{
			// Passes the whole combined chain, not just the new handler, to AddReff along with the
			// current handle. This relies on Dispatch having been created in
			// _VCL_InitializeDefaults.
			add
			{
				__m_VCL_OnProgress.Value += value;
				__m_VCL_OnProgress.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnProgress.Value );
			}
			// Delegate subtraction leaves the chain unchanged if the handler was never added, and
			// yields null when the last handler is removed. That remaining chain, possibly null,
			// is what RemoveReff receives.
			remove
			{
				__m_VCL_OnProgress.Value -= value;
				__m_VCL_OnProgress.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnProgress.Value );
			}
		}

		[System.ComponentModel.Description("Occurs when the file is closed.")]
		public event System.EventHandler FileClose
		{
			// Follows the same add/remove pattern as Progress, using the FileClose dispatcher.
			add
			{
				__m_VCL_OnFileClose.Value += value;
				__m_VCL_OnFileClose.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnFileClose.Value );
			}
			remove
			{
				__m_VCL_OnFileClose.Value -= value;
				__m_VCL_OnFileClose.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnFileClose.Value );
			}
		}

		[System.ComponentModel.Description("Occurs on file error.")]
		public event ErrorEvent Error
		{
			add
			{
				__m_VCL_OnError.Value += value;
				__m_VCL_OnError.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnError.Value );
			}
			remove
			{
				__m_VCL_OnError.Value -= value;
				__m_VCL_OnError.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnError.Value );
			}
		}

		#pragma warning restore 67

		///<summary>The Input Pin of the Logger.</summary>
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("The Input Pin of the Logger.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			// old_value is captured before the field is released, and it is disposed only after
			// the replacement pin, built around value, has been registered.
			set 
			{ 
				OpenWire.Proxy.SinkPin old_value = this.InputPin;
				Vcl.VclProperty.DisposeElement( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
				old_value.Dispose();
			}
		}

		///<summary>The logging Progress Pin of the logger.</summary>
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("The logging Progress Pin of the logger.")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public virtual OpenWire.Proxy.SourcePin ProgressPin
		{
			get { return __m_VCL_ProgressPin; }
			set 
			{ 
				OpenWire.Proxy.SourcePin old_value = this.ProgressPin;
				Vcl.VclProperty.DisposeElement( ref __m_VCL_ProgressPin );
				__m_VCL_ProgressPin = new OpenWire.Proxy.SourcePin( this, "ProgressPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ProgressPin );
				old_value.Dispose();
			}
		}

		///<summary>Name of the file to be Recorded.</summary>
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Description("Name of the file to be Recorded.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public virtual string FileName
		{
			get { return __VCL_Getter_FileName( "" ); }
			// With no handle, storage is created on demand so the value is kept. Once storage
			// exists, writes go into it even if a handle is present, until VCL_PopulateFromStorage
			// clears it. Without storage, the value goes straight to the native object.
			set
			{
				if( Get_Own_Handle() == System.IntPtr.Zero )
				{
					if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__  = new __T_VCL_TMP_STORAGE__();
				}

				if( __VCL_TMP_Storage__ != null ) 
					__VCL_TMP_Storage__.FileName.Set( value );
				else
					LocalImports.Logger.SLLogger_o_TSLLogger_o_SetProperty_o_FileName(Get_Own_Handle(), value);
			}
		}
		/// <summary>
		/// Looks in local storage first, then the native object, then the caller's default. The
		/// native call returns a string pointer that VCL_GetStringFromInstance_Release converts to
		/// the managed string. The default "" is used only when neither storage nor a handle
		/// exists.
		/// </summary>
		protected string __VCL_Getter_FileName( string _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FileName.Get();

			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Vcl.Imports.VCL_GetStringFromInstance_Release( LocalImports.Logger.SLLogger_o_TSLLogger_o_GetProperty_o_FileName(Get_Own_Handle()) );

			return _default_value_;
		}

		///<summary>Enables or disables the Logger.</summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Enables or disables the Logger.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		public virtual bool Enabled
		{
			// Falls back to true, matching the DefaultValue attribute, only when neither storage
			// nor a native object is present.
			get { return __VCL_Getter_Enabled( true ); }
			set
			{
				if( Get_Own_Handle() == System.IntPtr.Zero )
				{
					if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__  = new __T_VCL_TMP_STORAGE__();
				}

				if( __VCL_TMP_Storage__ != null ) 
					__VCL_TMP_Storage__.Enabled.Set( value );
				else
					LocalImports.Logger.SLLogger_o_TSLLogger_o_SetProperty_o_Enabled(Get_Own_Handle(), value);
			}
		}
		protected bool __VCL_Getter_Enabled( bool _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();

			if( Get_Own_Handle() != System.IntPtr.Zero )
				return LocalImports.Logger.SLLogger_o_TSLLogger_o_GetProperty_o_Enabled(Get_Own_Handle());

			return _default_value_;
		}

		///<summary>The maximum number of samples to be recorded.</summary>
		[System.ComponentModel.Description("The maximum number of samples to be recorded.")]
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public virtual long Ceiling
		{
			// Example: setting Ceiling to 1000 with no handle puts 1000 into storage, and this
			// getter returns it. If neither storage nor a handle exists, the result is 0.
			get { return __VCL_Getter_Ceiling( 0L ); }
			set
			{
				if( Get_Own_Handle() == System.IntPtr.Zero )
				{
					if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__  = new __T_VCL_TMP_STORAGE__();
				}

				if( __VCL_TMP_Storage__ != null ) 
					__VCL_TMP_Storage__.Ceiling.Set( value );
				else
					LocalImports.Logger.SLLogger_o_TSLLogger_o_SetProperty_o_Ceiling(Get_Own_Handle(), value);
			}
		}
		protected long __VCL_Getter_Ceiling( long _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Ceiling.Get();

			if( Get_Own_Handle() != System.IntPtr.Zero )
				return LocalImports.Logger.SLLogger_o_TSLLogger_o_GetProperty_o_Ceiling(Get_Own_Handle());

			return _default_value_;
		}

		///<summary>Count of logged samples.</summary>
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Description("Count of logged samples.")]
		[System.ComponentModel.Browsable(false)]
		public virtual long Logged
		{
			// Read only from the native object. Unlike the settings, it has no storage or default
			// fallback. It is hidden from the designer and is not serialized.
			get { return LocalImports.Logger.SLLogger_o_TSLLogger_o_GetProperty_o_Logged(Get_Own_Handle()); }
		}

		/// <summary>
		/// Registers both of this component's pins before the base registers its own.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ProgressPin );

			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ProgressPin );

			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// Drops any pending local settings without replaying them, then lets the base clear its
		/// own storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Does nothing while m_InUpdate is nonzero. Otherwise it reopens the native object with
		/// default setup and, unless called from a range add, discards pending local settings.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

        #pragma warning restore 0108


		/// <summary>
		/// Passes from_default as true and initializes at once. Unlike the root and container
		/// constructors, it leaves m_InUpdate as it is.
		/// </summary>
		public Logger()
			: base( null, null, true )
		{
			_VCL_InitializeDefaults(false, false);
		}

		/// <summary>
		/// Raises m_InUpdate by one around initialization, which changes the m_InUpdate == 0 test
		/// that is passed to OpenVcl. FormInitSection is true whenever a root is given.
		/// </summary>
		public Logger( System.ComponentModel.IComponent root )
			: base( null, root, false )
		{
			this.m_InUpdate += 1;
			_VCL_InitializeDefaults( root != null, false);
			this.m_InUpdate -= 1;
		}

		public Logger( System.ComponentModel.IContainer container )
			: base( container, null, false )
		{
			this.m_InUpdate += 1;
			_VCL_InitializeDefaults( container != null, false);
			this.m_InUpdate -= 1;
		}

		public Logger( bool FormInitSection )
			: base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false);
		}

		/// <summary>
		/// Raises m_InLayerUpdate instead of m_InUpdate during initialization.
		/// </summary>
		public Logger( System.ComponentModel.IComponent root, bool FormInitSection )
			: base( null, root, false )
		{
			this.m_InLayerUpdate += 1;
			_VCL_InitializeDefaults( root != null, false);
			this.m_InLayerUpdate -= 1;
		}

		/// <summary>
		/// Runs no initialization, so the native object, dispatchers and pins stay unset until
		/// _VCL_InitializeDefaults is called.
		/// </summary>
		protected Logger( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default )
			: base( container, root, from_default )
		{
		}

		/// <summary>
		/// The returned package handle is discarded by _VCL_InitializeDefaults.
		/// </summary>
		private static System.IntPtr _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}

		/// <summary>
		/// Opens the native object unless Opened is set, then passes Opened = true to the base, the
		/// same flag this method uses to skip OpenVcl. Dispatchers are created before any event can
		/// use them. Each pin is released before a new one is built and registered, which matters
		/// when MakeVCLInstance calls this method again.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();

			if( !Opened )
				OpenVcl( "TSLLogger", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			base._VCL_InitializeDefaults( FormInitSection, true);

			__m_VCL_OnProgress.Dispatch = new LocalImports.Logger.__t_VCL_OnProgress( this );
			__m_VCL_OnFileClose.Dispatch = new LocalImports.Logger.__t_VCL_OnFileClose( this );
			__m_VCL_OnError.Dispatch = new LocalImports.Logger.__t_VCL_OnError( this );

			Vcl.VclProperty.DisposeElement( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );

			Vcl.VclProperty.DisposeElement( ref __m_VCL_ProgressPin );
			__m_VCL_ProgressPin = new OpenWire.Proxy.SourcePin( this, "ProgressPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ProgressPin );
		}

		/// <summary>
		/// Calls Dispose with false, so __INT_Disposed is expected to skip the managed dispatcher
		/// cleanup.
		/// </summary>
		~Logger()
		{
			this.Dispose( false );
		}

		/// <summary>
		/// The native event callbacks are cleared from the handle, and the dispatchers disposed and
		/// nulled, only when disposing is true. Pin unregistration and disposal run in both cases.
		/// </summary>
		protected override void __INT_Disposed( bool disposing )
		{
			if( disposing )
			{
				System.IntPtr vcl_handle = Get_Own_Handle();
				__m_VCL_OnProgress.Dispatch.ClearReff( vcl_handle );
				__m_VCL_OnProgress.Dispatch.Dispose();
				__m_VCL_OnProgress.Dispatch = null;
				__m_VCL_OnFileClose.Dispatch.ClearReff( vcl_handle );
				__m_VCL_OnFileClose.Dispatch.Dispose();
				__m_VCL_OnFileClose.Dispatch = null;
				__m_VCL_OnError.Dispatch.ClearReff( vcl_handle );
				__m_VCL_OnError.Dispatch.Dispose();
				__m_VCL_OnError.Dispatch = null;
			}
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			__m_VCL_InputPin.Dispose();

			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ProgressPin );
			__m_VCL_ProgressPin.Dispose();

			Vcl.VclProperty.DisposeElement( ref __m_VCL_InputPin );
			Vcl.VclProperty.DisposeElement( ref __m_VCL_ProgressPin );

			base.__INT_Disposed(disposing);
		}
	}
}
