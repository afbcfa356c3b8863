/*
 * Exposes the native class TSLLowPass as a designer-visible component derived from
 * FrequencyFilter. It adds only its own name registration, its constructor pattern and a default
 * of 5000 for Frequency. Each public constructor opens the native object through
 * _VCL_InitializeDefaults, which passes Opened = true to the base.
 */
#pragma warning disable 0108

namespace Ixvotix.SignalLab
{
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description("Performs a LowPass filter over the input signal.")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.LowPass.bmp")]
	public class LowPass : Ixvotix.SignalLab.FrequencyFilter
	{
		/// <summary>
		/// Records the native class name for this managed type once, before the type is first used.
		/// </summary>
		static LowPass()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLLowPass", "Ixvotix.SignalLab.LowPass");
		}

		public static void ____ForceInit____()
		{
		}


		///<summary>Cutoff frequency.</summary>
		[System.ComponentModel.Description("Cutoff frequency.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.DefaultValue(5000)]
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		public override double Frequency
		{
			// The getter supplies 5000 only as the fallback when neither local storage nor a
			// native object holds a value. The setter leaves all handling to the base.
			get { return __VCL_Getter_Frequency( 5000d ); }
			set
			{
				base.Frequency = value;
			}
		}

		#pragma warning restore 0108


		/// <summary>
		/// Does nothing while m_InUpdate is nonzero. Otherwise it reopens the native object and,
		/// unless called from a range add, discards pending local settings.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		public LowPass()
			: base( null, null, true )
		{
			_VCL_InitializeDefaults(false, false);
		}

		public LowPass( System.ComponentModel.IComponent root )
			: base( null, root, false )
		{
			// Raises m_InUpdate by one around initialization, which changes the m_InUpdate == 0
			// test that is passed to OpenVcl.
			this.m_InUpdate += 1;
			_VCL_InitializeDefaults( root != null, false);
			this.m_InUpdate -= 1;
		}

		public LowPass( System.ComponentModel.IContainer container )
			: base( container, null, false )
		{
			this.m_InUpdate += 1;
			_VCL_InitializeDefaults( container != null, false);
			this.m_InUpdate -= 1;
		}

		public LowPass( bool FormInitSection )
			: base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false);
		}

		public LowPass( System.ComponentModel.IComponent root, bool FormInitSection )
			: base( null, root, false )
		{
			// Raises m_InLayerUpdate instead of m_InUpdate while initializing.
			this.m_InLayerUpdate += 1;
			_VCL_InitializeDefaults( root != null, false);
			this.m_InLayerUpdate -= 1;
		}

		/// <summary>
		/// Runs no initialization of its own and only forwards the arguments to FrequencyFilter.
		/// </summary>
		protected LowPass( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default )
			: base( container, root, from_default )
		{
		}

		private static System.IntPtr _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The package handle is fetched before OpenVcl, and the result is not used further.
			System.IntPtr replay_temp = Ixvotix.SignalLab.Package.Get_Package();

			if( !Opened )
				OpenVcl( "TSLLowPass", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			base._VCL_InitializeDefaults( FormInitSection, true);

		}
	}
}
