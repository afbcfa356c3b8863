/*
 * Wraps a native RMS meter object as a designer component. The static constructor maps the native
 * class name "TSLRMSMeter" to this type. Every public constructor runs _VCL_InitializeDefaults,
 * which loads the package, opens the native instance under that name and then runs the base class
 * initialization.
 */
using System;

namespace Ixvotix.SignalLab
{
	[System.ComponentModel.Description(@"RMS (Root Mean Square) Meter.")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.RMSMeter.bmp")]
	// 
	// TSLRMSMeter
	// 
	public class RMSMeter : Ixvotix.SignalLab.BasicRealAnalysis
	{
		/// <summary>
		/// Runs once per type, before first use. Calling the empty ____ForceInit____ is enough to
		/// make it run.
		/// </summary>
		static RMSMeter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLRMSMeter", "Ixvotix.SignalLab.RMSMeter");
		}

		public static void ____ForceInit____()
		{
		}

		/// <summary>
		/// Does nothing while m_InUpdate is non-zero. Otherwise it opens the native instance.
		/// Unless the call comes from an AddRange path, it then drops any temporary storage held by
		/// the base classes.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults(false, false);
				if( FromAddRange == false )
					VCL_DestroyIntStorge();
			}
		}

		public RMSMeter()
		:
			base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true)
		{
			_VCL_InitializeDefaults(false, false);			}

		public RMSMeter(System.ComponentModel.IComponent root)
		:
			base((System.ComponentModel.IContainer)null, root, false)
		{
			// Raising the counter from zero makes the m_InUpdate == 0 test in
			// _VCL_InitializeDefaults false, so OpenVcl's third argument then depends only on
			// Get_Has_Storage.
			m_InUpdate++;
			_VCL_InitializeDefaults(!(root == null), false);
			m_InUpdate--;
		}

		public RMSMeter(System.ComponentModel.IContainer container)
		:
			base(container, (System.ComponentModel.IComponent)null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(!(container == null), false);
			m_InUpdate--;
		}

		public RMSMeter(bool FormInitSection)
		:
			base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false)
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}

		public RMSMeter(System.ComponentModel.IComponent root, bool FormInitSection)
		:
			base((System.ComponentModel.IContainer)null, root, false)
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(!(root == null), false);
			m_InLayerUpdate--;
		}

		/// <summary>
		/// Only forwards to the base constructor, with no initialization of its own.
		/// </summary>
		protected RMSMeter(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
		:
			base(container, root, from_default)
		{
		}

		static IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_() ;
			// The base initialization call below is not governed by this if. It runs whether or
			// not Opened is true, and always receives true for Opened.
			if( !Opened )
				OpenVcl("TSLRMSMeter", FormInitSection, ( Get_Has_Storage() || m_InUpdate == 0 ), false);
				base._VCL_InitializeDefaults(FormInitSection, true);
		}

	}
} // Ixvotix.SignalLab 
