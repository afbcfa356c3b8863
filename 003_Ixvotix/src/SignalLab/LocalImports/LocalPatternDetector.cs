/*
 * Wraps the pattern-detector objects of VSSignalLabPkgD16.bpl as .NET types. P/Invoke entry points
 * in LocalImports read and write item properties through an object's native handle, and the public
 * classes route their properties to those calls. DetectedPatternItem and DetectedPattern are
 * read-only views of detection results. A native pattern-detected callback reaches managed
 * subscribers through a GCHandle that leads back to the handler, which raises
 * PatternDetectedEventArgs. PatternItem can exist before it has a native handle: its setters park
 * values in private storage, which VCL_PopulateFromStorage later writes to the native item and
 * VCL_PopulateStorage fills from it.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{

  /// <summary>
  /// Native getters for detection result items; each takes the item's native instance handle and
  /// returns one double, and there are no setters, matching the read-only properties of the public
  /// DetectedPatternItem.
  /// </summary>
  internal class DetectedPatternItem
  {
    /// <summary>
    /// SetLastError = true makes the marshaller save the native last-error code after the call, so
    /// it can be read with Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern double SLPatternDetector_o_TSLDetectedPatternItem_o_GetProperty_o_Sample( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern double SLPatternDetector_o_TSLDetectedPatternItem_o_GetProperty_o_Min( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern double SLPatternDetector_o_TSLDetectedPatternItem_o_GetProperty_o_Max( IntPtr _Instance );
  }
}

namespace Ixvotix.SignalLab
{

  /// <summary>
  /// Carries the DetectedPattern built from the native callback's pattern pointer to managed
  /// subscribers of the pattern-detected event.
  /// </summary>
  public class PatternDetectedEventArgs : System.EventArgs
  {
    private DetectedPattern _m_APattern;
    public DetectedPattern Pattern
    {
      get
      {
        return _m_APattern;
      }
    }

    public PatternDetectedEventArgs( DetectedPattern _a_APattern )
    {
      _m_APattern = _a_APattern;
    }
  }

  /// <summary>
  /// Bridges a native pattern-detected callback to a managed PatternDetectedEvent: native code gets
  /// a static function pointer plus a pointer made from this handler's GCHandle, and each call is
  /// routed to the handler's callback with mOwner as sender.
  /// </summary>
  public abstract class _TSLPatternDetectedEvent_EventHandler_ : Vcl._VCLBasicEventHandler_< SignalLab.PatternDetectedEvent >
  {
    /// <summary>
    /// Holds the delegate handed to native code; keeping it in a field keeps it reachable while
    /// native code may still call it, and a non-null value marks the callback as already
    /// registered.
    /// </summary>
    private CallbackDelegateType m_Delegate;

    /// <summary>
    /// Each concrete handler implements this to pass the VCL handle, callback and GCHandle pointer
    /// to the native setter for its own event.
    /// </summary>
    protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );

    public _TSLPatternDetectedEvent_EventHandler_( object aOwner ) : base( aOwner )
    {
    }

    /// <summary>
    /// P1 is not used; the sender passed on is always mOwner, and P2 arrives already wrapped as a
    /// DetectedPattern.
    /// </summary>
    private void Dispatch( System.Object P1, SignalLab.DetectedPattern P2 )
    {
      this.mCallBack( this.mOwner, new PatternDetectedEventArgs( P2 ) );
    }

    /// <summary>
    /// Callback entry point. __Instance__ is the pointer made from this handler's GCHandle in
    /// AddReffInt, so FromIntPtr recovers the handler; __Handler__Instance__ is ignored, and P2, a
    /// native pattern pointer, is wrapped in a new DetectedPattern before dispatch.
    /// </summary>
    private static void StaticDispatch( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, IntPtr P2 )
    {
      GCHandle __Handle__ = GCHandle.FromIntPtr( __Instance__ );
      var __HandlerInstance__ = ( _TSLPatternDetectedEvent_EventHandler_ ) __Handle__.Target;
      __HandlerInstance__.Dispatch( P1, new SignalLab.DetectedPattern( P2 ) );
    }

    /// <summary>
    /// Dropping the delegate lets the next AddReffInt with a non-zero handle register the callback
    /// again.
    /// </summary>
    protected override void IntClearDelegate()
    {
      m_Delegate = null;
    }

    /// <summary>
    /// Registers at most once and only for a non-zero handle: a call while m_Delegate is set, or
    /// one with IntPtr.Zero, does nothing.
    /// </summary>
    protected override void AddReffInt( IntPtr aHandle )
    {
      if( ( m_Delegate == null ) && ( aHandle != System.IntPtr.Zero ) )
      {
        m_Delegate = StaticDispatch;
        // The explicit conversion yields the raw pointer of this handler's GCHandle, which
        // StaticDispatch later receives as __Instance__ and turns back into the handler.
        IntPtr __InstancePtr__ = ( IntPtr )( this.GCHandle );
        RegisterDelegate( aHandle, m_Delegate, __InstancePtr__ );
      }
    }

    /// <summary>
    /// StaticDispatch has this exact signature, which is what lets it be assigned to m_Delegate.
    /// </summary>
    protected delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, IntPtr P2 );
  }

  /// <summary>
  /// Read-only view of one detected pattern item; every property read goes straight to the native
  /// object through its own handle, with no local storage and no fallback for a zero handle, unlike
  /// PatternItem.
  /// </summary>
  [System.ComponentModel.ToolboxItem( false )]
  [System.ComponentModel.Description( "Detected pattern item class." )]
  public class DetectedPatternItem : Vcl.VclProperty
  {
    /// <summary>
    /// Maps the native class name TSLDetectedPatternItem to this .NET type name in the global map;
    /// as a static constructor it runs once, before the type is first used.
    /// </summary>
    static DetectedPatternItem()
    {
      Vcl.TGlobalMap.RegisterVclName( "TSLDetectedPatternItem", "Ixvotix.SignalLab.DetectedPatternItem" );
    }

    /// <summary>
    /// Calling this runs the static constructor if it has not run yet, which performs the name
    /// registration.
    /// </summary>
    public static void ____ForceInit____()
    {
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.Description( "Returns the sample position of the pattern item." )]
    public virtual double Sample
    {
      get
      {
        return SignalLab.LocalImports.DetectedPatternItem.SLPatternDetector_o_TSLDetectedPatternItem_o_GetProperty_o_Sample( this.Get_Own_Handle() );
      }
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.Description( "Returns the minimal value of the pattern item." )]
    public virtual double Min
    {
      get
      {
        return SignalLab.LocalImports.DetectedPatternItem.SLPatternDetector_o_TSLDetectedPatternItem_o_GetProperty_o_Min( this.Get_Own_Handle() );
      }
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.Description( "Returns the maximal value of the pattern item." )]
    public virtual double Max
    {
      get
      {
        return SignalLab.LocalImports.DetectedPatternItem.SLPatternDetector_o_TSLDetectedPatternItem_o_GetProperty_o_Max( this.Get_Own_Handle() );
      }
    }

    // Constructors ...
    public DetectedPatternItem()
    {
    }

    public DetectedPatternItem( Vcl.IVclContainer container ) : base( container )
    {
    }

    public DetectedPatternItem( Vcl.IVclContainer container, System.String property_name ) : base( container, property_name )
    {
    }

    public DetectedPatternItem( Vcl.IVclContainer container, System.String property_name, DetectedPatternItem other ) : base( container, property_name, other )
    {
    }

    /// <summary>
    /// The handle overloads wrap an existing native item; the other constructors only pass their
    /// arguments on to the base class.
    /// </summary>
    public DetectedPatternItem( Vcl.IVclContainer container, IntPtr handle ) : base( container, handle )
    {
    }

    public DetectedPatternItem( Vcl.IVclContainer container, IntPtr handle, DetectedPatternItem other ) : base( container, handle, other )
    {
    }

    public DetectedPatternItem( IntPtr handle ) : base( handle )
    {
    }
  }

  /// <summary>
  /// List of DetectedPatternItem objects for one detected pattern, held by the generic VCL
  /// object-list base; StaticDispatch creates one from the native pointer each time a pattern is
  /// reported.
  /// </summary>
  [System.ComponentModel.ToolboxItem( false )]
  [System.ComponentModel.Description( "Detected pattern class." )]
  public class DetectedPattern : Vcl.VclGenericObjectListProperty<SignalLab.DetectedPatternItem>
  {
    /// <summary>
    /// Registers TSLDetectedPattern so the global map pairs the native class with this type.
    /// </summary>
    static DetectedPattern()
    {
      Vcl.TGlobalMap.RegisterVclName( "TSLDetectedPattern", "Ixvotix.SignalLab.DetectedPattern" );
    }

    public static void ____ForceInit____()
    {
    }

    public DetectedPattern()
    {
    }

    public DetectedPattern( Vcl.IVclContainer container ) : base( container )
    {
    }

    public DetectedPattern( Vcl.IVclContainer container, System.String property_name ) : base( container, property_name )
    {
    }

    public DetectedPattern( Vcl.IVclContainer container, System.String property_name, DetectedPattern other ) : base( container, property_name, other )
    {
    }

    public DetectedPattern( Vcl.IVclContainer container, IntPtr handle ) : base( container, handle )
    {
    }

    public DetectedPattern( Vcl.IVclContainer container, IntPtr handle, DetectedPattern other ) : base( container, handle, other )
    {
    }

    /// <summary>
    /// Used by StaticDispatch to wrap the pattern pointer delivered by a native callback.
    /// </summary>
    public DetectedPattern( IntPtr handle ) : base( handle )
    {
    }
  }

  /// <summary>
  /// Editable pattern item whose Sample, Min and Max live either in private storage or on the
  /// native item. While storage exists, reads and writes use it even if a handle is present;
  /// without storage they go to the native item, and with neither, reads return 0.
  /// </summary>
  [System.ComponentModel.Description( "Pattern item class." )]
  [System.ComponentModel.ToolboxItem( false )]
  public class PatternItem : Vcl.VclCollectionItem
  {
    static PatternItem()
    {
      Vcl.TGlobalMap.RegisterVclName( "TSLPatternItem", "Ixvotix.SignalLab.PatternItem" );
    }

    public static void ____ForceInit____()
    {
    }

    /// <summary>
    /// Reports storage only while __VCL_TMP_Storage__ exists; VCL_PopulateFromStorage and
    /// VCL_DestroyIntStorge set it back to null.
    /// </summary>
    public override bool Get_Has_Storage()
    {
      return !( __VCL_TMP_Storage__ == null );
    }

    /// <summary>
    /// Values are read while storage is still null, so the getters fetch them from the native item;
    /// with a zero handle the new storage has nothing assigned. Storage that already exists is kept
    /// unchanged, and InvalidateHandle only goes to the base.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
      if( __VCL_TMP_Storage__ == null )
      {
        var _tmp = new __T_VCL_TMP_STORAGE__();
        if( this.Get_Own_Handle() != System.IntPtr.Zero )
        {
          _tmp.Sample.Set( Sample );
          _tmp.Min.Set( Min );
          _tmp.Max.Set( Max );
        }

        __VCL_TMP_Storage__ = _tmp;
      }

      base.VCL_PopulateStorage( InvalidateHandle );
    }

    /// <summary>
    /// Pushes stored values to the native item and drops the storage, but only when both a handle
    /// and storage exist; otherwise only the base call runs.
    /// </summary>
    public override void VCL_PopulateFromStorage()
    {
      var _tmp = this.Get_Own_Handle();
      if( ( _tmp != System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
      {
        var __StorageCopy__ = __VCL_TMP_Storage__;
        // Storage is cleared before the assignments so the setters see no storage and a non-zero
        // handle and write through to native code instead of back into storage.
        __VCL_TMP_Storage__ = null;

        // Only assigned values are written; for example, after only Min = 2 was set, only Min is
        // pushed and Sample and Max keep their native values.
        if( __StorageCopy__.Sample.IsAssigned() )
          Sample = __StorageCopy__.Sample.Get();

        if( __StorageCopy__.Min.IsAssigned() )
          Min = __StorageCopy__.Min.Get();

        if( __StorageCopy__.Max.IsAssigned() )
          Max = __StorageCopy__.Max.Get();
      }

      base.VCL_PopulateFromStorage();
    }

    /// <summary>
    /// Pending values for an item whose storage is active; each field records whether it was
    /// assigned, which the copy steps check before writing.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<double> Sample;
      public Vcl.VclTmpStorage<double> Min;
      public Vcl.VclTmpStorage<double> Max;
    }

    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    [System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof ( System.Drawing.Design.UITypeEditor ) ) ]
    [System.ComponentModel.Description( "Specifies the sample position of the pattern item." )]
    [System.ComponentModel.DefaultValue( 0 ) ]
    [System.ComponentModel.Browsable( true ) ]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    public virtual double Sample
    {
      get
      {
        return __VCL_Getter_Sample( 0 );
      }
      // Routing: with no handle and no storage, storage is created so the value is not lost; with
      // storage present the value goes there even when a handle exists; only with a handle and no
      // storage does it reach the native item.
      set
      {
        if( ( this.Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.Sample.Set( value );
          return;
        }

        SignalLab.LocalImports.PatternItem.SLPatternDetector_o_TSLPatternItem_o_SetProperty_o_Sample( this.Get_Own_Handle(), value );
      }
    }

    /// <summary>
    /// Reads storage first, then the native item, then returns _default_value_; the property getter
    /// passes 0, matching the DefaultValue attribute.
    /// </summary>
    protected double __VCL_Getter_Sample( double _default_value_ )
    {
      if( __VCL_TMP_Storage__ != null )
        return __VCL_TMP_Storage__.Sample.Get();

      if( Get_Own_Handle() != System.IntPtr.Zero )
        return SignalLab.LocalImports.PatternItem.SLPatternDetector_o_TSLPatternItem_o_GetProperty_o_Sample( this.Get_Own_Handle() );

      return _default_value_;
    }

    [System.ComponentModel.DefaultValue( 0 ) ]
    [System.ComponentModel.Description( "Specifies the minimal value of the pattern item." )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [System.ComponentModel.Browsable( true ) ]
    [System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof ( System.Drawing.Design.UITypeEditor ) ) ]
    public virtual double Min
    {
      get
      {
        return __VCL_Getter_Min( 0 );
      }
      // Same routing as the Sample setter: storage is created when there is neither handle nor
      // storage, and is used whenever it exists.
      set
      {
        if( ( this.Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.Min.Set( value );
          return;
        }

        SignalLab.LocalImports.PatternItem.SLPatternDetector_o_TSLPatternItem_o_SetProperty_o_Min( this.Get_Own_Handle(), value );
      }
    }

    /// <summary>
    /// Same storage, native, default order as __VCL_Getter_Sample.
    /// </summary>
    protected double __VCL_Getter_Min( double _default_value_ )
    {
      if( __VCL_TMP_Storage__ != null )
        return __VCL_TMP_Storage__.Min.Get();

      if( Get_Own_Handle() != System.IntPtr.Zero )
        return SignalLab.LocalImports.PatternItem.SLPatternDetector_o_TSLPatternItem_o_GetProperty_o_Min( this.Get_Own_Handle() );

      return _default_value_;
    }

    [System.ComponentModel.DefaultValue( 0 ) ]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
    [System.ComponentModel.Description( "Specifies the maximal value of the pattern item." )]
    [System.ComponentModel.Browsable( true ) ]
    [System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof ( System.Drawing.Design.UITypeEditor ) ) ]
    public virtual double Max
    {
      get
      {
        return __VCL_Getter_Max( 0 );
      }
      // Same routing as the Sample setter.
      set
      {
        if( ( this.Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.Max.Set( value );
          return;
        }

        SignalLab.LocalImports.PatternItem.SLPatternDetector_o_TSLPatternItem_o_SetProperty_o_Max( this.Get_Own_Handle(), value );
      }
    }

    /// <summary>
    /// Same storage, native, default order as __VCL_Getter_Sample.
    /// </summary>
    protected double __VCL_Getter_Max( double _default_value_ )
    {
      if( __VCL_TMP_Storage__ != null )
        return __VCL_TMP_Storage__.Max.Get();

      if( Get_Own_Handle() != System.IntPtr.Zero )
        return SignalLab.LocalImports.PatternItem.SLPatternDetector_o_TSLPatternItem_o_GetProperty_o_Max( this.Get_Own_Handle() );

      return _default_value_;
    }

    /// <summary>
    /// Discards pending values without writing them to native code, then lets the base class clear
    /// its own storage.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      __VCL_TMP_Storage__ = null;

      base.VCL_DestroyIntStorge();
    }

    /// <summary>
    /// Shared constructor step. A container with storage gives this item storage too, so values
    /// copied from other stay local instead of reaching native code. Copying prefers other's
    /// storage and takes only assigned fields; otherwise, if other has storage or a handle, all
    /// three values are read through its getters.
    /// </summary>
    private void _VCL_InitMembers( Vcl.IVclContainer container, PatternItem other )
    {
      if( ( container != null ) && container.Get_Has_Storage() )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

      // Copying an item onto itself is not expected; Debug.Assert checks this only in Debug
      // builds.
      System.Diagnostics.Debug.Assert( this != other );
      if( other != null )
      {
        if( other.__VCL_TMP_Storage__ != null )
        {
          if( other.__VCL_TMP_Storage__.Sample.IsAssigned() )
            Sample = other.__VCL_TMP_Storage__.Sample.Get();
          if( other.__VCL_TMP_Storage__.Min.IsAssigned() )
            Min = other.__VCL_TMP_Storage__.Min.Get();
          if( other.__VCL_TMP_Storage__.Max.IsAssigned() )
            Max = other.__VCL_TMP_Storage__.Max.Get();

        }
        else if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != System.IntPtr.Zero ) )
        {
          // Each assignment follows the setter routing, so it lands in this item's storage or on
          // its native object.
          Sample = other.Sample;
          Min = other.Min;
          Max = other.Max;
        }
      }
    }

    // Constructors ...
    public PatternItem()
    {
      // An item with no container and no handle starts with storage, so values set before it gets
      // a native object are held.
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      _VCL_InitMembers( null, null );
    }

    public PatternItem( Vcl.IVclContainer container ) : base( container )
    {
      _VCL_InitMembers( container, null );
    }

    public PatternItem( Vcl.IVclContainer container, System.String property_name ) : base( container, property_name )
    {
      _VCL_InitMembers( container, null );
    }

    /// <summary>
    /// The overloads that take other copy its values after base construction through
    /// _VCL_InitMembers.
    /// </summary>
    public PatternItem( Vcl.IVclContainer container, System.String property_name, PatternItem other ) : base( container, property_name, other )
    {
      _VCL_InitMembers( container, other );
    }

    public PatternItem( Vcl.IVclContainer container, IntPtr handle ) : base( container, handle )
    {
      _VCL_InitMembers( container, null );
    }

    public PatternItem( Vcl.IVclContainer container, IntPtr handle, PatternItem other ) : base( container, handle, other )
    {
      _VCL_InitMembers( container, other );
    }

    /// <summary>
    /// Wraps an existing native item; with no container and no other, _VCL_InitMembers does
    /// nothing, so no storage is created.
    /// </summary>
    public PatternItem( IntPtr handle ) : base( handle )
    {
      _VCL_InitMembers( null, null );
    }
  }

  namespace LocalImports
  {

    /// <summary>
    /// Native getters and setters for TSLPatternItem; PatternItem calls them only when its handle
    /// is non-zero and no storage is active.
    /// </summary>
    internal class PatternItem
    {
      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      public static extern double SLPatternDetector_o_TSLPatternItem_o_GetProperty_o_Sample( IntPtr _Instance );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      public static extern void SLPatternDetector_o_TSLPatternItem_o_SetProperty_o_Sample( IntPtr _Instance, double _Value );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      public static extern double SLPatternDetector_o_TSLPatternItem_o_GetProperty_o_Min( IntPtr _Instance );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      public static extern void SLPatternDetector_o_TSLPatternItem_o_SetProperty_o_Min( IntPtr _Instance, double _Value );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      public static extern double SLPatternDetector_o_TSLPatternItem_o_GetProperty_o_Max( IntPtr _Instance );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      public static extern void SLPatternDetector_o_TSLPatternItem_o_SetProperty_o_Max( IntPtr _Instance, double _Value );
    }
  }

  /// <summary>
  /// Collection of PatternItem edited in the designer through PatternsCollectionEditor; the indexer
  /// and the add, insert and remove members pass straight to the base collection.
  /// </summary>
  [System.ComponentModel.Editor( "PatternsCollectionEditor, Ixvotix.SignalLab.Design", typeof ( System.Drawing.Design.UITypeEditor ) ) ]
  public class Patterns : Vcl.VclCollectionProperty<SignalLab.PatternItem>
  {
    static Patterns()
    {
      Vcl.TGlobalMap.RegisterVclName( "TSLPatterns", "Ixvotix.SignalLab.Patterns" );
    }

    public static void ____ForceInit____()
    {
    }

    /// <summary>
    /// Overrides through which the base collection creates items: the parameterless one gives an
    /// item with storage, the pointer one wraps an existing native item, and the others copy from
    /// other.
    /// </summary>
    protected override PatternItem CreateInstance()
    {
      return new PatternItem();
    }

    protected override PatternItem CreateInstance( IntPtr CollectionItem )
    {
      return new PatternItem( CollectionItem );
    }

    protected override PatternItem CreateInstance( Vcl.IVclContainer container, System.String property_name, PatternItem other )
    {
      return new PatternItem( container, property_name, other );
    }

    protected override PatternItem CreateInstance( Vcl.IVclContainer container, IntPtr handle, PatternItem other )
    {
      return new PatternItem( container, handle, other );
    }

    // Index methods ...
    public PatternItem this[ int index ]
    {
      get
      {
        return base.GetItem( index );
      }
      set
      {
        base.SetItem( index, value );
      }
    }

    /// <summary>
    /// Gives code in this assembly access to the base IntAdd.
    /// </summary>
    internal PatternItem IntAdd()
    {
      return base.IntAdd();
    }

    public void Insert( int index, PatternItem value )
    {
      base.Insert( index, value );
    }

    public override void Add( int count )
    {
      base.Add( count );
    }

    public PatternItem Add()
    {
      return base.Add();
    }

    public void Add( PatternItem value )
    {
      base.Add( value );
    }

    public void AddRange( PatternItem[] value )
    {
      base.AddRange( value );
    }

    public void Remove( PatternItem value )
    {
      base.Remove( value );
    }

    public void Remove( int index )
    {
      base.Remove( index );
    }

    /// <summary>
    /// Looks value up in the base List.
    /// </summary>
    public int IndexOf( PatternItem value )
    {
      return base.List.IndexOf( value );
    }

    // Constructors ...
    public Patterns()
    {
    }

    public Patterns( Vcl.IVclContainer container ) : base( container )
    {
    }

    public Patterns( Vcl.IVclContainer container, System.String property_name ) : base( container, property_name )
    {
    }

    public Patterns( Vcl.IVclContainer container, System.String property_name, Patterns other ) : base( container, property_name, other )
    {
    }

    public Patterns( Vcl.IVclContainer container, IntPtr handle ) : base( container, handle )
    {
    }

    public Patterns( Vcl.IVclContainer container, IntPtr handle, Patterns other ) : base( container, handle, other )
    {
    }

    /// <summary>
    /// Wraps an existing native collection by its handle.
    /// </summary>
    public Patterns( IntPtr handle ) : base( handle )
    {
    }
  }
}
