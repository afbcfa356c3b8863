/*
 * Concrete band-stop filter that adds no properties of its own. It opens a native object named
 * TSLBandStop underneath BandFilter's cutoffs and SimpleFilter's tap settings. Its constructors
 * run its own _VCL_InitializeDefaults, which loads the package, opens the native object and then
 * calls the base init with Opened set to true.
 */
namespace Ixvotix.SignalLab
{
/// <summary>
/// Performs a BandStop filter over the input signal.
/// </summary>
[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.BandStop.bmp")]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.TypeConverterAttribute( typeof(Vcl.VCLCopmonentConverter)) ]
[System.ComponentModel.Description(@"Performs a BandStop filter over the input signal.")]
[System.ComponentModel.Designer(@"Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
public class BandStop : Ixvotix.SignalLab.BandFilter
{
	static BandStop()
	{
		Vcl.TGlobalMap.RegisterVclName( "TSLBandStop", "Ixvotix.SignalLab.BandStop" );
	}

	public static new void ____ForceInit____()
	{
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Does nothing while m_InUpdate is non-zero. Otherwise it reopens through the init below
		// and, unless FromAddRange is true, discards the BandFilter and SimpleFilter storage.
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	public BandStop() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false ); 
	}

	public BandStop( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false ); 
		--m_InUpdate;
	}

	public BandStop( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false ); 
		--m_InUpdate;
	}

	public BandStop( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false ); 
	}

	public BandStop( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false ); 
		--m_InLayerUpdate;
	}

	protected BandStop( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
	{
	}

	private static System.IntPtr _LoadVCLLibrary_() { return Ixvotix.SignalLab.Package.Get_Package(); }
	
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		_LoadVCLLibrary_(); 
		if( ! Opened )
			OpenVcl( "TSLBandStop", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
		base._VCL_InitializeDefaults( FormInitSection, true ); 
	}
}

}
