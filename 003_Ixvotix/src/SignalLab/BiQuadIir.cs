/*
 * Wraps the native BiQuad IIR filter as a designer component whose one extra property is the
 * BiQuads coefficient set. Each initialization pass loads the native package, opens the VCL object
 * as TSLBiQuadIir unless told it is already open, runs the base defaults, and then builds a fresh
 * BiQuads child bound to this component. Assigning the property and re-initializing both go
 * through the same swap: the old child is detached, the new one is built, and the old one is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.BiQuadIir.bmp")]
	[Description("Performs a BiQuad IIR filter over the input signal.")]
	[ToolboxItem(true)]
	[TypeConverter( typeof( VCLCopmonentConverter ) )]
	[Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	public class BiQuadIir : CommonIirFilter
	{
		static BiQuadIir()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBiQuadIir", "Ixvotix.SignalLab.BiQuadIir");
		}
		public new static void ____ForceInit____()
		{		
		}
		private BiQuads __m_VCL_BiQuads;
		/// <summary>
		/// The BiQuad IIR filter Coefficients(Taps).
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		[Description("The BiQuad IIR filter Coefficients(Taps).")]
		public virtual BiQuads BiQuads 
		{ 
			get { return __m_VCL_BiQuads; }
			set
			{
				// The old child is detached from this component first and disposed only after its
				// replacement, built from the assigned value, is in place.
				var TempOldValue = __m_VCL_BiQuads;
				Remove_VCL_Child( __m_VCL_BiQuads );
				__m_VCL_BiQuads = new BiQuads( this, "BiQuads", value );
				VclProperty.DisposeElement( ref TempOldValue );
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// The coefficient set's internal storage is destroyed before the base's.
			__m_VCL_BiQuads.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance( bool FromAddRange )
		{
			// While m_InUpdate is above zero, as inside the root and container constructors, the
			// call does nothing; otherwise it re-runs initialization and then destroys storage
			// unless the call comes from an add-range.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
		public BiQuadIir() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
		public BiQuadIir(IComponent root) : base( null, root, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
		}
		public BiQuadIir(IContainer container) : base( container, null, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
		}
		public BiQuadIir( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public BiQuadIir( IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate --;
		}
		protected BiQuadIir(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
		private static IntPtr _LoadVCLLibrary_()
		{
			// _VCL_InitializeDefaults calls this and discards the returned handle.
			return Package.Get_Package();
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			// If the counter was zero, the default constructor gives true as the third argument;
			// inside the root or container constructor the counter is raised, so it is true only
			// when m_FromDesignMode is set.
			if( !Opened )
				OpenVcl( "TSLBiQuadIir", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			// Passing true stops the base from opening a second VCL object for the same component.
			base._VCL_InitializeDefaults( FormInitSection, true );

			var TempOldValue = __m_VCL_BiQuads;
			Remove_VCL_Child( __m_VCL_BiQuads );
			__m_VCL_BiQuads = new BiQuads( this, "BiQuads" );
			VclProperty.DisposeElement( ref TempOldValue );
		}
		~BiQuadIir()
		{
			Dispose( false );
		}
		protected override void __INT_Disposed(Boolean disposing)
		{
			// The coefficient set is released before the base tears down.
			VclProperty.DisposeElement( ref __m_VCL_BiQuads );
			base.__INT_Disposed( disposing );
		}
	}
}
