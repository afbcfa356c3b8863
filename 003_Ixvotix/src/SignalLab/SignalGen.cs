/*
 * Wraps a native signal generator whose waveform type, phase, amplitude, frequency, offset and
 * asymmetry are exposed as properties. Each getter reads a temporary storage object first, then
 * the native instance through imported entry points, then a fixed default. Setters write into
 * storage when it exists or when no handle exists yet, and otherwise call the native setter.
 * VCL_PopulateStorage snapshots all six values into new storage, and VCL_PopulateFromStorage
 * replays the assigned ones onto the native instance before discarding the storage. SignalType
 * also travels as the first element of the integer array built by GetEnumsData and read back by
 * SetEnumsData.
 */
using System;

namespace Ixvotix.SignalLab
{
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.ComponentModel.Description(@"Generates Tone(Sine Wave), Triangle, Rectangle, Ramp or DC signal.")]
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.SignalGen.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
	// 
	// TSLSignalGen
	// 
	public class SignalGen : Ixvotix.SignalLab.CommonRealGen
	{
		/// <summary>
		/// Maps the native class name to this managed type. The empty ____ForceInit____ below
		/// exists so that an ordinary call can make this run.
		/// </summary>
		static SignalGen()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLSignalGen", "Ixvotix.SignalLab.SignalGen");
		}

		public static void ____ForceInit____()
		{
		}

		/// <summary>
		/// When non-null, every stored property reads and writes here instead of at the native
		/// object. Get_Has_Storage reports whether it exists.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}

		/// <summary>
		/// Storage is created only when none exists, so earlier stored values survive a repeated
		/// call.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__() ;
				if( Get_Own_Handle() != IntPtr.Zero )
				{
					// With a live handle, each getter still reaches the native object here,
					// because the new storage is assigned to the field only after all six values
					// are copied.
					NewStorage.SignalType.Set( SignalType );
					NewStorage.Phase.Set( Phase );
					NewStorage.Amplitude.Set( Amplitude );
					NewStorage.Frequency.Set( Frequency );
					NewStorage.Offset.Set( Offset );
					NewStorage.Asymmetry.Set( Asymmetry );
				}
				__VCL_TMP_Storage__ = NewStorage ;
			}
			base.VCL_PopulateStorage( InvalidateHandle ) ;
		}

		public override void VCL_PopulateFromStorage()
		{
			IntPtr Handle = Get_Own_Handle();
			// Without a handle, the storage is kept for a later call; the base class runs in
			// either case.
			if( Handle != IntPtr.Zero )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__ ;
					// The field is cleared first so that the property setters below reach the
					// native object rather than writing back into the storage.
					__VCL_TMP_Storage__ = null ;
					// Only assigned slots are replayed, in the order SignalType, Phase, Amplitude,
					// Frequency, Offset, Asymmetry. Unset values keep whatever the native object
					// already holds.
					if( LocalStorage.SignalType.IsAssigned() )
						SignalType = (global::Ixvotix.SignalLab.SignalType) LocalStorage.SignalType.Get() ;

					if( LocalStorage.Phase.IsAssigned() )
						Phase = (double) LocalStorage.Phase.Get() ;

					if( LocalStorage.Amplitude.IsAssigned() )
						Amplitude = (double) LocalStorage.Amplitude.Get() ;

					if( LocalStorage.Frequency.IsAssigned() )
						Frequency = (double) LocalStorage.Frequency.Get() ;

					if( LocalStorage.Offset.IsAssigned() )
						Offset = (double) LocalStorage.Offset.Get() ;

					if( LocalStorage.Asymmetry.IsAssigned() )
						Asymmetry = (double) LocalStorage.Asymmetry.Get() ;

				}
			}
			base.VCL_PopulateFromStorage() ;
		}

		/// <summary>
		/// Hidden from designer property serialization. Its value is also carried in slot 0 of
		/// GetEnumsData. Tone is returned when there is neither storage nor a handle.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.DefaultValue(Ixvotix.SignalLab.SignalType.Tone)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description(@"The signal type - DC, Tone, Triangle, ChainSaw, Square or Jaehne.")]
		public virtual Ixvotix.SignalLab.SignalType SignalType
		{
			get
			{
				return __VCL_Getter_SignalType( Ixvotix.SignalLab.SignalType.Tone );
			}
			set
			{
				// Before a handle exists, the first write to any stored property creates the
				// storage. Later writes land there until VCL_PopulateFromStorage or
				// VCL_DestroyIntStorge clears it.
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.SignalType.Set( value );
					return ;
				}

				// Reached only when a handle exists and there is no storage.
				Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_SetProperty_o_SignalType( Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Storage takes priority even when a live handle exists. The native getter is used only
		/// without storage, and the default only when both are missing.
		/// </summary>
		protected Ixvotix.SignalLab.SignalType __VCL_Getter_SignalType( Ixvotix.SignalLab.SignalType _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.SignalType.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_SignalType( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Defaults to 0 and follows the same storage-first routing as SignalType.
		/// </summary>
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description(@"The initial Phase of the generated periodic signal.")]
		public virtual Double Phase
		{
			get
			{
				return __VCL_Getter_Phase( 0 );
			}
			set
			{
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Phase.Set( value );
					return ;
				}

				Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Phase( Get_Own_Handle(), value );
			}
		}

		protected Double __VCL_Getter_Phase( Double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Phase.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Phase( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Defaults to 20000. For example, with no handle and no writes, the getter returns 20000.
		/// After setting 1.5, it returns 1.5 from storage until the values are replayed onto the
		/// native object.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(20000)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description(@"The Amplitude of the generated signal.")]
		public virtual Double Amplitude
		{
			get
			{
				return __VCL_Getter_Amplitude( 20000 );
			}
			set
			{
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Amplitude.Set( value );
					return ;
				}

				Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Amplitude( Get_Own_Handle(), value );
			}
		}

		protected Double __VCL_Getter_Amplitude( Double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Amplitude.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Amplitude( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Defaults to 500, the value returned when there is neither storage nor a handle.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(500)]
		[System.ComponentModel.Description(@"The Frequency of the generated periodic signal.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual Double Frequency
		{
			get
			{
				return __VCL_Getter_Frequency( 500 );
			}
			set
			{
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Frequency.Set( value );
					return ;
				}

				Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Frequency( Get_Own_Handle(), value );
			}
		}

		protected Double __VCL_Getter_Frequency( Double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Frequency.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Frequency( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Defaults to 0, with the same storage, native and default order as the other properties.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description(@"The DC offset of the generated periodic signal.")]
		public virtual Double Offset
		{
			get
			{
				return __VCL_Getter_Offset( 0 );
			}
			set
			{
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Offset.Set( value );
					return ;
				}

				Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Offset( Get_Own_Handle(), value );
			}
		}

		protected Double __VCL_Getter_Offset( Double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Offset.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Offset( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Defaults to 0 and routes through storage or the native setter exactly as Phase does.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description(@"The Amplitude of generated triangle signal.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual Double Asymmetry
		{
			get
			{
				return __VCL_Getter_Asymmetry( 0 );
			}
			set
			{
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Asymmetry.Set( value );
					return ;
				}

				Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_SetProperty_o_Asymmetry( Get_Own_Handle(), value );
			}
		}

		protected Double __VCL_Getter_Asymmetry( Double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Asymmetry.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_Asymmetry( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Read-only, with no storage or default fallback. It always queries the native object with
		/// whatever Get_Own_Handle returns.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description(@"Returns the current phase of the signal generator")]
		public virtual Double CurrentPhase
		{
			get
			{
				return Ixvotix.SignalLab.LocalImports.SignalGen.SLSignalGen_o_TSLSignalGen_o_GetProperty_o_CurrentPhase( Get_Own_Handle() );
			}
		}

		/// <summary>
		/// Not shown in the property grid. Reads come from the base, and writes go through
		/// __VCL_SetBinaryDataProperty.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Browsable(false)]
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

		public override int[] GetEnumsData()
		{
			// Builds an array with this class's SignalType at index 0, followed by the base
			// class's values.
			int[] AEnums = base.GetEnumsData();

			// The length is one local slot plus the base array's length. For example, a base
			// result of [3, 5] gives a three-element array.
			int AIndex = 1;
			if( AEnums != null )
				AIndex += AEnums.Length;

			int[] Result = new int[AIndex ];

			// Tracks whether the local value is still the default, Tone.
			bool LocalValuesAreEmpty = true;
			Result[ 0 ] = (int) SignalType ;

			if( SignalType != Ixvotix.SignalLab.SignalType.Tone )
				LocalValuesAreEmpty = false;

			// With no base data and SignalType still Tone, null is returned, so nothing is
			// reported. With SignalType set to another member, a one-element array holding its
			// integer value is returned. When the base returned data, the loop shifts it one slot
			// right and the array is returned even if the local value is the default. For example,
			// with SignalType Tone and base data [3, 5], the result is [(int)Tone, 3, 5].
			if( AEnums == null )
			{
				if( LocalValuesAreEmpty )
					return null ;

				return Result;
			}
			else
				for( AIndex = 0; AIndex < AEnums.Length; ++AIndex )
					Result[ AIndex + 1 ] = AEnums[ AIndex ];

			return Result;
		}

		/// <summary>
		/// Reads the layout written by GetEnumsData. The element at start_index becomes SignalType,
		/// and the base class reads from start_index + 1. enums must not be null, since its Length
		/// is read first.
		/// </summary>
		public override void SetEnumsData( int[] enums, int start_index)
		{
			// When the index is past the end, SignalType is left unchanged and the base class is
			// not called.
			if( start_index >= enums.Length )
				return ;

			SignalType = (Ixvotix.SignalLab.SignalType) enums[ start_index ];

			base.SetEnumsData( enums, start_index + 1 ) ;
		}

		/// <summary>
		/// Dropping the storage sends later property reads and writes to the native object, or to
		/// the defaults when there is no handle.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null ;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Skipped while m_InUpdate is non-zero. Otherwise it opens the native instance, and it
		/// discards temporary storage unless called from an AddRange path.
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

		/// <summary>
		/// Passes from_default as true to the base, then opens the native instance.
		/// </summary>
		public SignalGen()
		:
			base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true)
		{
			_VCL_InitializeDefaults(false, false);			}

		public SignalGen(System.ComponentModel.IComponent root)
		:
			base((System.ComponentModel.IContainer)null, root, false)
		{
			// Raising the counter makes OpenVcl's third argument depend on Get_Has_Storage rather
			// than on m_InUpdate being zero.
			m_InUpdate++;
			_VCL_InitializeDefaults(!(root == null), false);
			m_InUpdate--;
		}

		public SignalGen(System.ComponentModel.IContainer container)
		:
			base(container, (System.ComponentModel.IComponent)null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(!(container == null), false);
			m_InUpdate--;
		}

		public SignalGen(bool FormInitSection)
		:
			base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false)
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}

		public SignalGen(System.ComponentModel.IComponent root, bool FormInitSection)
		:
			base((System.ComponentModel.IContainer)null, root, false)
		{
			// Adjusts m_InLayerUpdate rather than m_InUpdate, so the m_InUpdate == 0 test in
			// _VCL_InitializeDefaults is unaffected.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(!(root == null), false);
			m_InLayerUpdate--;
		}

		/// <summary>
		/// Only forwards to the base constructor; no native instance is opened here.
		/// </summary>
		protected SignalGen(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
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
			// Loads the package before opening; the returned pointer is discarded.
			_LoadVCLLibrary_() ;
			if( !Opened )
				OpenVcl("TSLSignalGen", FormInitSection, ( Get_Has_Storage() || m_InUpdate == 0 ), false);
				// Runs regardless of Opened and always passes true, so the base class does not
				// open the native object a second time.
				base._VCL_InitializeDefaults(FormInitSection, true);
		}

		/// <summary>
		/// Holds one VclTmpStorage slot per stored property. IsAssigned separates written slots
		/// from untouched ones when the values are replayed.
		/// </summary>
		private sealed class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<global::Ixvotix.SignalLab.SignalType> SignalType;
			public Vcl.VclTmpStorage<System.Double> Phase;
			public Vcl.VclTmpStorage<System.Double> Amplitude;
			public Vcl.VclTmpStorage<System.Double> Frequency;
			public Vcl.VclTmpStorage<System.Double> Offset;
			public Vcl.VclTmpStorage<System.Double> Asymmetry;
		}


	}
} // Ixvotix.SignalLab 
