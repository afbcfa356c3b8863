/*
 * Managed component wrapping the native TSLAbs filter. Every constructor ends up calling
 * _VCL_InitializeDefaults, which loads the native package libraries, opens the native TSLAbs
 * object and then runs the base initialisation. The static constructor registers the mapping
 * between the native class name and this managed type.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.Abs.bmp")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[System.ComponentModel.Description("Converts the values of the buffers to absolute values.")]
	public class Abs : CommonRealFilter
	{
		static Abs()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLAbs", "Ixvotix.SignalLab.Abs");
		}

		/// <summary>
		/// The body is empty on purpose: calling it is enough to run the static constructor, and so
		/// register the name. The new modifier hides the base method of the same name.
		/// </summary>
		public static new void ____ForceInit____()
		{
		}
		
		/// <summary>
		/// Acts only when no constructor update bracket is open, with m_InUpdate at zero. Internal
		/// storage is dropped only when the call does not come from an AddRange.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults( false , false );
				if( !FromAddRange )
					this.VCL_DestroyIntStorge();
			}
		}
	
		public Abs() : base((System.ComponentModel.IContainer)null, null, true )
		{
			_VCL_InitializeDefaults( false , false );
		}
		
		public Abs( System.ComponentModel.IComponent root ) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)root, false )
		{		
			// Raising m_InUpdate makes the third OpenVcl argument false unless m_FromDesignMode is
			// set, and it keeps MakeVCLInstance from acting during construction.
			m_InUpdate++;
			_VCL_InitializeDefaults(( root != null ) ? true : false, false );	
			m_InUpdate--;
		}
		
		public Abs( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults((( container != null ) ? true : false), false );
			m_InUpdate--;
		}
		
		public Abs( bool FormInitSection ) : base((System.ComponentModel.IContainer)null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		
		public Abs( System.ComponentModel.IComponent root, bool FormInitSection ) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(( root != null ) ? true : false , false );
			m_InLayerUpdate--;
		}
		
		protected Abs(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default )
		{
		}
		
		static System.IntPtr _LoadVCLLibrary_()
		{
			return
				Package.Get_Package();
		}
		
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The native libraries have to be loaded before OpenVcl can create the TSLAbs object.
			_LoadVCLLibrary_();
			if( !Opened )
				base.OpenVcl("TSLAbs", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );
			// Opened is passed as true because the native object was opened just above.
			base._VCL_InitializeDefaults( FormInitSection , true );
		}
	
	}
}
