/*
 * Exposes a native delay setting, counted both in samples and in seconds, as a designer property
 * object. Values written while no native handle exists, or while temporary storage is present, go
 * into a private storage object instead of the native instance. VCL_PopulateStorage snapshots the
 * native values into that storage. VCL_PopulateFromStorage writes assigned values back once a
 * handle exists, then drops the storage. Reads take the storage first, then the native object,
 * then the default 0.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Vcl;

// 003's own property class of the DelayLine's delay (missing from the generated files).
namespace Ixvotix.SignalLab
{
    [ToolboxItem( false )]
    [Description( "The delay in samples or time." )]
    public class DelayValue : Vcl.VclProperty
    {
        static DelayValue()
        {
            TGlobalMap.RegisterVclName( "TSLDelayValue", "Ixvotix.SignalLab.DelayValue" );
        }

        /// <summary>
        /// Calling it makes the runtime run the static constructor, which registers TSLDelayValue.
        /// </summary>
        public static void ____ForceInit____()
        {
        }

        /// <summary>
        /// True only while values are held locally rather than in the native object.
        /// </summary>
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // Snapshots native values only when a handle exists; otherwise the new storage
                // starts with both slots unassigned.
                if( Get_Own_Handle() != IntPtr.Zero )
                {
                    storage.Samples.Set( Samples );
                    storage.Time.Set( Time );
                }
                // Assigned after the reads above, because while this field is non-null the getters
                // return the storage, not the native values.
                __VCL_TMP_Storage__ = storage;
            }
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        public override void VCL_PopulateFromStorage()
        {
            IntPtr handle = Get_Own_Handle();
            if( handle != IntPtr.Zero && __VCL_TMP_Storage__ != null )
            {
                __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
                // Cleared before the assignments so the setters below write to the native object
                // instead of back into the storage.
                __VCL_TMP_Storage__ = null;
                // Only slots that were set are pushed; an unassigned slot leaves the native value
                // as it is.
                if( storage.Samples.IsAssigned() )
                    Samples = storage.Samples.Get();
                if( storage.Time.IsAssigned() )
                    Time = storage.Time.Get();
            }
            base.VCL_PopulateFromStorage();
        }

        [Description( "The delay in samples." )]
        [DefaultValue( 0 )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Browsable( true )]
        public virtual int Samples
        {
            get { return __VCL_Getter_Samples( 0 ); }
            set
            {
                // With no handle, storage is created on first write, so a detached instance keeps
                // the value.
                if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // Whenever storage exists the value stays local, even if a handle is present; it
                // reaches the native object only through VCL_PopulateFromStorage.
                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.Samples.Set( value );
                    return;
                }
                LocalImports.DelayValue.SLDelayLine_o_TSLDelayValue_o_SetProperty_o_Samples( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Lookup order is storage, then native handle, then _default_value_.
        /// </summary>
        protected int __VCL_Getter_Samples( int _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Samples.Get();

            if( Get_Own_Handle() != IntPtr.Zero )
                return LocalImports.DelayValue.SLDelayLine_o_TSLDelayValue_o_GetProperty_o_Samples( Get_Own_Handle() );

            return _default_value_;
        }

        [Description( "The delay in seconds; when not zero it is used instead of Samples." )]
        [DefaultValue( (double)0 )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Browsable( true )]
        public virtual double Time
        {
            get { return __VCL_Getter_Time( 0 ); }
            set
            {
                if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.Time.Set( value );
                    return;
                }
                LocalImports.DelayValue.SLDelayLine_o_TSLDelayValue_o_SetProperty_o_Time( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Same lookup order as __VCL_Getter_Samples, for the delay in seconds.
        /// </summary>
        protected double __VCL_Getter_Time( double _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Time.Get();

            if( Get_Own_Handle() != IntPtr.Zero )
                return LocalImports.DelayValue.SLDelayLine_o_TSLDelayValue_o_GetProperty_o_Time( Get_Own_Handle() );

            return _default_value_;
        }

        [DefaultValue( (string)null )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        public override Vcl.VclBinaryData InternalData
        {
            get { return base.InternalData; }
            // Writes go through the base's binary-data setter; reads return the base value.
            set { base.__VCL_SetBinaryDataProperty( value ); }
        }

        public override void VCL_DestroyIntStorge()
        {
            // Drops pending values without writing them to the native object.
            __VCL_TMP_Storage__ = null;
            base.VCL_DestroyIntStorge();
        }

        private void _VCL_InitMembers( Vcl.IVclContainer container, DelayValue other )
        {
            // Storage is created when the container itself holds storage, so this property follows
            // its owner's detached state.
            if( container != null && container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( (object)other != null )
            {
                // Copies only the assigned slots of other's pending storage, through this
                // instance's setters.
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Samples.IsAssigned() )
                        Samples = other.__VCL_TMP_Storage__.Samples.Get();
                    if( other.__VCL_TMP_Storage__.Time.IsAssigned() )
                        Time = other.__VCL_TMP_Storage__.Time.Get();
                }
                else if( other.Get_Has_Storage() || other.Get_Own_Handle() != IntPtr.Zero )
                {
                    // other has no storage on this branch, so its getters read its native object
                    // and both values are copied.
                    Samples = other.Samples;
                    Time = other.Time;
                }
            }
        }

        /// <summary>
        /// A parameterless instance has no handle, so storage is created up front and all values
        /// stay local until populated.
        /// </summary>
        public DelayValue()
        {
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _VCL_InitMembers( null, null );
        }

        public DelayValue( Vcl.IVclContainer container ) : base( container )
        {
            _VCL_InitMembers( container, null );
        }

        public DelayValue( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
        {
            _VCL_InitMembers( container, null );
        }

        public DelayValue( Vcl.IVclContainer container, string property_name, DelayValue other ) : base( container, property_name, other )
        {
            _VCL_InitMembers( container, other );
        }

        public DelayValue( Vcl.IVclContainer container, IntPtr handle ) : base( container, handle )
        {
            _VCL_InitMembers( container, null );
        }

        public DelayValue( Vcl.IVclContainer container, IntPtr handle, DelayValue other ) : base( container, handle, other )
        {
            _VCL_InitMembers( container, other );
        }

        public DelayValue( IntPtr handle ) : base( handle )
        {
            _VCL_InitMembers( null, null );
        }

        /// <summary>
        /// One slot per property; each slot tracks whether it was assigned.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<int> Samples;
            public Vcl.VclTmpStorage<double> Time;
        }

        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    }
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Entry points in the native package for reading and writing Samples and Time on a native
    /// instance handle.
    /// </summary>
    internal class DelayValue
    {
        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLDelayLine_o_TSLDelayValue_o_GetProperty_o_Samples", SetLastError = true )]
        public static extern int SLDelayLine_o_TSLDelayValue_o_GetProperty_o_Samples( IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLDelayLine_o_TSLDelayValue_o_SetProperty_o_Samples", SetLastError = true )]
        public static extern void SLDelayLine_o_TSLDelayValue_o_SetProperty_o_Samples( IntPtr _Instance, int _Value );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLDelayLine_o_TSLDelayValue_o_GetProperty_o_Time", SetLastError = true )]
        public static extern double SLDelayLine_o_TSLDelayValue_o_GetProperty_o_Time( IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLDelayLine_o_TSLDelayValue_o_SetProperty_o_Time", SetLastError = true )]
        public static extern void SLDelayLine_o_TSLDelayValue_o_SetProperty_o_Time( IntPtr _Instance, double _Value );
    }
}
