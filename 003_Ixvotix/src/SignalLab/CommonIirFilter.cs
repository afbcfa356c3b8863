/*
 * Serves as the shared base for IIR filter components and adds no pins or coefficients of its own.
 * It registers its VCL name, exposes the designer's saved binary state through InternalData, and
 * provides the same constructor set as its subclasses. The _VCL_InitializeDefaults its
 * constructors call comes from a base class.
 */
using System.ComponentModel;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	[ToolboxItem(false)]
	[Description("Base abstract class for all the IIR filters.")]
	public class CommonIirFilter : CommonRealFilter
	{
		static CommonIirFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLCommonIirFilter", "Ixvotix.SignalLab.CommonIirFilter");
		}
		public new static void ____ForceInit____()
		{		
		}
		/// <summary>
		/// The internal binary information used by the designer to preserve the design state of all subcomponents.
		/// </summary>
		[DefaultValue(null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override Vcl.VclBinaryData InternalData 
		{ 
			// Reads go to the base property, while writes go through __VCL_SetBinaryDataProperty
			// instead of the base setter.
			get { return base.InternalData; }
			set { __VCL_SetBinaryDataProperty( value ); } 
		}
		public CommonIirFilter() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
		public CommonIirFilter(IComponent root) : base( null, root, false )
		{
			// Keeps m_InUpdate raised while defaults are set, matching the derived filters'
			// constructors.
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
		}
		public CommonIirFilter(IContainer container) : base( container, null, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
		}
		public CommonIirFilter( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public CommonIirFilter( IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// Raises m_InLayerUpdate, not m_InUpdate, around initialization.
			m_InLayerUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate --;
		}
		protected CommonIirFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}
}
