/*
 * Wraps a native snippet-settings object whose two integer settings can be read and written before
 * a native instance exists. Each setter writes into a private temporary store when there is no
 * handle or a store already exists, and otherwise calls the native setter. Each getter reads the
 * store first, then native code, then the DefaultValue literal. VCL_PopulateStorage snapshots
 * native values into the store, and VCL_PopulateFromStorage replays the assigned stored values
 * into the native object once a handle exists, then drops the store.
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
    #region DataSnippet

    [global::System.ComponentModel.Description( @"Class for the data snippet properties and settings." )]
    [global::System.ComponentModel.ToolboxItem(false)]
    public class DataSnippet : global::Vcl.VclProperty
    {
        static DataSnippet()
        {
            global::Vcl.TGlobalMap.RegisterVclName( "TSLDataSnippet", "Ixvotix.SignalLab.DataSnippet" );
        }

        public static new void ____ForceInit____()
        {
        }

		#region Properties

        /// <summary>
        /// DefaultValue(1024) and the literal passed to __VCL_Getter_Size must agree. The designer
        /// compares against the attribute when deciding whether to serialize, while the getter
        /// returns the literal when there is neither a store nor a handle.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [global::System.ComponentModel.Description( @"Specifies the size in samples of the snipped." )]
        [global::System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.DefaultValue( 1024 )]
        [global::System.ComponentModel.Browsable( true )]
        public virtual int Size
        {
            get
            {
                return __VCL_Getter_Size( 1024 );
            }

            set
            {
                // With a zero handle and no store, the first assignment creates the store, so a
                // value set before binding is kept locally instead of going to native code.
                if( Get_Own_Handle() == System.IntPtr.Zero 
                    && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // Once a store exists, it takes every write even if a handle has been assigned
                // since; such values reach the native object only when VCL_PopulateFromStorage
                // replays them.
                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.Size.Set( value );
                    return;
                }

                Ixvotix.SignalLab.LocalImports.DataSnippet.SLSnippetTrigger_o_TSLDataSnippet_o_SetProperty_o_Size( Get_Own_Handle(), value );
                return;
            }
        }
        /// <summary>
        /// Lookup order is store, then native object, then the caller's default. When a store is
        /// present, its entry is returned whether or not Size was set on it. The default is used
        /// only when there is neither a store nor a handle.
        /// </summary>
        protected int __VCL_Getter_Size( int _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Size.Get();

            global::System.IntPtr own_handle = Get_Own_Handle();

            if( own_handle != System.IntPtr.Zero )
            return Ixvotix.SignalLab.LocalImports.DataSnippet.SLSnippetTrigger_o_TSLDataSnippet_o_GetProperty_o_Size(own_handle);

            return _default_value_;
        }                        

        /// <summary>
        /// The default of 512 is half the default Size of 1024. The setter stores the value as
        /// given, without comparing it to Size.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
        [global::System.ComponentModel.DefaultValue( 512 )]
        [global::System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Browsable( true )]
        [global::System.ComponentModel.Description( @"Specifies the number of samples before the trigger." )]
        public virtual int SamplesBefore
        {
            get
            {
                return __VCL_Getter_SamplesBefore( 512 );
            }

            set
            {
                if( Get_Own_Handle() == System.IntPtr.Zero 
                    && __VCL_TMP_Storage__ == null )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                {
                    __VCL_TMP_Storage__.SamplesBefore.Set( value );
                    return;
                }

                Ixvotix.SignalLab.LocalImports.DataSnippet.SLSnippetTrigger_o_TSLDataSnippet_o_SetProperty_o_SamplesBefore( Get_Own_Handle(), value );
                return;
            }
        }
        protected int __VCL_Getter_SamplesBefore( int _default_value_ )
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.SamplesBefore.Get();

            global::System.IntPtr own_handle = Get_Own_Handle();

            if( own_handle != System.IntPtr.Zero )
            return Ixvotix.SignalLab.LocalImports.DataSnippet.SLSnippetTrigger_o_TSLDataSnippet_o_GetProperty_o_SamplesBefore(own_handle);

            return _default_value_;
        }                        

		#endregion Properties
        #region Construction

        /// <summary>
        /// Runs at the end of every constructor, after the base constructor. A container that
        /// reports storage makes this object buffer as well. Values from other are assigned through
        /// this object's own setters, so they land in the store or in the native object by the same
        /// rule as any other assignment.
        /// </summary>
        private void _VCL_InitMembers( global::Vcl.IVclContainer container, global::Ixvotix.SignalLab.DataSnippet other )
        {
            if( container != null && container.Get_Has_Storage() )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( other != null )
            {
                // other is buffering, so only the fields it marks as assigned are copied; fields
                // it never set stay unassigned here too.
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Size.IsAssigned() )
                        this.Size = other.__VCL_TMP_Storage__.Size.Get();

                    if( other.__VCL_TMP_Storage__.SamplesBefore.IsAssigned() )
                        this.SamplesBefore = other.__VCL_TMP_Storage__.SamplesBefore.Get();
                }
                else if( other.Get_Has_Storage() || other.Get_Own_Handle() != System.IntPtr.Zero )
                {
                    // other has no store but reports storage or a handle, so both values are read
                    // through its getters and copied unconditionally.
                    this.Size = other.Size;
                    this.SamplesBefore = other.SamplesBefore;
                }
            }
        }

        /// <summary>
        /// A parameterless wrapper has no handle, so it starts with a store and keeps every setting
        /// locally until VCL_PopulateFromStorage runs with a handle.
        /// </summary>
        public DataSnippet() : base()
        {
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            _VCL_InitMembers( null, null );
        }

		public DataSnippet( global::Vcl.IVclContainer container )
			: base( container )
		{
            _VCL_InitMembers( container, null );
		}

        public DataSnippet( global::Vcl.IVclContainer container, string property_name )
            : base( container, property_name )
        {
            _VCL_InitMembers( container, null );
        }

        public DataSnippet( global::Vcl.IVclContainer container, string property_name, global::Ixvotix.SignalLab.DataSnippet other )
            : base( container, property_name, other )
        {
            _VCL_InitMembers( container, other );
        }

        public DataSnippet( global::Vcl.IVclContainer container, global::System.IntPtr handle )
            : base( container, handle )
        {
            _VCL_InitMembers( container, null );
        }

        public DataSnippet( global::Vcl.IVclContainer container, global::System.IntPtr handle, global::Ixvotix.SignalLab.DataSnippet other )
            : base( container, handle, other )
        {
            _VCL_InitMembers( container, other );
        }

        /// <summary>
        /// Wraps an existing native object without a container. No store is created, so with a
        /// nonzero handle, reads and writes go straight to native code.
        /// </summary>
        public DataSnippet( global::System.IntPtr handle ) : base( handle )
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
		/// empty store onto itself. An existing store is left as it is.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ tmp_storage = new global::Ixvotix.SignalLab.DataSnippet.__T_VCL_TMP_STORAGE__();
                if( Get_Own_Handle() != System.IntPtr.Zero )
                {
                    tmp_storage.Size.Set(Size);
                    tmp_storage.SamplesBefore.Set(SamplesBefore);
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
				if( tmp_storage.Size.IsAssigned() )
				      Size = tmp_storage.Size.Get();
				if( tmp_storage.SamplesBefore.IsAssigned() )
				      SamplesBefore = tmp_storage.SamplesBefore.Get();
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
        /// Holds one VclTmpStorage per settable property; IsAssigned separates the fields that were
        /// set from those never touched.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public global::Vcl.VclTmpStorage<int> Size;
            public global::Vcl.VclTmpStorage<int> SamplesBefore;
        }

        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__  = null;

        #endregion Integration
    }
    #endregion DataSnippet
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Getter and setter entry points for both settings; each setter takes the instance pointer
    /// followed by the new value.
    /// </summary>
    internal class DataSnippet
    {
        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLDataSnippet_o_GetProperty_o_Size", SetLastError = true )]
        internal static extern int SLSnippetTrigger_o_TSLDataSnippet_o_GetProperty_o_Size( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLDataSnippet_o_SetProperty_o_Size", SetLastError = true )]
        internal static extern void SLSnippetTrigger_o_TSLDataSnippet_o_SetProperty_o_Size( global::System.IntPtr _Instance, int _Value );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLDataSnippet_o_GetProperty_o_SamplesBefore", SetLastError = true )]
        internal static extern int SLSnippetTrigger_o_TSLDataSnippet_o_GetProperty_o_SamplesBefore( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLDataSnippet_o_SetProperty_o_SamplesBefore", SetLastError = true )]
        internal static extern void SLSnippetTrigger_o_TSLDataSnippet_o_SetProperty_o_SamplesBefore( global::System.IntPtr _Instance, int _Value );
    }
}
