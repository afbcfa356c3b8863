/*
 * Wraps native trigger settings that can be configured before a native instance exists, using a
 * buffer-then-replay scheme. Setters write into a private temporary store while there is no handle
 * or a store already exists. Getters read the store, then native code, then the DefaultValue
 * literal. VCL_PopulateStorage and VCL_PopulateFromStorage move values between the store and the
 * native object. The Edge enum is hidden from normal designer serialization and is instead packed
 * into the integer array that GetEnumsData builds and SetEnumsData reads back, both chaining to
 * the base class by position.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Ixvotix;
using Ixvotix.BasicLab;
using Ixvotix.SignalLab;

namespace Ixvotix.SignalLab
{
    #region Trigger

    [global::System.ComponentModel.ToolboxItem(false)]
    [global::System.ComponentModel.Description( @"Class for the triggering properties and settings." )]
    public class Trigger : global::Vcl.VclProperty
    {
        static Trigger()
        {
            global::Vcl.TGlobalMap.RegisterVclName( "TSLTrigger", "Ixvotix.SignalLab.Trigger" );
        }

        public static new void ____ForceInit____()
        {
        }

		#region Properties

        /// <summary>
        /// DefaultValue(100) and the literal passed to __VCL_Getter_MinimalDistance must agree. The
        /// designer compares against the attribute when deciding whether to serialize, while the
        /// getter returns the literal when there is neither a store nor a handle.
        /// </summary>
        [global::System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description( @"Specifies the minimal distance between triggers." )]
        [global::System.ComponentModel.DefaultValue( 100 )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [global::System.ComponentModel.Browsable( true )]
        public virtual int MinimalDistance
        {
            get
            {
                return __VCL_Getter_MinimalDistance( 100 );
            }

            set
            {
                // With a zero handle and no store, the first assignment creates the store, so
                // values set before binding are kept locally instead of going to native code.
                if( Get_Own_Handle() == System.IntPtr.Zero 
                    && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // A store, once present, takes every write even if a handle has been assigned
                // since; such values reach the native object only when VCL_PopulateFromStorage
                // replays them.
                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.MinimalDistance.Set( value );
                    return;
                }

                Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_MinimalDistance( Get_Own_Handle(), value );
                return;
            }
        }
        /// <summary>
        /// Lookup order is store, then native object, then the caller's default. Example: new
        /// Trigger() has a store, so the value comes from the store. new Trigger(handle) with a
        /// nonzero handle has none, so the value comes from native code. Only with neither does 100
        /// come back.
        /// </summary>
        protected int __VCL_Getter_MinimalDistance( int _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.MinimalDistance.Get();

            global::System.IntPtr own_handle = Get_Own_Handle();

            if( own_handle != System.IntPtr.Zero )
            return Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_MinimalDistance(own_handle);

            return _default_value_;
        }                        

        /// <summary>
        /// Unlike the other settings, Edge is hidden from designer serialization. Its value is
        /// written instead as the first slot of the array from GetEnumsData and restored by
        /// SetEnumsData.
        /// </summary>
        [global::System.ComponentModel.Description( @"Specifies the desired trigger edge." )]
        [global::System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Browsable( true )]
        [global::System.ComponentModel.DefaultValue( global::Ixvotix.SignalLab.TriggerEdge.Rising )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public virtual global::Ixvotix.SignalLab.TriggerEdge Edge
        {
            get
            {
                return __VCL_Getter_Edge( global::Ixvotix.SignalLab.TriggerEdge.Rising );
            }

            set
            {
                if( Get_Own_Handle() == System.IntPtr.Zero 
                    && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.Edge.Set( value );
                    return;
                }

                Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_Edge( Get_Own_Handle(), value );
                return;
            }
        }
        protected global::Ixvotix.SignalLab.TriggerEdge __VCL_Getter_Edge( global::Ixvotix.SignalLab.TriggerEdge _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Edge.Get();

            global::System.IntPtr own_handle = Get_Own_Handle();

            if( own_handle != System.IntPtr.Zero )
            return Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_Edge(own_handle);

            return _default_value_;
        }                        

        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [global::System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description( @"Specifies the desired trigger level." )]
        [global::System.ComponentModel.Browsable( true )]
        [global::System.ComponentModel.DefaultValue( 0 )]
        public virtual double Level
        {
            get
            {
                // The int literal 0 converts to 0.0 for the double parameter and is returned only
                // when there is neither a store nor a handle.
                return __VCL_Getter_Level( 0 );
            }

            set
            {
                if( Get_Own_Handle() == System.IntPtr.Zero 
                    && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.Level.Set( value );
                    return;
                }

                Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_Level( Get_Own_Handle(), value );
                return;
            }
        }
        protected double __VCL_Getter_Level( double _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Level.Get();

            global::System.IntPtr own_handle = Get_Own_Handle();

            if( own_handle != System.IntPtr.Zero )
            return Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_Level(own_handle);

            return _default_value_;
        }                        

        [global::System.ComponentModel.DefaultValue( 5 )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [global::System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description( @"Specifies the number of buffers to be kept in queue for synchronization between triggers." )]
        [global::System.ComponentModel.Browsable( true )]
        public virtual int SynchronizeTollerance
        {
            get
            {
                return __VCL_Getter_SynchronizeTollerance( 5 );
            }

            set
            {
                if( Get_Own_Handle() == System.IntPtr.Zero 
                    && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.SynchronizeTollerance.Set( value );
                    return;
                }

                Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_SynchronizeTollerance( Get_Own_Handle(), value );
                return;
            }
        }
        protected int __VCL_Getter_SynchronizeTollerance( int _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.SynchronizeTollerance.Get();

            global::System.IntPtr own_handle = Get_Own_Handle();

            if( own_handle != System.IntPtr.Zero )
            return Ixvotix.SignalLab.LocalImports.Trigger.SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_SynchronizeTollerance(own_handle);

            return _default_value_;
        }                        

        /// <summary>
        /// The getter passes through to the base class, and assignment is routed through the base
        /// helper __VCL_SetBinaryDataProperty. DefaultValue null means the designer treats a null
        /// value as unchanged.
        /// </summary>
        [global::System.ComponentModel.Browsable( false )]
        [global::System.ComponentModel.DefaultValue( (string)null )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public override global::Vcl.VclBinaryData InternalData
        {
            get
            {
                return base.InternalData;
            }
            set
            {
                base.__VCL_SetBinaryDataProperty( value );
            }
        }
        /// <summary>
        /// Packs Edge into slot 0 and appends the base class's array after it, so SetEnumsData can
        /// read the values back by position. Example: if the base returns null and Edge is 0 as an
        /// integer, the result is null. If the base returns {a, b}, the result is {Edge, a, b} with
        /// length 3, even when Edge is 0.
        /// </summary>
        public override int[] GetEnumsData()
        {
            int[] base_values = base.GetEnumsData();
            int base_len = 1;
            if( base_values != null )
                base_len += base_values.Length;

            int[] values = new int[base_len];

            // Stays true only while every value this class contributes is 0; a nonzero Edge clears
            // it.
            bool can_be_null = true;
 
            values[0] = (int)Edge;
            if( (int)Edge != 0 )
                can_be_null = false;

            // A null result is possible only when the base has nothing and Edge is 0. A non-null
            // base array always forces a full array so the base entries keep their offsets.
            if( base_values == null )
            {
                if( can_be_null )
                    return null;
            }
            else
                for( int i = 0; i < base_values.Length; ++i )
                    values[ i + 1 ] = base_values[ i ];

            return values;
        }

        /// <summary>
        /// Mirrors GetEnumsData: Edge comes from enums[start_index], and the base class continues
        /// at start_index + 1. Example: {e, a, b} with start_index 0 sets Edge from e, and the base
        /// reads from index 1. If start_index is at or past the end, neither Edge nor the base is
        /// touched. enums must not be null, because its Length is read first.
        /// </summary>
        public override void SetEnumsData( int[] enums, int start_index )
        {
            if( start_index >= enums.Length )
                return;

            // The cast accepts any integer, not only defined TriggerEdge members. The assignment
            // goes through the Edge setter, so the value lands in the store or the native object
            // by the usual rule.
            Edge = (global::Ixvotix.SignalLab.TriggerEdge)enums[ start_index ];
            base.SetEnumsData( enums, start_index + 1 );
        }

        #endregion Properties

        #region Construction

        /// <summary>
        /// Runs at the end of every constructor, after the base constructor. A container that
        /// reports storage makes this object buffer too. Values from other go through this object's
        /// setters, so they follow the same store-or-native rule as any assignment.
        /// </summary>
        private void _VCL_InitMembers( global::Vcl.IVclContainer container, global::Ixvotix.SignalLab.Trigger other )
        {
            if( container != null && container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( other != null )
            {
                // other is buffering, so only the fields it marks as assigned are copied; the rest
                // stay unassigned here.
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.MinimalDistance.IsAssigned() )
                        this.MinimalDistance = other.__VCL_TMP_Storage__.MinimalDistance.Get();

                    if( other.__VCL_TMP_Storage__.Edge.IsAssigned() )
                        this.Edge = other.__VCL_TMP_Storage__.Edge.Get();

                    if( other.__VCL_TMP_Storage__.Level.IsAssigned() )
                        this.Level = other.__VCL_TMP_Storage__.Level.Get();

                    if( other.__VCL_TMP_Storage__.SynchronizeTollerance.IsAssigned() )
                        this.SynchronizeTollerance = other.__VCL_TMP_Storage__.SynchronizeTollerance.Get();
                }
                else if( other.Get_Has_Storage() || other.Get_Own_Handle() != System.IntPtr.Zero )
                {
                    // other has no store but reports storage or a handle, so all four values are
                    // read through its getters and copied unconditionally.
                    this.MinimalDistance = other.MinimalDistance;
                    this.Edge = other.Edge;
                    this.Level = other.Level;
                    this.SynchronizeTollerance = other.SynchronizeTollerance;
                }
            }
        }

        /// <summary>
        /// A parameterless wrapper has no handle, so it starts with a store and keeps every setting
        /// locally until VCL_PopulateFromStorage runs with a handle.
        /// </summary>
        public Trigger() : base()
        {
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _VCL_InitMembers( null, null );
        }

		/// <summary>
		/// If the container reports storage, this object buffers too; otherwise no store exists
		/// until a setter runs while the handle is zero.
		/// </summary>
		public Trigger( global::Vcl.IVclContainer container )
			: base( container )
		{
            _VCL_InitMembers( container, null );
		}

        public Trigger( global::Vcl.IVclContainer container, string property_name )
            : base( container, property_name )
        {
            _VCL_InitMembers( container, null );
        }

        public Trigger( global::Vcl.IVclContainer container, string property_name, global::Ixvotix.SignalLab.Trigger other )
            : base( container, property_name, other )
        {
            _VCL_InitMembers( container, other );
        }

        public Trigger( global::Vcl.IVclContainer container, global::System.IntPtr handle )
            : base( container, handle )
        {
            _VCL_InitMembers( container, null );
        }

        public Trigger( global::Vcl.IVclContainer container, global::System.IntPtr handle, global::Ixvotix.SignalLab.Trigger other )
            : base( container, handle, other )
        {
            _VCL_InitMembers( container, other );
        }

        /// <summary>
        /// Wraps an existing native object without a container. No store is created, so with a
        /// nonzero handle, reads and writes go straight to native code.
        /// </summary>
        public Trigger( global::System.IntPtr handle ) : base( handle )
        {
            _VCL_InitMembers( null, null );
        }

        #endregion Construction
 
        #region Integration

        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

		/// <summary>
		/// Values are read through the getters while the new store is only a local variable. A
		/// getter that finds a store reads from it, so attaching the store first would copy the
		/// empty store onto itself. An existing store is left untouched, and the base call always
		/// runs.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ tmp_storage = new global::Ixvotix.SignalLab.Trigger.__T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != System.IntPtr.Zero )
                {
                    tmp_storage.MinimalDistance.Set(MinimalDistance);
                    tmp_storage.Edge.Set(Edge);
                    tmp_storage.Level.Set(Level);
                    tmp_storage.SynchronizeTollerance.Set(SynchronizeTollerance);
                }
                __VCL_TMP_Storage__ = tmp_storage;
            }
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			global::System.IntPtr own_handle = Get_Own_Handle();
			if( own_handle != System.IntPtr.Zero && __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ tmp_storage = __VCL_TMP_Storage__;
				// The store is detached before replaying so the setters below find no store and
				// call native code; if it stayed attached, they would only write back into the
				// store.
				__VCL_TMP_Storage__ = null;
				if( tmp_storage.MinimalDistance.IsAssigned() )
				      MinimalDistance = tmp_storage.MinimalDistance.Get();
				if( tmp_storage.Edge.IsAssigned() )
				      Edge = tmp_storage.Edge.Get();
				if( tmp_storage.Level.IsAssigned() )
				      Level = tmp_storage.Level.Get();
				if( tmp_storage.SynchronizeTollerance.IsAssigned() )
				      SynchronizeTollerance = tmp_storage.SynchronizeTollerance.Get();
			}
			base.VCL_PopulateFromStorage();
		}

        /// <summary>
        /// Drops buffered values without applying them. Afterwards a getter reads native code when
        /// there is a handle and returns the default otherwise.
        /// </summary>
        public override void VCL_DestroyIntStorge() {
            __VCL_TMP_Storage__ = null;
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Holds one VclTmpStorage per settable property, with Edge kept as the enum type;
        /// IsAssigned separates the fields that were set from those never touched. InternalData has
        /// no slot here.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public global::Vcl.VclTmpStorage<int> MinimalDistance;
            public global::Vcl.VclTmpStorage<global::Ixvotix.SignalLab.TriggerEdge> Edge;
            public global::Vcl.VclTmpStorage<double> Level;
            public global::Vcl.VclTmpStorage<int> SynchronizeTollerance;
        }

        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__  = null;

        #endregion Integration
    }
    #endregion Trigger
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Getter and setter pairs for the four settings. TriggerEdge crosses as its underlying integer
    /// value and Level as a double, and each setter takes the instance pointer followed by the
    /// value.
    /// </summary>
    internal class Trigger
    {
        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_MinimalDistance", SetLastError = true )]
        internal static extern int SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_MinimalDistance( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_MinimalDistance", SetLastError = true )]
        internal static extern void SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_MinimalDistance( global::System.IntPtr _Instance, int _Value );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_Edge", SetLastError = true )]
        internal static extern global::Ixvotix.SignalLab.TriggerEdge SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_Edge( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_Edge", SetLastError = true )]
        internal static extern void SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_Edge( global::System.IntPtr _Instance, global::Ixvotix.SignalLab.TriggerEdge _Value );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_Level", SetLastError = true )]
        internal static extern double SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_Level( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_Level", SetLastError = true )]
        internal static extern void SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_Level( global::System.IntPtr _Instance, double _Value );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_SynchronizeTollerance", SetLastError = true )]
        internal static extern int SLSnippetTrigger_o_TSLTrigger_o_GetProperty_o_SynchronizeTollerance( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_SynchronizeTollerance", SetLastError = true )]
        internal static extern void SLSnippetTrigger_o_TSLTrigger_o_SetProperty_o_SynchronizeTollerance( global::System.IntPtr _Instance, int _Value );
    }
}
