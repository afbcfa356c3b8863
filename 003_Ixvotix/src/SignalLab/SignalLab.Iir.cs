/*
 * Exposes the native IIR filter as a designer component with a Taps property of type DualReals.
 * _VCL_InitializeDefaults loads the package and opens the native instance as TSLIir unless Opened
 * is set. It then lets the base finish and replaces Taps with a fresh DualReals bound to this
 * component under the name Taps. Some constructors raise m_InUpdate around that call, which
 * changes the flag OpenVcl receives; MakeVCLInstance does nothing while m_InUpdate is non-zero.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using OpenWire;
using Vcl;

namespace Ixvotix.SignalLab
{
  [ToolboxItem( true )]
  [ToolboxBitmap( typeof( global::LPResFinder ), "Ixvotix.SignalLab.Iir.bmp" )]
  [TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
  [Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
  [Description( "Performs an Arbitrary IIR filter over the input signal." )]
  public class Iir : Ixvotix.SignalLab.CommonIirFilter
  {
    static Iir()
    {
      TGlobalMap.RegisterVclName( "TSLIir", "Ixvotix.SignalLab.Iir" );
    }
    public static new void ____ForceInit____()
    {
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Browsable( true )]
    [Description( "The IIR filter Coefficients(Taps)." )]
    [Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor))]
    public virtual Ixvotix.SignalLab.DualReals Taps
    {
      get	{ return __m_VCL_Taps; }
      set
      {
        // The old Taps is kept until the copy from value is built, so assigning the current Taps
        // to itself still copies its Count before the old object is disposed.
        System.IDisposable VCL_tmp = __m_VCL_Taps;
        Remove_VCL_Child( __m_VCL_Taps );
        __m_VCL_Taps = new Ixvotix.SignalLab.DualReals( this, "Taps", value );

		VclProperty.DisposeElement<System.IDisposable>( ref VCL_tmp );
      }
    }
    private Ixvotix.SignalLab.DualReals __m_VCL_Taps;

    public override void VCL_DestroyIntStorge()
    {
      __m_VCL_Taps.VCL_DestroyIntStorge();
      base.VCL_DestroyIntStorge();
    }
    public override void MakeVCLInstance( bool FromAddRange )
    {
      if( m_InUpdate == 0 )
      {
        // When FromAddRange is true, temporary storage is kept; otherwise it is dropped once the
        // instance is initialized.
        _VCL_InitializeDefaults( false, false );
        if( FromAddRange == false )
          VCL_DestroyIntStorge();
      }
    }
    public Iir() : base( null, (System.ComponentModel.IComponent)null, true )
    {
      _VCL_InitializeDefaults( false, false );
    }
    public Iir( System.ComponentModel.IComponent root ) : base( null, root, false )
    {
      // Example: with m_InUpdate at 0, raising it to 1 makes OpenVcl's third argument equal
      // m_FromDesignMode alone; the parameterless constructor leaves the counter at 0, so that
      // argument is true.
      m_InUpdate++;
      _VCL_InitializeDefaults( root != null, false );
      m_InUpdate--;
    }
    public Iir(System.ComponentModel.IContainer container) : base( container, (System.ComponentModel.IComponent)null, false )
    {
      m_InUpdate++;
      _VCL_InitializeDefaults( container != null, false );
      m_InUpdate--;
    }
    public Iir(bool FormInitSection) : base( null, (System.ComponentModel.IComponent)null, false )
    {
      _VCL_InitializeDefaults( FormInitSection, false );
    }
    public Iir( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
    {
      // Only m_InLayerUpdate is raised, so with m_InUpdate at 0, OpenVcl still receives true as
      // its third argument.
      m_InLayerUpdate++;
      _VCL_InitializeDefaults( root != null, false );
      m_InLayerUpdate--;
    }
    protected Iir(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base( container, root, from_default ) {}
    static System.IntPtr _LoadVCLLibrary_()
    {
      return Package.Get_Package();
    }
    protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
      _LoadVCLLibrary_();
      if( !(Opened) )
        OpenVcl( "TSLIir", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
      // The instance is already open at this point, so Opened is passed as true.
      base._VCL_InitializeDefaults( FormInitSection, true );
		System.IDisposable VCL_tmp = __m_VCL_Taps;
		Remove_VCL_Child( __m_VCL_Taps );
      __m_VCL_Taps = new Ixvotix.SignalLab.DualReals( this, "Taps" );
		VclProperty.DisposeElement<System.IDisposable>( ref VCL_tmp );
    }
    ~Iir()
    {
      Dispose( false );
    }
    protected override void __INT_Disposed( bool disposing )
    {
      // Taps is released before the base teardown runs.
      VclProperty.DisposeElement<Ixvotix.SignalLab.DualReals>( ref __m_VCL_Taps );
      base.__INT_Disposed( disposing );
    }
  }
}
