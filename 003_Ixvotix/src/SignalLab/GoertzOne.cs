/*
 * Wraps a native Goertzel DFT component from a loaded package so it can be used as a .NET designer
 * component with one input pin and two output pins. It also exposes a Frequency setting and a
 * Calculate event. The P/Invoke entry points in LocalImports read and write values on the native
 * object through its handle. While no handle exists, Frequency is kept in a managed storage object
 * and moved into the native object by VCL_PopulateFromStorage. Initialization runs in a fixed
 * order: load the package, open the native object, run the base setup, then rebuild the event
 * dispatcher and the pins.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Vcl;
using OpenWire;
using OpenWire.Proxy;

namespace Ixvotix.SignalLab
{
namespace LocalImports
{
/// <summary>
/// Native entry points for this component; each one takes the native instance handle as its first
/// argument.
/// </summary>
internal class GoertzOne
{
  /// <summary>
  /// The input-pin accessors marshal the pin as a raw IntPtr, while the output-pin accessors
  /// marshal it as a SourcePin proxy.
  /// </summary>
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_InputPin", SetLastError=true)]
  public extern static IntPtr SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_InputPin(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_InputPin", SetLastError=true)]
  public extern static void SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_InputPin(IntPtr _Instance,IntPtr _Value );
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_OutputPin", SetLastError=true)]
  public extern static OpenWire.Proxy.SourcePin SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_OutputPin(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_OutputPin", SetLastError=true)]
  public extern static void SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_OutputPin(IntPtr _Instance,OpenWire.Proxy.SourcePin _Value );
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_SpectrumOutputPin", SetLastError=true)]
  public extern static OpenWire.Proxy.SourcePin SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_SpectrumOutputPin(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_SpectrumOutputPin", SetLastError=true)]
  public extern static void SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_SpectrumOutputPin(IntPtr _Instance,OpenWire.Proxy.SourcePin _Value );
  
  /// <summary>
  /// Frequency crosses the boundary as a plain double with no conversion.
  /// </summary>
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_Frequency", SetLastError=true)]
  public extern static double SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_Frequency(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_Frequency", SetLastError=true)]
  public extern static void SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_Frequency(IntPtr _Instance,double _Value );
  
    
    
  /// <summary>
  /// Links the managed Calculate event to the native OnCalculate property by supplying the native
  /// calls for binding and clearing a callback.
  /// </summary>
  internal class __t_VCL_OnCalculate : _TSLComplexNotifyEvent_EventHandler_
  {
    [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_OnCalculate", SetLastError=true)]
	private extern static IntPtr SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_OnCalculate( IntPtr _Instance, CallbackDelegateType CallbackFunc, IntPtr CallbackInstance );
	    
    [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGoertzOne_o_TSLGoertzOne_o_ClearProperty_o_OnCalculate", SetLastError=true)]
    private extern static void SLGoertzOne_o_TSLGoertzOne_o_ClearProperty_o_OnCalculate(IntPtr _Instance );
    public __t_VCL_OnCalculate( object aOwner ) : base( aOwner ) {}

    protected override void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance  ) 
    { 
        // The IntPtr returned by the native setter is discarded.
        SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_OnCalculate( aVCLHandle, aDelegate, aInstance  ); 
    }

    protected override void ClearDelegate( IntPtr aVCLHandle ) 
    { 
        SLGoertzOne_o_TSLGoertzOne_o_ClearProperty_o_OnCalculate( aVCLHandle ); 
    }
    
  }

}
}

    [ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.GoertzOne.bmp")]
    [ToolboxItem( true )]
    [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    [global::System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[Description("Computes the Discrete Fourier Transform ( Goertzel DFT ) for a given frequency.")]
    public class GoertzOne : BasicThreadedEnableFilter
    {
        /// <summary>
        /// Holds a pending Frequency value while the component has no native handle, or while its
        /// state is being carried across a handle change.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<double> Frequency;
            
        }



		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Creates the storage only if there is none yet, so existing pending values are not
		/// overwritten.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
            if ( __VCL_TMP_Storage__ == null )
            {
                var tmp = new __T_VCL_TMP_STORAGE__();
                if ( Get_Own_Handle() != IntPtr.Zero )
                    tmp.Frequency.Set( Frequency );
                
                
                // Assigned only after the copy, so the getter above does not read from the empty
                // storage.
                __VCL_TMP_Storage__ = tmp;
            }

			base.VCL_PopulateStorage( InvalidateHandle );			
		}

		/// <summary>
		/// Pushes pending values into the native object, but only once a handle exists; without
		/// one, the storage is left untouched.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			IntPtr aHandle = Get_Own_Handle();
			if( aHandle != IntPtr.Zero )
			{
                if ( __VCL_TMP_Storage__ != null )
                {
                    var aStorage = __VCL_TMP_Storage__;
                    // Cleared before the assignment below; otherwise the Frequency setter would
                    // write the value back into storage instead of calling the native setter.
                    __VCL_TMP_Storage__ = null;
                    
                    	
                    // Only values that were actually set are pushed, so an unset Frequency keeps
                    // whatever value the native object has.
                    if ( aStorage.Frequency.IsAssigned() )
                        Frequency = aStorage.Frequency.Get();
     
                    
                }

                    

				// Rebinds the current managed handler list to the handle, which may be new.
				__m_VCL_OnCalculate.Dispatch.CheckReff( aHandle, __m_VCL_OnCalculate.Value );


            }
            
			base.VCL_PopulateFromStorage();
		}


					
		
    	#region Event Handlers



		/// <summary>
		/// Pairs the managed multicast delegate (Value) with the dispatcher that mirrors it to the
		/// native side.
		/// </summary>
		private Vcl.VclEventStorage<ComplexNotifyEvent, LocalImports.GoertzOne.__t_VCL_OnCalculate> __m_VCL_OnCalculate;
        [Description("Occurs when a new set of values has been calculated.")]
        public event ComplexNotifyEvent Calculate
        {
            add
            {
                // The handler is combined first, and then the whole combined delegate is passed
                // on, so the dispatcher always sees the full current list.
                __m_VCL_OnCalculate.Value += value;
				__m_VCL_OnCalculate.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnCalculate.Value );
            }

            remove
            {
                __m_VCL_OnCalculate.Value -= value;
				// After the last handler is removed, Value is null and null is passed to
				// RemoveReff.
				__m_VCL_OnCalculate.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnCalculate.Value );
            }
        }


    	#endregion    
    	
    	#region Constructor


		static GoertzOne()
		{
			// Maps the native class name to this managed type so the global map can associate the
			// two.
			Vcl.TGlobalMap.RegisterVclName("TSLGoertzOne", "Ixvotix.SignalLab.GoertzOne");
		}

		/// <summary>
		/// Empty on purpose; calling it makes the runtime run the static constructor above.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

        private OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
        private OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;
        private OpenWire.Proxy.SourcePin __m_VCL_SpectrumOutputPin = null;

        /// <summary>
        /// Registers the three pins before the base class registers its own pins.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
        	Pin.OWPinRegister( __m_VCL_InputPin );
        	Pin.OWPinRegister( __m_VCL_OutputPin );
        	Pin.OWPinRegister( __m_VCL_SpectrumOutputPin );
            base._VCL_RegisterPins();
        }
        
        public override void _VCL_UnRegisterPins()
        {
        	Pin.OWPinDeleted( __m_VCL_InputPin );
        	Pin.OWPinDeleted( __m_VCL_OutputPin );
        	Pin.OWPinDeleted( __m_VCL_SpectrumOutputPin );
            base._VCL_UnRegisterPins();
        }

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		public override void VCL_DestroyIntStorge()
		{
		    __VCL_TMP_Storage__ = null;
			
		    base.VCL_DestroyIntStorge();
		}


        /// <summary>
        /// Does nothing while m_InUpdate is nonzero. Otherwise it reopens the native object and,
        /// unless the call comes from a range add, drops the pending storage.
        /// </summary>
        public override void MakeVCLInstance( bool FromAddRange )
        {
            if( m_InUpdate == 0 )
            {
    		    _VCL_InitializeDefaults( false, false );
                if( !FromAddRange )
                {
					VCL_DestroyIntStorge();
                }
            }
    
        }        

		/// <summary>
		/// The parameterless constructor is the only public one that passes true as the base's last
		/// argument.
		/// </summary>
		public GoertzOne() : base( null, null, true ) 
		{
			_VCL_InitializeDefaults( false, false );		
		}

		public GoertzOne( IComponent root ) : base( null, root, false )
		{
			// Raising m_InUpdate from 0 to 1 makes the OpenVcl flag in _VCL_InitializeDefaults
			// equal to m_FromDesignMode alone.
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
		}

        public GoertzOne( IContainer container ) : base( container, null, false )
        {
			++m_InUpdate;
			_VCL_InitializeDefaults( ( container != null ), false );
			--m_InUpdate;
        }

		public GoertzOne( bool FormInitSection ): base( null, null, false ) 
		{
			_VCL_InitializeDefaults( FormInitSection, false );		
		}

		public GoertzOne( IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// This constructor raises m_InLayerUpdate rather than m_InUpdate, and passes root !=
			// null rather than its FormInitSection parameter.
			++m_InLayerUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InLayerUpdate;
		}

        /// <summary>
        /// Performs no initialization; a derived class must call _VCL_InitializeDefaults itself.
        /// </summary>
        protected GoertzOne( IContainer container, IComponent root, bool from_default ) : base( container, root, from_default )
        {
        }

		private static IntPtr _LoadVCLLibrary_( )
		{
			return Package.Get_Package();
		}
        
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The returned package handle is discarded; only the call itself is needed here.
			_LoadVCLLibrary_();
			if( !Opened )
				OpenVcl( "TSLGoertzOne", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ), false );

            // Passes Opened as true because the native object was already opened above.
            base._VCL_InitializeDefaults(FormInitSection, true);
			
			// A new dispatcher is created on every initialization, so a re-initialization through
			// MakeVCLInstance replaces the old one.
			__m_VCL_OnCalculate.Dispatch = new LocalImports.GoertzOne.__t_VCL_OnCalculate( this );

            // Each existing pin is disposed before its replacement is created and registered, so
            // repeated initialization does not leave stale pins registered.
            Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>(ref __m_VCL_InputPin);
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, @"InputPin" );
           	Pin.OWPinRegister( __m_VCL_InputPin );
            
            Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_OutputPin);
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, @"OutputPin" );
           	Pin.OWPinRegister( __m_VCL_OutputPin );
            
            Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_SpectrumOutputPin);
            __m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin(this, @"SpectrumOutputPin" );
           	Pin.OWPinRegister( __m_VCL_SpectrumOutputPin );            
        }

        ~GoertzOne()
        { 
            Dispose( false );
        }
    	#endregion

		#region Pins


        #region Properties

		#region Proxy PinsV2

        /// <category>OpenWire</category>
		/// <description>The Real(double) or Complex input pin of the Goertzel DFT.</description>
        [Category("OpenWire")]
        [Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Description("The Real(double) or Complex input pin of the Goertzel DFT.")]
        public virtual OpenWire.Proxy.SinkPin InputPin
        {
            get 
            { 
                return __m_VCL_InputPin;
            }
            
            set
            {
                // The old pin is captured before DisposeElement replaces the field, and the new
                // pin is built from the assigned value.
                OpenWire.Proxy.SinkPin OldValue = InputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>(ref __m_VCL_InputPin);
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, @"InputPin", value);
               	Pin.OWPinRegister( __m_VCL_InputPin );
                OldValue.Dispose();
            }
        }        

        /// <category>OpenWire</category>
		/// <description>Single sample Complex Output Pin.</description>
        [Category("OpenWire")]
        [Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Description("Single sample Complex Output Pin.")]
        public virtual OpenWire.Proxy.SourcePin OutputPin
        {
            get 
            { 
                return __m_VCL_OutputPin;
            }
            
            set
            {
                OpenWire.Proxy.SourcePin OldValue = OutputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_OutputPin);
                __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, @"OutputPin", value);
               	Pin.OWPinRegister( __m_VCL_OutputPin );
                OldValue.Dispose();
            }
        }        

        /// <category>OpenWire</category>
		/// <description>Real(double) single sample data output pin of the component.</description>
        [Category("OpenWire")]
        [Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Description("Real(double) single sample data output pin of the component.")]
        public virtual OpenWire.Proxy.SourcePin SpectrumOutputPin
        {
            get 
            { 
                return __m_VCL_SpectrumOutputPin;
            }
            
            set
            {
                OpenWire.Proxy.SourcePin OldValue = SpectrumOutputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_SpectrumOutputPin);
                __m_VCL_SpectrumOutputPin = new OpenWire.Proxy.SourcePin(this, @"SpectrumOutputPin", value);
               	Pin.OWPinRegister( __m_VCL_SpectrumOutputPin );
                OldValue.Dispose();
            }
        }        


		#endregion
			/// <description>Frequency for the Goertzel DFT.</description>
		[Description("Frequency for the Goertzel DFT." )]
		[Browsable( true )]
		[DefaultValue( 500 )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor))]
		public virtual double Frequency
		{
			get
			{
			    // 500 matches the DefaultValue attribute, and is returned only when there is
			    // neither storage nor a handle.
			    return __VCL_Getter_Frequency( 500 );
			}
			set
			{
                // With no handle, a set creates storage. For example, setting 1000 before the
                // handle exists stores 1000, which VCL_PopulateFromStorage later pushes to the
                // native object.
                if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )                
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                    
                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.Frequency.Set( value );
    
                    return;
                }
                LocalImports.GoertzOne.SLGoertzOne_o_TSLGoertzOne_o_SetProperty_o_Frequency( Get_Own_Handle(), value ); 
                
			}
		}

		/// <summary>
		/// Reads in this order: pending storage first, then the native object, then the supplied
		/// default.
		/// </summary>
		protected double __VCL_Getter_Frequency( double _default_value_ )
		{
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Frequency.Get();
                
			if ( Get_Own_Handle() != IntPtr.Zero ) 
				return LocalImports.GoertzOne.SLGoertzOne_o_TSLGoertzOne_o_GetProperty_o_Frequency( Get_Own_Handle() );
		



			return _default_value_;
		}


        #endregion
        #endregion

        #region Protected
        protected override void __INT_Disposed( bool disposing )
        {
            // Event callbacks are unbound and the dispatcher is released only on an explicit
            // dispose; the pins are released on both paths.
            if(disposing)
            {
                var own_handle = Get_Own_Handle();

                __m_VCL_OnCalculate.Dispatch.ClearReff( own_handle );
                __m_VCL_OnCalculate.Dispatch.Dispose();
                __m_VCL_OnCalculate.Dispatch = null;

            }
        
        	Pin.OWPinDeleted( __m_VCL_InputPin );
            __m_VCL_InputPin.Dispose();
        	Pin.OWPinDeleted( __m_VCL_OutputPin );
            __m_VCL_OutputPin.Dispose();
        	Pin.OWPinDeleted( __m_VCL_SpectrumOutputPin );
            __m_VCL_SpectrumOutputPin.Dispose();
            

        	Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>(ref __m_VCL_InputPin);
        	Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_OutputPin);
        	Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_SpectrumOutputPin);

            // The base cleanup runs last, after this component's pins and event binding are gone.
            base.__INT_Disposed( disposing );
        }
       	#endregion Protected
    }
 }
