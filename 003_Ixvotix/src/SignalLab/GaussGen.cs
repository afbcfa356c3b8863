/*
 * Wraps a native Gaussian sample generator whose Mean, StdDev and Seed live either in a local
 * temporary storage object or in the native instance reached through LocalImports.GaussGen. While
 * there is no native handle, setters write to the storage. VCL_PopulateStorage snapshots the
 * native values into that storage, and VCL_PopulateFromStorage pushes them back once a handle
 * exists. Getters read the storage first, then the native instance, and otherwise fall back to the
 * default passed in. Constructors open the native object through _VCL_InitializeDefaults.
 */
using System;
using Vcl;

#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
    [System.ComponentModel.Description ( "Generates Gaussian distribution pseudo-random samples." )]
    [System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.GaussGen.bmp")]
    [System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
    public class GaussGen : CommonRealGen
    {
        /// <summary>
        /// Pending property values. Each slot reports through IsAssigned whether a value was set,
        /// so only values that were set are written back.
        /// </summary>
        class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<double> Mean = new VclTmpStorage<double>();
            public VclTmpStorage<double> StdDev = new VclTmpStorage<double>();
            public VclTmpStorage<uint> Seed = new VclTmpStorage<uint>();
        };

        /// <summary>
        /// While this is non-null, every property read and write goes to the storage instead of the
        /// native instance, even if a handle exists.
        /// </summary>
        __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        static GaussGen()
        {
            // Maps the native type name to this .NET type name once per process.
            Vcl.TGlobalMap.RegisterVclName( "TSLGaussGen", "Ixvotix.SignalLab.GaussGen" );
        }

        /// <summary>
        /// Calling this empty method forces the static constructor to run, so the name registration
        /// takes place.
        /// </summary>
        public static void ____ForceInit____()
        {
        }

        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                var xNewStorage = new __T_VCL_TMP_STORAGE__();
                
                // Without a handle there are no native values to copy, so the new storage starts
                // empty and any values set later fill it.
                if( Get_Own_Handle() != IntPtr.Zero )
                {
                    xNewStorage.Mean.Set( Mean );
                    xNewStorage.StdDev.Set( StdDev );
                    xNewStorage.Seed.Set( Seed );
                }

                __VCL_TMP_Storage__ = xNewStorage;
            }

            // The storage is created or kept before the base call, so both levels hold their
            // snapshot together.
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        public override void VCL_PopulateFromStorage()
        {
            var xHandle = Get_Own_Handle();

            if( xHandle != IntPtr.Zero && __VCL_TMP_Storage__ != null )
            {
                var xStorage = __VCL_TMP_Storage__;
                // The field is cleared before the setters run. Otherwise they would see the
                // storage and write back into it instead of calling the native setters.
                __VCL_TMP_Storage__ = null;

                // Unset slots are skipped so native defaults are kept. For example, if only StdDev
                // = 2.5 was set before the handle existed, only the native StdDev setter is
                // called, with 2.5.
                if( xStorage.Mean.IsAssigned() )
                    Mean = xStorage.Mean.Get();

                if( xStorage.StdDev.IsAssigned() )
                    StdDev = xStorage.StdDev.Get();

                if( xStorage.Seed.IsAssigned() )
                    Seed = xStorage.Seed.Get();
            }

            base.VCL_PopulateFromStorage();
        }
        
        [System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description ( "The Mean of the Gaussian distribution." )]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.DefaultValue ( 0 )]
        public virtual double /* GENERATOR TRACE: class System.Double*/ Mean
        {
            get
            {
                return __VCL_Getter_Mean( 0 );
            }
            set
            {
                // With no handle yet, storage is created on demand so the value survives until
                // VCL_PopulateFromStorage.
                if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Mean.Set( value );
                else
                    LocalImports.GaussGen.SLGaussGen_o_TSLGaussGen_o_SetProperty_o_Mean( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Lookup order is storage, then the native instance, then _default_value_. Mean passes 0
        /// as the fallback.
        /// </summary>
        protected double /* GENERATOR TRACE: class System.Double*/ __VCL_Getter_Mean( double /* GENERATOR TRACE: class System.Double*/ _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Mean.Get();

            if( Get_Own_Handle() != IntPtr.Zero )
                return LocalImports.GaussGen.SLGaussGen_o_TSLGaussGen_o_GetProperty_o_Mean( Get_Own_Handle() );

            return _default_value_;
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description ( "The Standard deviation of the Gaussian distribution." )]
        [System.ComponentModel.DefaultValue ( 9000 )]
        [System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public virtual double /* GENERATOR TRACE: class System.Double*/ StdDev
        {
            get
            {
                // With no storage and no handle this returns 9000, which matches the DefaultValue
                // attribute.
                return __VCL_Getter_StdDev( 9000 );
            }
            set
            {
                if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.StdDev.Set( value );
                else
                    LocalImports.GaussGen.SLGaussGen_o_TSLGaussGen_o_SetProperty_o_StdDev( Get_Own_Handle(), value );
            }
        }

        protected double /* GENERATOR TRACE: class System.Double*/ __VCL_Getter_StdDev( double /* GENERATOR TRACE: class System.Double*/ _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.StdDev.Get();

            if( Get_Own_Handle() != IntPtr.Zero )
                return LocalImports.GaussGen.SLGaussGen_o_TSLGaussGen_o_GetProperty_o_StdDev( Get_Own_Handle() );

            return _default_value_;
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description ( "Initial seed value for the pseudo-random number generation." )]
        [System.ComponentModel.DefaultValue ( 31192 )]
        [System.ComponentModel.Browsable(true)]
        public virtual uint Seed
        {
            get
            {
                // The fallback 31192 matches the DefaultValue attribute, so designer serialization
                // treats an unopened instance as holding the default.
                return __VCL_Getter_Seed( 31192 );
            }
            set
            {
                if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Seed.Set( value );
                else
                    LocalImports.GaussGen.SLGaussGen_o_TSLGaussGen_o_SetProperty_o_Seed( Get_Own_Handle(), value );
            }
        }

        protected uint __VCL_Getter_Seed( uint _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Seed.Get();

            if( Get_Own_Handle() != IntPtr.Zero )
                return LocalImports.GaussGen.SLGaussGen_o_TSLGaussGen_o_GetProperty_o_Seed( Get_Own_Handle() );

            return _default_value_;
        }

        public override void VCL_DestroyIntStorge()
        {
            // Discards pending values without applying them to the native instance.
            __VCL_TMP_Storage__ = null;

            base.VCL_DestroyIntStorge();
        }

        public override void MakeVCLInstance( bool FromAddRange )
        {
            // A non-zero m_InUpdate means a constructor is still initializing, so nothing is
            // reopened. A call from AddRange keeps the storage so it can still be applied.
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );

                if( ! FromAddRange )
                    VCL_DestroyIntStorge();
            }
        }

		// Default Constructor.
		public GaussGen( ) : base( (System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}

		public GaussGen( System.ComponentModel.IComponent root ) : base( (System.ComponentModel.IContainer)null, root, false )
		{
			// Raising m_InUpdate makes the m_InUpdate == 0 test in _VCL_InitializeDefaults fail if
			// it was zero, so the third OpenVcl argument depends only on m_FromDesignMode.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}

		public GaussGen( System.ComponentModel.IContainer container ) : base( container, (System.ComponentModel.IComponent)null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}

		public GaussGen( bool FormInitSection ) : base( (System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		public GaussGen( System.ComponentModel.IComponent root, bool FormInitSection ) : base( (System.ComponentModel.IContainer)null, root, false )
		{
			// This overload raises m_InLayerUpdate rather than m_InUpdate and derives the first
			// argument from root, not from FormInitSection.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}

protected GaussGen( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
{
}

		#region VCL.NET Interface Methods

		static nint _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The package is loaded before OpenVcl, so the native entry points can be resolved.
			_LoadVCLLibrary_();

			if( !Opened )
				OpenVcl( "TSLGaussGen", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			// Passing true as Opened tells the base call that OpenVcl has already run for this
			// instance.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		#endregion
    }
}

#pragma warning restore 1591
