/*
 * Wraps a native list of doubles as a VCL property. Count works in two modes. While
 * __VCL_TMP_Storage__ is set, reads and writes go to that storage, and VCL_PopulateFromStorage
 * later moves an assigned Count to the native object. With no storage, reads and writes go through
 * LocalImports.Reals to the native handle. Values, Clear, Add and the update bracket always go
 * straight to the handle. Copying from another Reals copies Count only.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Vcl;

// 003's own property class of the FIR taps (missing from the generated files), as DualReals with one value.

namespace Ixvotix.SignalLab
{
  [ToolboxItem( false )]
  [Description( "Array of Real(double) values." )]
  public class Reals : Vcl.VclProperty
  {
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

    static Reals()
    {
      TGlobalMap.RegisterVclName( "TSLReals", "Ixvotix.SignalLab.Reals" );
    }
    public static void ____ForceInit____()
    {
    }
    public override bool Get_Has_Storage()
    {
      return __VCL_TMP_Storage__ != null;
    }
    /// <summary>
    /// Creates the storage once and copies Count into it only when a native handle exists; without
    /// a handle the slot stays unassigned.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
      if( __VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
        if( Get_Own_Handle() != System.IntPtr.Zero )
          storage.Count.Set( Count );

        __VCL_TMP_Storage__ = storage;
      }
      base.VCL_PopulateStorage( InvalidateHandle );
    }
    /// <summary>
    /// Needs both a handle and storage, otherwise only the base runs. The storage is set to null
    /// before Count is assigned, so the Count setter finds no storage and writes to the native
    /// object. In the other order the value would land back in storage.
    /// </summary>
    public override void VCL_PopulateFromStorage()
    {
      System.IntPtr handle = Get_Own_Handle();
      if( handle != System.IntPtr.Zero && __VCL_TMP_Storage__ != null )
      {
        __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
        __VCL_TMP_Storage__ = null;
        if( storage.Count.IsAssigned() )
          Count = storage.Count.Get();
      }
      base.VCL_PopulateFromStorage();
    }
    [Description( "Returns the count of values in the array." )]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor))]
    [Browsable( true )]
    public virtual int Count
    {
      get	{ return __VCL_Getter_Count( 0 ); }
      set
      {
        // With neither a handle nor storage there is nowhere to send the value, so storage is
        // created and the value is kept for later.
        if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        // Storage takes precedence even when a handle exists. Example: new Reals() starts with
        // storage, so Count = 8 stores 8 and reads back 8 without any native call.
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.Count.Set( value );
          return;
        }
        LocalImports.Reals.SLFir_o_TSLReals_o_SetProperty_o_Count( Get_Own_Handle(), value );
      }
    }
    /// <summary>
    /// Sources are tried in order: storage, then the native object, then _default_value_, which
    /// Count passes as 0.
    /// </summary>
    protected int __VCL_Getter_Count( int _default_value_ )
    {
      if( __VCL_TMP_Storage__ != null )
        return __VCL_TMP_Storage__.Count.Get();

      if( Get_Own_Handle() != System.IntPtr.Zero )
        return LocalImports.Reals.SLFir_o_TSLReals_o_GetProperty_o_Count( Get_Own_Handle() );

      return _default_value_;
    }
    /// <summary>
    /// Values are read and written on the native object even while Count is buffered. They are
    /// hidden from serialization, unlike InternalData below.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description( "The values in the array." )]
    [Browsable( false )]
    public virtual double get_Values( int Index )
    {
      return LocalImports.Reals.SLFir_o_TSLReals_o_GetProperty_o_Values( Get_Own_Handle(), Index );
    }
    public void set_Values( int Index, double value )
    {
      LocalImports.Reals.SLFir_o_TSLReals_o_SetProperty_o_Values( Get_Own_Handle(), Index, value );
    }
    [DefaultValue( (string)null )]
    [Browsable( false )]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override Vcl.VclBinaryData InternalData
    {
      get	{ return base.InternalData; }
      set	{ base.__VCL_SetBinaryDataProperty( value ); }
    }
    public void Clear()
    {
      LocalImports.Reals.SLFir_o_TSLReals_o_Method_o_Clear( Get_Own_Handle() );
    }
    public void Add( double AValue )
    {
      LocalImports.Reals.SLFir_o_TSLReals_o_Method_o_Add_o_Real( Get_Own_Handle(), AValue );
    }
    public void BeginUpdate()
    {
      LocalImports.Reals.SLFir_o_TSLReals_o_Method_o_BeginUpdate( Get_Own_Handle() );
    }
    public void EndUpdate()
    {
      LocalImports.Reals.SLFir_o_TSLReals_o_Method_o_EndUpdate( Get_Own_Handle() );
    }
    /// <summary>
    /// Drops any buffered Count without writing it to the native object.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      __VCL_TMP_Storage__ = null;
      base.VCL_DestroyIntStorge();
    }
    /// <summary>
    /// A container that keeps storage puts this property into storage mode too. From other, only
    /// Count is copied: its buffered value if assigned, otherwise its current Count when it has
    /// storage or a handle. The Count setter then decides where the value goes.
    /// </summary>
    private void _VCL_InitMembers( Vcl.IVclContainer container, Reals other )
    {
      if( container != null && container.Get_Has_Storage() )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

      if( (object)other != null )
      {
        if( other.__VCL_TMP_Storage__ != null )
        {
          if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
            Count = other.__VCL_TMP_Storage__.Count.Get();
        }
        else if( other.Get_Has_Storage() || other.Get_Own_Handle() != System.IntPtr.Zero )
          Count = other.Count;
      }
    }
    public Reals()
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      _VCL_InitMembers( null, null );
    }
    public Reals( Vcl.IVclContainer container ) : base( container )
    {
      _VCL_InitMembers( container, null );
    }
    public Reals( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
      _VCL_InitMembers( container, null );
    }
    public Reals( Vcl.IVclContainer container, string property_name, Reals other ) : base( container, property_name, (Vcl.VclProperty)other )
    {
      _VCL_InitMembers( container, other );
    }
    public Reals( Vcl.IVclContainer container, System.IntPtr handle ) : base( container, handle )
    {
      _VCL_InitMembers( container, null );
    }
    public Reals( Vcl.IVclContainer container, System.IntPtr handle, Reals other ) : base( container, handle, (Vcl.VclProperty)other )
    {
      _VCL_InitMembers( container, other );
    }
    public Reals( System.IntPtr handle ) : base( handle )
    {
      _VCL_InitMembers( null, null );
    }
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<int> Count;
    }
  }
}
