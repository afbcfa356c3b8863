/*
 * Wraps the native TSLPatternDetector as a .NET component built on CommonRealFilter, adding a
 * Patterns collection, a RejectedOutputPin source pin and a PatternDetected event. Every public
 * constructor runs _VCL_InitializeDefaults, which opens the native instance, lets the base
 * initialise, and then builds the event dispatcher, the pin and the collection. Event handlers are
 * collected on the managed side and passed to the dispatcher with the native handle on each
 * change, and again when stored state is applied. __INT_Disposed tears down the dispatcher, the
 * pin and the collection before the base.
 */
namespace Ixvotix.SignalLab
{
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
[System.Drawing.ToolboxBitmapAttribute( typeof( LPResFinder ), "Ixvotix.SignalLab.PatternDetector.bmp" )]
[System.ComponentModel.DesignerAttribute("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
[System.ComponentModel.DescriptionAttribute( "Detects patterns in the buffers." )]
public class PatternDetector : Ixvotix.SignalLab.CommonRealFilter
{
	private OpenWire.Proxy.SourcePin m_VCL_RejectedOutputPin;
	/// <summary>
	/// Value holds the combined managed handlers and Dispatch the native bridge object; a disposing
	/// __INT_Disposed sets Dispatch to null.
	/// </summary>
	private Vcl.VclEventStorage<Ixvotix.SignalLab.PatternDetectedEvent, Ixvotix.SignalLab.LocalImports.PatternDetector.__t_VCL_OnPatternDetected> m_VCL_OnPatternDetected;
	private Ixvotix.SignalLab.Patterns m_VCL_Patterns;

	static PatternDetector()
	{
		// Maps the native class name to this wrapper type; it runs once, the first time the type
		// is touched.
		Vcl.TGlobalMap. RegisterVclName("TSLPatternDetector", "Ixvotix.SignalLab.PatternDetector" );
	}
	
	/// <summary>
	/// Has no body: calling it makes the runtime run the static constructor and so register the
	/// name. new hides a base static of the same name.
	/// </summary>
	new public static void ____ForceInit____()
	{
	}
	
	public override void VCL_PopulateFromStorage()
	{
		// The dispatcher is given the handle and the current handler list only when a live native
		// handle exists; the base then applies its own stored state.
		nint Handle = Get_Own_Handle();
		if( Handle != System.IntPtr.Zero )
		{
			{
				var Value = m_VCL_OnPatternDetected;
				Value.Dispatch.CheckReff(Handle, Value.Value);
			}
		}
		base.VCL_PopulateFromStorage();
	}

		[System.ComponentModel.DescriptionAttribute("Occurs on pattern detected." )]
        public event Ixvotix.SignalLab.PatternDetectedEvent PatternDetected
        {
            add
            {
                // Taking the field by ref makes the assignment below write to the field itself and
                // not to a local.
                ref var Value = ref m_VCL_OnPatternDetected;
                Value.Value = (Ixvotix.SignalLab.PatternDetectedEvent)System.Delegate.Combine(Value.Value, value);

                // Passes the whole combined delegate together with the current native handle, not
                // only the handler just added.
                Value.Dispatch.AddReff(Get_Own_Handle(), Value.Value);
            }

            remove 
            {
				ref var Value = ref m_VCL_OnPatternDetected;
                // Delegate.Remove returns null once the last handler is gone, so RemoveReff then
                // receives null.
                Value.Value = (Ixvotix.SignalLab.PatternDetectedEvent)System.Delegate.Remove(Value.Value, value);
                Value.Dispatch.RemoveReff(Get_Own_Handle(), Value.Value);
            }
        }
        
		[System.ComponentModel.DescriptionAttribute( "Collection of patterns." )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.BrowsableAttribute( true )]
		public virtual Ixvotix.SignalLab.Patterns Patterns 
		{ 
			get
			{
				return m_VCL_Patterns;
			}
			set
			{
				// The old collection is kept so it can be disposed only after its child entry is
				// removed and the new collection, built around value, is in place.
				System.IDisposable OldValue = m_VCL_Patterns;
				this.Remove_VCL_Child( m_VCL_Patterns );
				m_VCL_Patterns = new Ixvotix.SignalLab.Patterns( this ,"Patterns", value );
				Vcl.VclProperty.DisposeElement( ref OldValue );
			}
		}
		
		[System.ComponentModel.DescriptionAttribute( "The rejected data output pin of the filter." )]
		[System.ComponentModel.BrowsableAttribute( true )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.CategoryAttribute("OpenWire")]
		public virtual OpenWire.Proxy.SourcePin RejectedOutputPin 
		{ 
			get
			{
				return m_VCL_RejectedOutputPin;
			}
			set
			{
				// The old pin is read before the field is replaced, so it can be disposed after
				// the new pin, built from value, is registered with OpenWire.
				var OldValue = RejectedOutputPin;
				Vcl.VclProperty.DisposeElement( ref m_VCL_RejectedOutputPin );
				m_VCL_RejectedOutputPin = new OpenWire.Proxy.SourcePin( this, "RejectedOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( m_VCL_RejectedOutputPin );
				OldValue.Dispose();
			}
		}
				
		/// <summary>
		/// Registers this class's pin before the base registers its own; _VCL_UnRegisterPins
		/// deletes it in the same order.
		/// </summary>
		override public void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( m_VCL_RejectedOutputPin );

			base._VCL_RegisterPins();
		}
		
		override public void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( m_VCL_RejectedOutputPin );

			base._VCL_UnRegisterPins();
		}
		
		public override void VCL_DestroyIntStorge()
		{
			// Lets the Patterns collection drop its own stored state before the base does.
			m_VCL_Patterns.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Skipped while a constructor holds m_InUpdate raised, because that constructor is
			// already running _VCL_InitializeDefaults.
			if( m_InUpdate != 0 )
				return;

			_VCL_InitializeDefaults( false, false );
			
			// When the call does not come from AddRange, stored state is destroyed right after the
			// native instance is made.
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	
		public PatternDetector() : base( null, null, true ) 
		{ 
			_VCL_InitializeDefaults( false, false ); 
		}
		
		public PatternDetector( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			// Raising m_InUpdate makes MakeVCLInstance return early and turns the OpenVcl flag,
			// m_FromDesignMode || (m_InUpdate == 0), into just m_FromDesignMode during this call.
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false ); 
			--m_InUpdate;
		}

		public PatternDetector( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false ); 
			--m_InUpdate;
		}
		
		public PatternDetector( bool FormInitSection) : base( null, null, false ) 
		{ 
			_VCL_InitializeDefaults( FormInitSection, false ); 
		}
		
		public PatternDetector( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			++m_InLayerUpdate;
			_VCL_InitializeDefaults( root != null, false ); 
			--m_InLayerUpdate;
		}

		/// <summary>
		/// Builds nothing in this class: no native instance is opened, and no dispatcher, pin or
		/// collection is created.
		/// </summary>
		protected PatternDetector( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		
		static private nint _LoadVCLLibrary_()
		{
			// _VCL_InitializeDefaults ignores the returned handle and makes this call only so that
			// Package.Get_Package runs before OpenVcl.
			return Package.Get_Package();
		}
		
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();

			// With Opened false the native TSLPatternDetector is opened here; the base is then
			// called with true, because the open step has already run.
			if( !Opened ) 
				OpenVcl( "TSLPatternDetector", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ),false );
			
			base._VCL_InitializeDefaults( FormInitSection, true );

			m_VCL_OnPatternDetected.Dispatch = new Ixvotix.SignalLab.LocalImports.PatternDetector.__t_VCL_OnPatternDetected( this );
			// Any pin from an earlier call is disposed first, because MakeVCLInstance can run this
			// method again on a live object.
			Vcl.VclProperty.DisposeElement( ref m_VCL_RejectedOutputPin );
			m_VCL_RejectedOutputPin = new OpenWire.Proxy.SourcePin( this ,"RejectedOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( m_VCL_RejectedOutputPin );
			// Same swap as in the Patterns setter, but the new collection is built empty.
			System.IDisposable OldValue = m_VCL_Patterns;
			this.Remove_VCL_Child( m_VCL_Patterns );
			m_VCL_Patterns = new Ixvotix.SignalLab.Patterns( this ,"Patterns" );
			Vcl.VclProperty.DisposeElement( ref OldValue );

		}

        ~PatternDetector()
        {
            // Do not re-create Dispose clean-up code here
            Dispose( false );
        }
        
        /// <summary>
        /// Event dispatch is torn down only when disposing. Dispose(false) from the finalizer skips
        /// the first block and releases only the pin and the collection.
        /// </summary>
        override protected void __INT_Disposed( bool disposing )
        {
            if( disposing )
            {
				nint Handle = Get_Own_Handle();
				{
					ref var tempVar = ref m_VCL_OnPatternDetected;
					// The native registration for this handle is cleared before the dispatcher is
					// disposed and dropped.
					tempVar.Dispatch.ClearReff( Handle );
					tempVar.Dispatch.Dispose();
					tempVar.Dispatch = null;
				}
			}
            OpenWire.Proxy.Pin.OWPinDeleted( m_VCL_RejectedOutputPin );
            m_VCL_RejectedOutputPin.Dispose();
            Vcl.VclProperty.DisposeElement( ref m_VCL_RejectedOutputPin );
            Vcl.VclProperty.DisposeElement( ref m_VCL_Patterns );
            base.__INT_Disposed( disposing );
        }
}
}
