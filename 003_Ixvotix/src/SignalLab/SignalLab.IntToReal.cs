/*
 * Exposes the native integer-to-real converter as a designer component with one OpenWire sink pin
 * for input and one source pin for output. _VCL_InitializeDefaults opens the native instance as
 * TSLIntToReal and lets the base finish. It then creates both pins by property name and registers
 * each with OpenWire. _VCL_RegisterPins and _VCL_UnRegisterPins register or delete the two pins
 * before calling the base version, and disposal deletes and disposes them the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab
{
  [Description( "Converts Integer data to Real." )]
  [Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
  [TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
  [ToolboxItem( true )]
  [ToolboxBitmap( typeof( global::LPResFinder ), "Ixvotix.SignalLab.IntToReal.bmp" )]
  public class IntToReal : BasicThreadedFilter
  {
    static IntToReal()
    {
      TGlobalMap.RegisterVclName( "TSLIntToReal", "Ixvotix.SignalLab.IntToReal" );
    }
    public static new void ____ForceInit____()
    {
    }
    [Description( "The Integer input pin of the component." )]
    [Browsable( true )]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category( "OpenWire" )]
    public virtual OpenWire.Proxy.SinkPin InputPin
    {
      get	{ return __m_VCL_InputPin; }
      set
      {
        // The replacement pin is built from value under the same name, InputPin, and registered
        // with OpenWire straight away.
        OpenWire.Proxy.SinkPin VCL_tmp = InputPin;
		VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
        OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
        VCL_tmp.Dispose();
      }
    }
    private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    [Category( "OpenWire" )]
    [Description( "The output pin of the component." )]
    [Browsable( true )]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public virtual OpenWire.Proxy.SourcePin OutputPin
    {
      get	{ return __m_VCL_OutputPin; }
      set
      {
        // The output pin follows the same replace-and-register sequence, under the name OutputPin.
        OpenWire.Proxy.SourcePin VCL_tmp = OutputPin;
		VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
        OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
        VCL_tmp.Dispose();
      }
    }
    private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

    public override void _VCL_RegisterPins()
    {
      // Both pins are registered before the base version runs; unregistering below deletes them
      // before the base version runs too.
      OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
      OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
      base._VCL_RegisterPins();
    }
    public override void _VCL_UnRegisterPins()
    {
      OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
      OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
      base._VCL_UnRegisterPins();
    }
    public override void MakeVCLInstance( bool FromAddRange )
    {
      // Acts only when no constructor update is in progress; outside AddRange it also drops
      // temporary storage through VCL_DestroyIntStorge.
      if( m_InUpdate == 0 )
      {
        _VCL_InitializeDefaults( false, false );
        if( FromAddRange == false )
          VCL_DestroyIntStorge();
      }
    }
    public IntToReal() : base( null, (System.ComponentModel.IComponent)null, true )
    {
      _VCL_InitializeDefaults( false, false );
    }
    public IntToReal( System.ComponentModel.IComponent root ) : base( null, root, false )
    {
      // Raising m_InUpdate makes OpenVcl's third argument depend on m_FromDesignMode alone; with
      // m_FromDesignMode false it becomes false, while the parameterless constructor passes true.
      m_InUpdate++;
      _VCL_InitializeDefaults( root != null, false );
      m_InUpdate--;
    }
    public IntToReal(System.ComponentModel.IContainer container) : base( container, (System.ComponentModel.IComponent)null, false )
    {
      m_InUpdate++;
      _VCL_InitializeDefaults( container != null, false );
      m_InUpdate--;
    }
    public IntToReal(bool FormInitSection) : base( null, (System.ComponentModel.IComponent)null, false )
    {
      _VCL_InitializeDefaults( FormInitSection, false );
    }
    public IntToReal( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
    {
      // Only m_InLayerUpdate is raised, so the m_InUpdate == 0 test in the OpenVcl call is
      // unaffected.
      m_InLayerUpdate++;
      _VCL_InitializeDefaults( root != null, false );
      m_InLayerUpdate--;
    }
    protected IntToReal(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base( container, root, from_default ) {}
    static System.IntPtr _LoadVCLLibrary_()
    {
      return Package.Get_Package();
    }
    protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
      _LoadVCLLibrary_();
      if( !(Opened) )
        OpenVcl( "TSLIntToReal", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
      // Pins are recreated after the base call; each old pin is released through DisposeElement
      // before its replacement is built and registered.
      base._VCL_InitializeDefaults( FormInitSection, true );
		VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
      OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
		VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
      OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
    }
    ~IntToReal()
    {
      Dispose( false );
    }
    protected override void __INT_Disposed( bool disposing )
    {
      // Each pin is deleted from OpenWire before it is disposed, and both are handled before the
      // base teardown.
      OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
      __m_VCL_InputPin.Dispose();
      OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
      __m_VCL_OutputPin.Dispose();
      VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
      VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
      base.__INT_Disposed( disposing );
    }
  }
}
