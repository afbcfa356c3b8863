/*
 * Wraps the native inverse DFT component, adding a complex output source pin and one normalization
 * setting to the inherited input pin. Normalization uses the same buffering scheme as Dft: a
 * temporary storage object holds the value while no native handle exists, imported native
 * accessors are used once one does, and VCL_PopulateStorage and VCL_PopulateFromStorage move the
 * value between the two. _VCL_InitializeDefaults opens the native TSLInverseDft object, runs the
 * inherited initialization that creates the input pin, and then creates and registers the output
 * pin.
 */
namespace Ixvotix.SignalLab
{
	[System.ComponentModel.Description("Performs Real Inverse Discrete Fourier Transformation (Inverse DFT).")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[System.Drawing.ToolboxBitmap( typeof( LPResFinder ), "Ixvotix.SignalLab.InverseDft.bmp" )]
	[System.ComponentModel.ToolboxItem(true)]
	public class InverseDft : Ixvotix.SignalLab.BasicInverseDFTComponent
	{
		/// <summary>
		/// Created in _VCL_InitializeDefaults and replaced, not changed in place, by the OutputPin
		/// setter.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage< Ixvotix.SignalLab.FourierNormalization > Normalization;
		}
		private InverseDft.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		static InverseDft()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLInverseDft", "Ixvotix.SignalLab.InverseDft");
		}

		public static new void ____ForceInit____()
		{
		}

		public override bool Get_Has_Storage()
		{
			return !( __VCL_TMP_Storage__ == null );
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// Normalization is read before the snapshot is stored in the field, so the getter
				// still goes to the native object rather than the empty storage.
				InverseDft.__T_VCL_TMP_STORAGE__ VCL_TMP_TMP;
				VCL_TMP_TMP = new InverseDft.__T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != System.IntPtr.Zero )
				{
					VCL_TMP_TMP.Normalization.Set( this.Normalization );
				}
				__VCL_TMP_Storage__ = VCL_TMP_TMP;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			System.IntPtr tmpHandle;
			tmpHandle = Get_Own_Handle();
			if( ( tmpHandle != System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
			{
				InverseDft.__T_VCL_TMP_STORAGE__ VCL_TMP_TMP;
				VCL_TMP_TMP = __VCL_TMP_Storage__;
				// Clearing the field first routes the Normalization setter to the native call,
				// since a handle is present and storage is then null.
				__VCL_TMP_Storage__ = null;
				if( VCL_TMP_TMP.Normalization.IsAssigned() ) this.Normalization = VCL_TMP_TMP.Normalization.Get();
			}
			base.VCL_PopulateFromStorage();
		}
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Description("The Complex output pin of the Inverse DFT.")]
		[System.ComponentModel.Browsable(true)]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get
			{
				return __m_VCL_OutputPin;
			}
			set
			{
				// Releases the current pin, builds a new SourcePin from the assigned value under
				// the name OutputPin and registers it, then disposes the previously held instance.
				OpenWire.Proxy.SourcePin OldValue;
				OldValue = OutputPin;
	            Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_OutputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin((Vcl.IPinContainer)this, "OutputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
				OldValue.Dispose();
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.DefaultValue( Ixvotix.SignalLab.FourierNormalization.fnEnergy)]
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design",typeof( System.Drawing.Design.UITypeEditor ))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("The normalization type for the DFT operation.")]
		public virtual Ixvotix.SignalLab.FourierNormalization Normalization
		{
			get
			{
				return __VCL_Getter_Normalization( Ixvotix.SignalLab.FourierNormalization.fnEnergy );
			}
			set
			{
				// Storage is created on the first write when there is no handle. While storage
				// exists, even alongside a handle, the value stays buffered until
				// VCL_PopulateFromStorage moves it to the native object.
				if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new InverseDft.__T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Normalization.Set( value );
				}
				else
				{
					LocalImports.InverseDft.SLDft_o_TSLInverseDft_o_SetProperty_o_Normalization(Get_Own_Handle(),value);
				}
			}
		}

		/// <summary>
		/// Storage takes precedence over the native value, and the supplied default, fnEnergy from
		/// the property, is returned when neither exists.
		/// </summary>
		protected Ixvotix.SignalLab.FourierNormalization __VCL_Getter_Normalization( Ixvotix.SignalLab.FourierNormalization _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				return __VCL_TMP_Storage__.Normalization.Get();
			}
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				return LocalImports.InverseDft.SLDft_o_TSLInverseDft_o_GetProperty_o_Normalization(Get_Own_Handle());
			}
			return _default_value_;
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DefaultValue( null )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				return base.InternalData;
			}
			set
			{
				__VCL_SetBinaryDataProperty( value );
			}
		}
		/// <summary>
		/// One slot holds Normalization and the base entries follow. For example, fnEnergy with a
		/// null base array gives null; any other normalization with a null base gives a one-element
		/// array; a base array of length 2 gives length 3, with the base values at indices 1 and 2.
		/// </summary>
		public override int[] GetEnumsData()
		{
			int[] tmpInit;
			tmpInit = base.GetEnumsData();
			int Size = 1;
			if( tmpInit != null ) Size = Size + tmpInit.Length;
			int[] tmpRes = new int[Size];
			bool nonDefault = true;
			tmpRes[0] = (int)Normalization;
			if( Normalization != Ixvotix.SignalLab.FourierNormalization.fnEnergy ) nonDefault = false;
			if( tmpInit == null ) { if( nonDefault ) return null; else return tmpRes; }
			for( int _i = 0; _i < tmpInit.Length; _i++ ) tmpRes[_i+1] = tmpInit[_i];
			return tmpRes;
		}
		/// <summary>
		/// Consumes one entry at start_index and hands start_index + 1 to the base, matching the
		/// layout of GetEnumsData; an index at or past the end of the array changes nothing.
		/// </summary>
		public override void SetEnumsData( int[] enums, int start_index )
		{
			if( start_index >= enums.Length ) return;
			this.Normalization = (Ixvotix.SignalLab.FourierNormalization)enums[start_index];
			base.SetEnumsData( enums, start_index + 1 );
		}

		/// <summary>
		/// Registers the output pin first, then lets the inherited override register the input pin.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			base._VCL_UnRegisterPins();
		}

		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Only outside a counted update does this reinitialize the native instance; the buffered
		/// storage is dropped unless the call comes from a range add.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				this._VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) this.VCL_DestroyIntStorge();
			}
		}
		/// <summary>
		/// The three-argument constructors of BasicInverseDFTComponent and
		/// BasicInverseFourierComponent have empty bodies and only pass the call along, so this
		/// class's _VCL_InitializeDefaults drives the initialization.
		/// </summary>
		public InverseDft(  ) : base( null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
		public InverseDft( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			// With m_InUpdate raised, the third OpenVcl argument is false unless m_FromDesignMode
			// is set.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		public InverseDft( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}

		public InverseDft( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public InverseDft( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}
		protected InverseDft( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		static System.IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			if( !Opened )
			{
				// With Opened false, this level opens the native object; the inherited initializer
				// then receives true and creates the input pin, and the output pin is created
				// last.
				OpenVcl( "TSLInverseDft", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );
			}
			base._VCL_InitializeDefaults( FormInitSection, true );
	        Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin((Vcl.IPinContainer)this, "OutputPin");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
		}

		~InverseDft()
		{
			this.Dispose( false );
		}

		/// <summary>
		/// Removes the output pin from the registry, disposes it and clears the field before the
		/// base disposal handles the input pin.
		/// </summary>
		protected override void __INT_Disposed( bool disposing )
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			__m_VCL_OutputPin.Dispose();
			Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_OutputPin );
			base.__INT_Disposed( disposing );
		}
	}
}

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Native accessors exported by the package; the pin accessors take and return raw handles.
	/// </summary>
	class InverseDft
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true, EntryPoint = "SLDft_o_TSLInverseDft_o_GetProperty_o_OutputPin")]
		public static extern System.IntPtr SLDft_o_TSLInverseDft_o_GetProperty_o_OutputPin(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true, EntryPoint = "SLDft_o_TSLInverseDft_o_SetProperty_o_OutputPin")]
		public static extern void SLDft_o_TSLInverseDft_o_SetProperty_o_OutputPin(System.IntPtr _Instance, System.IntPtr _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true, EntryPoint = "SLDft_o_TSLInverseDft_o_GetProperty_o_Normalization")]
		public static extern Ixvotix.SignalLab.FourierNormalization SLDft_o_TSLInverseDft_o_GetProperty_o_Normalization(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", SetLastError = true, EntryPoint = "SLDft_o_TSLInverseDft_o_SetProperty_o_Normalization")]
		public static extern void SLDft_o_TSLInverseDft_o_SetProperty_o_Normalization(System.IntPtr _Instance, Ixvotix.SignalLab.FourierNormalization _Value);
	}
}
