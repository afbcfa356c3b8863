/*
 * Wraps a native pseudo-random generator as a designer component and exposes its Low, High and
 * Seed settings. When a native handle exists and no temporary storage is held, reads and writes
 * call the RandomGen local imports directly. When there is no handle, values are parked in a
 * private storage object. VCL_PopulateStorage fills that storage from the native instance, and
 * VCL_PopulateFromStorage replays the parked values once a handle exists, then drops the storage.
 */
namespace Ixvotix.SignalLab
{
	/// <summary>The RandomGen component generates randomly generated real-valued sequential data samples.</summary>

	[System.ComponentModel.Description("Generates pseudo-random Real(double) data samples.")]
	[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.RandomGen.bmp")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.ComponentModel.ToolboxItem(true)]
	public class RandomGen : CommonRealGen
	{	
        /// <summary>
        /// Holds one slot per property for values set while no native instance is reachable. A slot
        /// counts only after Set has been called, as IsAssigned reports.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
           	public Vcl.VclTmpStorage<double> Low;
			public Vcl.VclTmpStorage<double> High;
            public Vcl.VclTmpStorage<uint> Seed;
        }
        
		/// <summary>
		/// When null, reads and writes go to the native instance or to the defaults. When non-null,
		/// they go to this storage instead, even if a handle exists.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;		

		/// <summary>
		/// Calling this empty method is enough to run the static constructor, and with it the name
		/// registration.
		/// </summary>
		public static void ____ForceInit____()
		{
		}
	
		/// <summary>
		/// Maps the native class name TSLRandomGen to this .NET type once, before the first
		/// instance is created or any static member is used.
		/// </summary>
		static RandomGen()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLRandomGen", "Ixvotix.SignalLab.RandomGen" );
		}

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>Retains runtime property setting before the control handle is created.</summary>

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			// Storage is built only when none exists, so a second call does not overwrite values
			// that are already parked.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ __VCL_Storage__ = new __T_VCL_TMP_STORAGE__();
				// The properties are read while the field is still null, so each getter asks the
				// native instance rather than the new, empty storage. With a zero handle the
				// storage stays empty and later replays nothing.
				System.IntPtr _Temp_handle = Get_Own_Handle();
				if( _Temp_handle != System.IntPtr.Zero )
				{
					__VCL_Storage__.Low.Set( Low );
					__VCL_Storage__.High.Set( High );
                    __VCL_Storage__.Seed.Set( Seed );
                }
				__VCL_TMP_Storage__ = __VCL_Storage__;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>Retains runtime property setting on handle allocation.</summary>

		public override void VCL_PopulateFromStorage()
		{
			System.IntPtr _Temp_handle = Get_Own_Handle();
			if( _Temp_handle != System.IntPtr.Zero && __VCL_TMP_Storage__ != null )
			{
				// The field is cleared before the replay because each setter parks its value
				// whenever storage exists. With the field null and a live handle, the assignments
				// below reach the native setters. Only slots that were set are replayed.
				__T_VCL_TMP_STORAGE__ __VCL_Storage__ = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null; // Nullify this property setting is not going to be called recursively!
				if( __VCL_Storage__.Low.IsAssigned() ) Low = __VCL_Storage__.Low.Get();
				if( __VCL_Storage__.High.IsAssigned() ) High = __VCL_Storage__.High.Get();
				if( __VCL_Storage__.Seed.IsAssigned() ) Seed = __VCL_Storage__.Seed.Get();
			}
			base.VCL_PopulateFromStorage();
		}
		// Properties



		/// <summary>The minimum value for the generated signal.</summary>
		/// <remarks>
		/// <para>The default Low value for a RandomGen is: -20,000.</para>
		/// </remarks>
		/// <seealso cref="Ixvotix.SignalLab.RandomGen.High">RandomGen.High property</seealso>
        
		[System.ComponentModel.DefaultValue(-20000)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("The minimum value for the generated signal.")]
		public virtual double Low
		{
			get
			{
				return __VCL_Getter_Low( -20000d );
			}

			set
			{
				// Example: setting Low to 5 before any handle exists creates storage and parks 5.
				// Reading Low then returns 5 from storage, and VCL_PopulateFromStorage later sends
				// 5 to the native setter.
				if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				
				// Once storage exists, the value is parked even if a handle now exists. It reaches
				// the native instance only when VCL_PopulateFromStorage replays it.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Low.Set( value );
					return;
				}
				Ixvotix.SignalLab.LocalImports.RandomGen.SLRandomGen_o_TSLRandomGen_o_SetProperty_o_Low( Get_Own_Handle(), value );
			}
		}
		
		/// <summary>
		/// Reads in priority order: the storage slot if storage exists, else the native getter if a
		/// handle exists, else the caller's default, which the property passes as -20000.
		/// </summary>
		protected double __VCL_Getter_Low( double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				return __VCL_TMP_Storage__.Low.Get();
			}
			
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				return Ixvotix.SignalLab.LocalImports.RandomGen.SLRandomGen_o_TSLRandomGen_o_GetProperty_o_Low( Get_Own_Handle() );
			}
			else
			{
				return _default_value_;
			}
		}

		/// <summary>The maximum value for the generated signal.</summary>
		/// <remarks>
		/// <para>The default High value for a RandomGen is: 20,000.</para>
		/// </remarks>
		/// <seealso cref="Ixvotix.SignalLab.RandomGen.Low">RandomGen.Low property</seealso>
        
		[System.ComponentModel.DefaultValue(20000)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("The maximum value for the generated signal.")]
		public virtual double High
		{
			get
			{
				return __VCL_Getter_High( 20000d );
			}

			set
			{
				if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.High.Set( value );
					return;
				}
				Ixvotix.SignalLab.LocalImports.RandomGen.SLRandomGen_o_TSLRandomGen_o_SetProperty_o_High( Get_Own_Handle(), value );
			}
		}
		
		protected double __VCL_Getter_High( double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				return __VCL_TMP_Storage__.High.Get();
			}
			
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				return Ixvotix.SignalLab.LocalImports.RandomGen.SLRandomGen_o_TSLRandomGen_o_GetProperty_o_High( Get_Own_Handle() );
			}
			else
			{
				return _default_value_;
			}
		}

		/// <summary>Initial seed value for the pseudo-random number generation.</summary>
		/// <remarks>
		/// <para>The default RandomGen.Seed value is: 31192.</para>
		/// </remarks>
        
		[System.ComponentModel.DefaultValue(31192)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Initial seed value for the pseudo-random number generation.")]
		public virtual uint Seed
		{
			get
			{
				// Seed follows the same rules as Low and High. 31192 is returned only when there
				// is neither storage nor a native handle.
				return __VCL_Getter_Seed( 31192u );
			}

			set
			{
				if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Seed.Set( value );
					return;
				}
				Ixvotix.SignalLab.LocalImports.RandomGen.SLRandomGen_o_TSLRandomGen_o_SetProperty_o_Seed( Get_Own_Handle(), value );
			}
		}
		
		protected uint __VCL_Getter_Seed( uint _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				return __VCL_TMP_Storage__.Seed.Get();
			}
			
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				return Ixvotix.SignalLab.LocalImports.RandomGen.SLRandomGen_o_TSLRandomGen_o_GetProperty_o_Seed( Get_Own_Handle() );
			}
			else
			{
				return _default_value_;
			}
		}
		// Methods

		public override void VCL_DestroyIntStorge()
		{
			// Discards any parked values without sending them to the native instance, then calls
			// the base version.
			__VCL_TMP_Storage__ = null;
			
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Does nothing while m_InUpdate is raised. Otherwise it calls OpenVcl again through
			// _VCL_InitializeDefaults, and unless it was called from AddRange it also discards the
			// parked values.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					 VCL_DestroyIntStorge();
			}
		}
	
		public RandomGen() : base( ( System.ComponentModel.IContainer ) null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}

		public RandomGen( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			// Raising m_InUpdate around initialisation turns the OpenVcl flag m_FromDesignMode ||
			// m_InUpdate == 0 into just m_FromDesignMode. It also makes MakeVCLInstance do nothing
			// until the counter is lowered again.
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
		}
	
		public RandomGen( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
		}
	
		public RandomGen( bool FormInitSection ) : base( ( System.ComponentModel.IContainer ) null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
	
		public RandomGen( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			// This overload raises m_InLayerUpdate, not m_InUpdate, so the OpenVcl flag still sees
			// m_InUpdate unchanged. It passes root != null as FormInitSection.
			++m_InLayerUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InLayerUpdate;
		}

		protected RandomGen( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
	
		private static System.IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The package handle returned here is not kept.
			_LoadVCLLibrary_();

			// Opens a native TSLRandomGen instance only when the caller has not already done so.
			// It then calls the base with Opened set to true, because the instance is already open
			// at this level.
			if( !Opened )
				OpenVcl( "TSLRandomGen", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false ); 
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	}
}
