/*
 * Wraps a native mask object, reached through a handle, that holds a list of integer bin values.
 * Every member forwards to an export of the native package declared in LocalImports.BinMask below,
 * so nothing is stored on the managed side and Count and Values are read fresh on each call. A
 * static constructor registers the native class name against this type once, and ____ForceInit____
 * lets a caller trigger that registration early.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.SignalLab
{
    [ToolboxItem(false)]
    [Description( "Array of Count integers holding the values of bins to be masked from statistic calculations." )]
    public class BinMask : OptionalDisabledPersistent
    {
        /// <summary>
        /// Runs once, before the type is first used, so the name pairing exists before any instance
        /// wraps a handle.
        /// </summary>
        static BinMask()
        {
            TGlobalMap.RegisterVclName( "TSLBinMask", "Ixvotix.SignalLab.BinMask" );
        }

        /// <summary>
        /// Has no body, but calling it still forces the static constructor above to run first.
        /// </summary>
        public static void ____ForceInit____()
        {
        }

        #region From Interface

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description( "The values of the BinMask." )]
        public virtual int get_Values( int Index )
        {
            return LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_GetProperty_o_Values( Get_Own_Handle(), Index );
        }

        /// <summary>
        /// Writes one element in place; like the getter, it passes Index through without checking
        /// it.
        /// </summary>
        public void set_Values( int Index, int value )
        {
            LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_SetProperty_o_Values( Get_Own_Handle(), Index, value );
        }
        #endregion
        #region Properties
        [Browsable(false)]
        [Description( "Returns the count of BinMasks." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Count
        {
            // Not cached, so a loop that tests Count on each pass makes a native call each time.
            get { return LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_GetProperty_o_Count( Get_Own_Handle() ); }
        }
        #endregion
        #region hide properties

        /// <summary>
        /// Hidden from the property grid yet still serialized by the designer, and
        /// DefaultValue(null) lets it skip writing a null value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(null)]
        [Browsable(false)]
        public override VclBinaryData InternalData
        {
            get { return base.InternalData; }
            // Reads use the base property as is, but writes go through __VCL_SetBinaryDataProperty
            // instead of the base setter.
            set { __VCL_SetBinaryDataProperty(value); }
        }
        #endregion
        #region Methods

        public void Clear()
        {
            LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_Method_o_Clear( Get_Own_Handle() );
        }

        public void Add( int AValue )
        {
            LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_Method_o_Add_o_Integer( Get_Own_Handle(), AValue );
        }

        /// <summary>
        /// Forwards to native for this handle; nothing on the managed side counts calls or checks
        /// that an EndUpdate follows.
        /// </summary>
        public void BeginUpdate()
        {
            LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_Method_o_BeginUpdate( Get_Own_Handle() );
        }

        public void EndUpdate()
        {
            LocalImports.BinMask.SLNoiseStats_o_TSLBinMask_o_Method_o_EndUpdate( Get_Own_Handle() );
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Empty, so it relies on the base default constructor; the other constructors pass
        /// container, property name, handle and source object straight to the base.
        /// </summary>
        public BinMask()
        {
        }

        public BinMask( IVclContainer container ) : base( container )
        {
        }

        public BinMask( IVclContainer container, string property_name ) : base( container, property_name )
        {
        }

        public BinMask( IVclContainer container, string property_name, BinMask other ) : base( container, property_name, other )
        {
        }

        public BinMask( IVclContainer container, IntPtr handle ) : base( container, handle )
        {
        }

        public BinMask( IVclContainer container, IntPtr handle, BinMask other ) : base( container, handle, other )
        {
        }

        public BinMask( IntPtr handle ) : base( handle )
        {
        }

        #endregion
    }
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Shares the name BinMask with the public class but lives in the LocalImports namespace, which
    /// is why the wrapper calls LocalImports.BinMask.
    /// </summary>
    internal class BinMask
    {
        /// <summary>
        /// With no EntryPoint given, each declaration binds to the export named like the method;
        /// SetLastError lets callers read the native error code with Marshal.GetLastWin32Error
        /// afterwards.
        /// </summary>
        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern int SLNoiseStats_o_TSLBinMask_o_GetProperty_o_Values( IntPtr _Instance, int Index );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern void SLNoiseStats_o_TSLBinMask_o_SetProperty_o_Values( IntPtr _Instance, int Index, int _Value );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern int SLNoiseStats_o_TSLBinMask_o_GetProperty_o_Count( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern void SLNoiseStats_o_TSLBinMask_o_Method_o_Clear( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern void SLNoiseStats_o_TSLBinMask_o_Method_o_Add_o_Integer( IntPtr _Instance, int AValue );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern void SLNoiseStats_o_TSLBinMask_o_Method_o_BeginUpdate( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern void SLNoiseStats_o_TSLBinMask_o_Method_o_EndUpdate( IntPtr _Instance );
    }
}
