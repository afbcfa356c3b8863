/*
 * Exposes the native TSLRemoveDC filter as a component with no properties or pins of its own. The
 * static constructor registers the native name against this type. Each public constructor opens
 * the native instance through _VCL_InitializeDefaults, wrapping the call in m_InUpdate or
 * m_InLayerUpdate when a root or container is given. MakeVCLInstance reopens the instance later,
 * but only when no m_InUpdate section is open.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab
{
	[DesignerAttribute("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[ToolboxItem(true)]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[Description("Removes the DC component from the signal.")]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.RemoveDC.bmp")]
	public class RemoveDC : Ixvotix.SignalLab.CommonRealFilter
	{
		/// <summary>
		/// Registers TSLRemoveDC against this type's full name once, on first use of the type.
		/// </summary>
		static RemoveDC()
		{
			                                                                         Vcl.TGlobalMap.RegisterVclName("TSLRemoveDC", "Ixvotix.SignalLab.RemoveDC" );
		}
		
		/// <summary>
		/// The body is empty, but calling it makes the runtime run the static constructor if it has
		/// not run yet.
		/// </summary>
		public static void ____ForceInit____()
		{
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Skipped while m_InUpdate is non-zero. Unless FromAddRange is set, temporary storage
			// is dropped after the instance is reopened.
			if(m_InUpdate == 0)
			{
				this._VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
					this.VCL_DestroyIntStorge();
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////

		public RemoveDC() : base(null, null, true)
		{
			_VCL_InitializeDefaults( false, false);
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RemoveDC( System.ComponentModel.IComponent root ) : base(null, root, false)
		{
			// m_InUpdate is raised only for this call, so OpenVcl's third argument is false unless
			// m_FromDesignMode is set.
			m_InUpdate++;
			_VCL_InitializeDefaults( (root != null), false);
			m_InUpdate--;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RemoveDC( System.ComponentModel.IComponent root, bool FormInitSection ) : base(null, root, false)
		{
			// m_InUpdate is left as it is. FormInitSection is derived from root != null, not from
			// the parameter.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( (root != null), false);
			m_InLayerUpdate--;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RemoveDC( System.ComponentModel.IContainer container ) : base(container, null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( (container != null), false);
			m_InUpdate--;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RemoveDC( bool FormInitSection ) : base(null, null, false)
		{
			_VCL_InitializeDefaults( FormInitSection, false);
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		protected RemoveDC( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base(container, root, from_default)
		{
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		private static IntPtr _LoadVCLLibrary_()
		{
			// The returned handle is not used by _VCL_InitializeDefaults.
			return Ixvotix.SignalLab.Package.Get_Package();
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			// Every caller shown passes Opened false, so OpenVcl runs on each of these calls and
			// the base is then given true.
			if(!Opened)
				OpenVcl("TSLRemoveDC", FormInitSection, m_FromDesignMode || (m_InUpdate == 0), false );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	}

} // Ixvotix.SignalLab
