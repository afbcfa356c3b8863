/*
 * Wraps a native complex-to-real converter as a designer component exposing two OpenWire source
 * pins, one for the real part and one for the imaginary part. The pins are .NET proxy objects
 * created whenever the instance is initialized, registered with OpenWire, and removed and disposed
 * when the component is disposed. _VCL_RegisterPins and _VCL_UnRegisterPins let both pins be
 * registered or removed together with those of the base class. Unlike the property-carrying
 * filters, this class has no temporary storage buffer.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix.SignalLab
{
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Description("Converts Complex buffer to Real and Imaginary buffers.")]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.ComplexToReal.bmp")]
	public class ComplexToReal : Ixvotix.SignalLab.BasicComplexInputFilter
	{
		/// <summary>
		/// Assigned in _VCL_InitializeDefaults, which every public constructor calls; the protected
		/// constructor does not create them.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_RealOutputPin;
		private OpenWire.Proxy.SourcePin __m_VCL_ImagOutputPin;

		[Description("The Real part Output Pin of the filter.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Browsable(true)]
		public virtual OpenWire.Proxy.SourcePin RealOutputPin
		{
			get
			{
				return __m_VCL_RealOutputPin;
			}
			set
			{
				// Replacing the pin builds a new proxy around the given value under the name
				// RealOutputPin, registers it with OpenWire and releases the previous proxy.
				OpenWire.Proxy.SourcePin AOldValue = RealOutputPin;
				Vcl.VclProperty.DisposeElement( ref __m_VCL_RealOutputPin );
				__m_VCL_RealOutputPin = new OpenWire.Proxy.SourcePin( this, "RealOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_RealOutputPin );
				AOldValue.Dispose();
			}
		}

		[Description("The Imaginary part Output Pin of the filter.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("OpenWire")]
		[Browsable(true)]
		public virtual OpenWire.Proxy.SourcePin ImagOutputPin
		{
			get
			{
				return __m_VCL_ImagOutputPin;
			}
			set
			{
				// Same replacement sequence as RealOutputPin, under the name ImagOutputPin.
				OpenWire.Proxy.SourcePin AOldValue = ImagOutputPin;
				Vcl.VclProperty.DisposeElement( ref __m_VCL_ImagOutputPin );
				__m_VCL_ImagOutputPin = new OpenWire.Proxy.SourcePin( this, "ImagOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ImagOutputPin );
				AOldValue.Dispose();
			}
		}

		static ComplexToReal()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLComplexToReal", "Ixvotix.SignalLab.ComplexToReal");
		}

		public new static void ____ForceInit____(){}
		public override void _VCL_RegisterPins()
		{
			// Registers this class's two pins, then lets the base register its own.
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_RealOutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ImagOutputPin );
			base._VCL_RegisterPins();
		}
		public override void _VCL_UnRegisterPins()
		{
			// Removes both pins from OpenWire before the base removes its own.
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_RealOutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ImagOutputPin );
			base._VCL_UnRegisterPins();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Does nothing inside an update; otherwise it opens the native instance and, unless
			// called from an add-range, discards temporary storage.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
        public ComplexToReal(): base( null, (IComponent)null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
        public ComplexToReal( IComponent root ): base( null, root, false )
		{
			// Raising m_InUpdate makes OpenVcl's third argument depend only on m_FromDesignMode.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		public ComplexToReal( IContainer container ): base( container, (IComponent)null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}
		public ComplexToReal( bool FormInitSection ): base( null, (IComponent)null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public ComplexToReal( IComponent root, bool FormInitSection ): base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}
		protected ComplexToReal( IContainer container, IComponent root, bool from_default ): base( container, root, from_default )
		{
		}
		static IntPtr _LoadVCLLibrary_()
		{
            return Ixvotix.SignalLab.Package.Get_Package();
        }
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			if( !Opened )
				base.OpenVcl( "TSLComplexToReal", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );

			// Any existing pin is disposed and replaced each time initialization runs, so a
			// repeated MakeVCLInstance call yields fresh pins rather than keeping old ones.
			Vcl.VclProperty.DisposeElement( ref __m_VCL_RealOutputPin );
			__m_VCL_RealOutputPin = new OpenWire.Proxy.SourcePin( this, "RealOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_RealOutputPin );
			Vcl.VclProperty.DisposeElement( ref __m_VCL_ImagOutputPin );
			__m_VCL_ImagOutputPin = new OpenWire.Proxy.SourcePin( this, "ImagOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ImagOutputPin );

			// Both pins are in place before the base initialization step is called.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		~ComplexToReal() { Dispose( false ); }
		protected override void __INT_Disposed( bool disposing )
		{
			// Each pin is removed from OpenWire before it is disposed, and the base cleanup runs
			// only after both pins have been handled.
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_RealOutputPin );
			__m_VCL_RealOutputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ImagOutputPin );
			__m_VCL_ImagOutputPin.Dispose();
			Vcl.VclProperty.DisposeElement( ref __m_VCL_RealOutputPin );
			Vcl.VclProperty.DisposeElement( ref __m_VCL_ImagOutputPin );
			base.__INT_Disposed( disposing );
		}
	}
}
namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Native getters and setters for the two output pins, which exchange each pin as a raw IntPtr
    /// against the instance handle.
    /// </summary>
    class ComplexToReal
    {
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLComplexToReal_o_TSLComplexToReal_o_GetProperty_o_RealOutputPin", SetLastError = true)]
		public static extern System.IntPtr SLComplexToReal_o_TSLComplexToReal_o_GetProperty_o_RealOutputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLComplexToReal_o_TSLComplexToReal_o_SetProperty_o_RealOutputPin", SetLastError = true)]
		public static extern void SLComplexToReal_o_TSLComplexToReal_o_SetProperty_o_RealOutputPin(System.IntPtr _Instance, System.IntPtr _Value);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLComplexToReal_o_TSLComplexToReal_o_GetProperty_o_ImagOutputPin", SetLastError = true)]
		public static extern System.IntPtr SLComplexToReal_o_TSLComplexToReal_o_GetProperty_o_ImagOutputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLComplexToReal_o_TSLComplexToReal_o_SetProperty_o_ImagOutputPin", SetLastError = true)]
		public static extern void SLComplexToReal_o_TSLComplexToReal_o_SetProperty_o_ImagOutputPin(System.IntPtr _Instance, System.IntPtr _Value);

    }
}
