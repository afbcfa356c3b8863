/*
 * Wraps a native single-level forward Haar wavelet component from a loaded package as a .NET
 * designer component. It has one input pin and two output pins, for the detail and coarse parts of
 * the signal. It has no settable values or events, so there is no pending-value storage and no
 * event dispatch. Initialization loads the package, opens the native object, runs the base setup,
 * and then rebuilds and registers the three pins. Disposal unregisters and releases the same pins
 * before the base cleanup runs.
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
/// Native entry points for the three pins; every one takes the instance handle and marshals the pin
/// as a raw IntPtr.
/// </summary>
internal class Haar
{
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLHaar_o_TSLHaar_o_GetProperty_o_InputPin", SetLastError=true)]
  public extern static IntPtr SLHaar_o_TSLHaar_o_GetProperty_o_InputPin(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLHaar_o_TSLHaar_o_SetProperty_o_InputPin", SetLastError=true)]
  public extern static void SLHaar_o_TSLHaar_o_SetProperty_o_InputPin(IntPtr _Instance,IntPtr _Value );
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLHaar_o_TSLHaar_o_GetProperty_o_DetailOutputPin", SetLastError=true)]
  public extern static IntPtr SLHaar_o_TSLHaar_o_GetProperty_o_DetailOutputPin(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLHaar_o_TSLHaar_o_SetProperty_o_DetailOutputPin", SetLastError=true)]
  public extern static void SLHaar_o_TSLHaar_o_SetProperty_o_DetailOutputPin(IntPtr _Instance,IntPtr _Value );
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLHaar_o_TSLHaar_o_GetProperty_o_CoarseOutputPin", SetLastError=true)]
  public extern static IntPtr SLHaar_o_TSLHaar_o_GetProperty_o_CoarseOutputPin(IntPtr _Instance);
  
  [DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLHaar_o_TSLHaar_o_SetProperty_o_CoarseOutputPin", SetLastError=true)]
  public extern static void SLHaar_o_TSLHaar_o_SetProperty_o_CoarseOutputPin(IntPtr _Instance,IntPtr _Value );
  
}
}

	[Description("Performs Forward single-level discrete wavelet Haar transformation.")]
    [ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.Haar.bmp")]
    [ToolboxItem( true )]
    [global::System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
    [TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    public class Haar : Vcl.VclComponent
    {



    	
    	#region Constructor


		/// <summary>
		/// Registers the native class name against this managed type in the global map.
		/// </summary>
		static Haar()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLHaar", "Ixvotix.SignalLab.Haar");
		}

		/// <summary>
		/// Empty on purpose; calling it makes the static constructor run.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

        private OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
        private OpenWire.Proxy.SourcePin __m_VCL_DetailOutputPin = null;
        private OpenWire.Proxy.SourcePin __m_VCL_CoarseOutputPin = null;

        /// <summary>
        /// Registers all three pins, then lets the base class register its own.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
        	Pin.OWPinRegister( __m_VCL_InputPin );
        	Pin.OWPinRegister( __m_VCL_DetailOutputPin );
        	Pin.OWPinRegister( __m_VCL_CoarseOutputPin );
            base._VCL_RegisterPins();
        }
        
        /// <summary>
        /// Unregisters the pins in the same order they were registered, then calls the base.
        /// </summary>
        public override void _VCL_UnRegisterPins()
        {
        	Pin.OWPinDeleted( __m_VCL_InputPin );
        	Pin.OWPinDeleted( __m_VCL_DetailOutputPin );
        	Pin.OWPinDeleted( __m_VCL_CoarseOutputPin );
            base._VCL_UnRegisterPins();
        }


        /// <summary>
        /// Skipped while m_InUpdate is nonzero. Otherwise it re-initializes and, unless the call
        /// comes from a range add, destroys the base storage.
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
		/// Only this public constructor passes true as the base's last argument.
		/// </summary>
		public Haar() : base( null, null, true ) 
		{
			_VCL_InitializeDefaults( false, false );		
		}

		public Haar( IComponent root ) : base( null, root, false )
		{
			// Increments m_InUpdate so the OpenVcl flag becomes m_FromDesignMode alone, and
			// restores the counter afterwards.
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
		}

        public Haar( IContainer container ) : base( container, null, false )
        {
			++m_InUpdate;
			_VCL_InitializeDefaults( ( container != null ), false );
			--m_InUpdate;
        }

		public Haar( bool FormInitSection ): base( null, null, false ) 
		{
			_VCL_InitializeDefaults( FormInitSection, false );		
		}

		public Haar( IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// Uses m_InLayerUpdate instead of m_InUpdate, and derives the FormInitSection argument
			// from whether root is null.
			++m_InLayerUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InLayerUpdate;
		}

        /// <summary>
        /// Leaves initialization to the derived caller.
        /// </summary>
        protected Haar( IContainer container, IComponent root, bool from_default ) : base( container, root, from_default )
        {
        }

		private static IntPtr _LoadVCLLibrary_( )
		{
			return Package.Get_Package();
		}
        
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The package handle is discarded; only the call's effect is needed.
			_LoadVCLLibrary_();
			if( !Opened )
				OpenVcl( "TSLHaar", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ), false );

            // Passes Opened as true since the native object was opened just above.
            base._VCL_InitializeDefaults(FormInitSection, true);
			
            // Existing pins are disposed before new ones are created, so a call from
            // MakeVCLInstance replaces the earlier pins.
            Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>(ref __m_VCL_InputPin);
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, @"InputPin" );
           	Pin.OWPinRegister( __m_VCL_InputPin );
            
            Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_DetailOutputPin);
            __m_VCL_DetailOutputPin = new OpenWire.Proxy.SourcePin(this, @"DetailOutputPin" );
           	Pin.OWPinRegister( __m_VCL_DetailOutputPin );
            
            Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_CoarseOutputPin);
            __m_VCL_CoarseOutputPin = new OpenWire.Proxy.SourcePin(this, @"CoarseOutputPin" );
           	Pin.OWPinRegister( __m_VCL_CoarseOutputPin );            
        }

        ~Haar()
        { 
            Dispose( false );
        }
    	#endregion

		#region Pins


        #region Properties

		#region Proxy PinsV2

        /// <category>OpenWire</category>
		/// <description>The Real(double) Input Pin of the filter.</description>
        [Category("OpenWire")]
        [Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Description("The Real(double) Input Pin of the filter.")]
        public virtual OpenWire.Proxy.SinkPin InputPin
        {
            get 
            { 
                return __m_VCL_InputPin;
            }
            
            set
            {
                // Keeps a reference to the old pin before DisposeElement swaps the field, and
                // disposes it once the new pin, built from the assigned value, is registered.
                OpenWire.Proxy.SinkPin OldValue = InputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>(ref __m_VCL_InputPin);
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, @"InputPin", value);
               	Pin.OWPinRegister( __m_VCL_InputPin );
                OldValue.Dispose();
            }
        }        

        /// <category>OpenWire</category>
		/// <description>Real(double) Output Pin of the component, for the detail “high frequency” component of the input signal.</description>
        [Category("OpenWire")]
        [Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Description("Real(double) Output Pin of the component, for the detail \"high frequency” component of the input signal.")]
        public virtual OpenWire.Proxy.SourcePin DetailOutputPin
        {
            get 
            { 
                return __m_VCL_DetailOutputPin;
            }
            
            set
            {
                // The same replace-and-register steps as InputPin, applied to the detail output.
                OpenWire.Proxy.SourcePin OldValue = DetailOutputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_DetailOutputPin);
                __m_VCL_DetailOutputPin = new OpenWire.Proxy.SourcePin(this, @"DetailOutputPin", value);
               	Pin.OWPinRegister( __m_VCL_DetailOutputPin );
                OldValue.Dispose();
            }
        }        

        /// <category>OpenWire</category>
		/// <description>Real(double) Output Pin of the component, for the coarse “low frequency” component of the input signal.</description>
        [Category("OpenWire")]
        [Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Description("Real(double) Output Pin of the component, for the coarse “low frequency” component of the input signal.")]
        public virtual OpenWire.Proxy.SourcePin CoarseOutputPin
        {
            get 
            { 
                return __m_VCL_CoarseOutputPin;
            }
            
            set
            {
                // The same replace-and-register steps, applied to the coarse output.
                OpenWire.Proxy.SourcePin OldValue = CoarseOutputPin;
                Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_CoarseOutputPin);
                __m_VCL_CoarseOutputPin = new OpenWire.Proxy.SourcePin(this, @"CoarseOutputPin", value);
               	Pin.OWPinRegister( __m_VCL_CoarseOutputPin );
                OldValue.Dispose();
            }
        }        


		#endregion


        #endregion
        #endregion

        #region Protected
        /// <summary>
        /// Pins are unregistered and released whether or not disposing is true, since this
        /// component has no event binding to clear.
        /// </summary>
        protected override void __INT_Disposed( bool disposing )
        {
        	Pin.OWPinDeleted( __m_VCL_InputPin );
            __m_VCL_InputPin.Dispose();
        	Pin.OWPinDeleted( __m_VCL_DetailOutputPin );
            __m_VCL_DetailOutputPin.Dispose();
        	Pin.OWPinDeleted( __m_VCL_CoarseOutputPin );
            __m_VCL_CoarseOutputPin.Dispose();
            

        	// Lets DisposeElement act on the field references after the direct Dispose calls.
        	Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>(ref __m_VCL_InputPin);
        	Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_DetailOutputPin);
        	Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>(ref __m_VCL_CoarseOutputPin);

            // The base cleanup runs last, after the pins are gone.
            base.__INT_Disposed( disposing );
        }
       	#endregion Protected
    }
 }
