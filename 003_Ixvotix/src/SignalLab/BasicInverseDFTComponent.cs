/*
 * Adds no members of its own to the inverse Fourier base. It registers its native class name when
 * the type is first used and offers the same set of constructors. Each of those constructors runs
 * BasicInverseFourierComponent's _VCL_InitializeDefaults, so an instance ends up with that class's
 * registered input pin.
 */
namespace Ixvotix.SignalLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description("Base abstract class for inverse DFT components.")]
	public class BasicInverseDFTComponent : Ixvotix.SignalLab.BasicInverseFourierComponent
	{
		static BasicInverseDFTComponent()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicInverseDFTComponent", "Ixvotix.SignalLab.BasicInverseDFTComponent");
		}

		public static new void ____ForceInit____()
		{
		}

		public BasicInverseDFTComponent(  ) : base( null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
		public BasicInverseDFTComponent( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			// The update counter is raised only around initialization and lowered again, so it is
			// back at its earlier value once the constructor returns.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		public BasicInverseDFTComponent( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}

		public BasicInverseDFTComponent( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public BasicInverseDFTComponent( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}
		protected BasicInverseDFTComponent( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
	}
}
