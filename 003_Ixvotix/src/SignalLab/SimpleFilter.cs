/*
 * Holds the tap-design settings shared by the low-pass, high-pass and band filters: tap count
 * (default 41), window type (default Hamming) and window parameter Alpha (default 1). Each setting
 * lives in a private storage object while one exists or while there is no handle, and in the
 * native object otherwise. VCL_PopulateStorage and VCL_PopulateFromStorage move the values between
 * the two and then call the base; BandFilter's overrides call down into these. The calculated taps
 * are read only from the native object. WindowType is also passed as an int in the enum data
 * arrays built by GetEnumsData and read by SetEnumsData, ahead of the base class's own entries.
 */
namespace Ixvotix.SignalLab
{
/// <summary>
/// Base abstract class for TSLLowPass, TSLHighPass and Band filters.
/// </summary>

[System.ComponentModel.Description(@"Base abstract class for TSLLowPass, TSLHighPass and Band filters.")]
[System.ComponentModel.ToolboxItem(false)]
public class SimpleFilter : Ixvotix.SignalLab.CommonTapsFilter
{
	/// <summary>
	/// Null while the settings live in the native object; when it is non-null, every getter and
	/// setter below uses it instead.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	static SimpleFilter()
	{
		Vcl.TGlobalMap.RegisterVclName( "TSLSimpleFilter", "Ixvotix.SignalLab.SimpleFilter" );
	}

	public static new void ____ForceInit____()
	{
	}

	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
	// An existing storage is left untouched, so stored values are not overwritten by native ones.
	if( __VCL_TMP_Storage__ == null )
	{
		System.IntPtr __local_handle = Get_Own_Handle();
		__T_VCL_TMP_STORAGE__ __local_storage = new __T_VCL_TMP_STORAGE__();
		if( __local_handle != System.IntPtr.Zero )
		{
			__local_storage.NumTaps.Set( NumTaps	);
			__local_storage.WindowType.Set( WindowType	);
			__local_storage.Alpha.Set( Alpha	);
		}
		// Set only after the three reads above, so those reads come from the native object rather
		// than from an empty storage.
		__VCL_TMP_Storage__ = __local_storage;
	}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
	System.IntPtr __local_handle = Get_Own_Handle();
		 if( ( __local_handle != System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ __local_storage = __VCL_TMP_Storage__;
			// Cleared before the assignments so the setters reach the native calls; any slot that
			// was never assigned leaves its native value as it is.
			__VCL_TMP_Storage__ = null;
			if( __local_storage.NumTaps.IsAssigned() )
				NumTaps = __local_storage.NumTaps.Get()	;
			if( __local_storage.WindowType.IsAssigned() )
				WindowType = __local_storage.WindowType.Get()	;
			if( __local_storage.Alpha.IsAssigned() )
				Alpha = __local_storage.Alpha.Get()	;
		}
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Number of Taps(Coefficients).
	/// </summary>

	[System.ComponentModel.Editor( @"Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor) )]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description(@"Number of Taps(Coefficients).")]
	[System.ComponentModel.DefaultValue( 41 )]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public virtual int NumTaps
	{
		get
		{
			return __VCL_Getter_NumTaps( 41 );
		}
		set
		{
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		// Storage takes the value even when a handle exists, until VCL_PopulateFromStorage pushes
		// it across.
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.NumTaps.Set( value );
			return;
		}
			
			Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_NumTaps( Get_Own_Handle(), value );
		}
	}
	
	protected int __VCL_Getter_NumTaps( int _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.NumTaps.Get();
			
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_NumTaps( Get_Own_Handle() );		
		
		return _default_value_;
	}

	
	/// <summary>
	/// Hidden from designer serialization, unlike NumTaps and Alpha; GetEnumsData and SetEnumsData
	/// read and write it as an int.
	/// </summary>
	[System.ComponentModel.DefaultValue( Ixvotix.SignalLab.WindowType.Hamming )]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(@"Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description(@"Windowing function to be used when calculating the filters of the Filter.")]
	public virtual Ixvotix.SignalLab.WindowType WindowType
	{
		get
		{
			return __VCL_Getter_WindowType( Ixvotix.SignalLab.WindowType.Hamming );
		}
		set
		{
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.WindowType.Set( value );
			return;
		}
			
			Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_WindowType( Get_Own_Handle(), value );
		}
	}
	
	protected Ixvotix.SignalLab.WindowType __VCL_Getter_WindowType( Ixvotix.SignalLab.WindowType _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.WindowType.Get();
			
		// The native getter's result is cast to WindowType.
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return (Ixvotix.SignalLab.WindowType)( Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_WindowType( Get_Own_Handle() ) );		
		
		return _default_value_;
	}

	/// <summary>
	/// Adjustable parameter associated with some of the windowing equations.
	/// </summary>

	[System.ComponentModel.Description(@"Adjustable parameter associated with some of the windowing equations.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(@"Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue( (double)( 1 ) )]
	[System.ComponentModel.Browsable(true)]
	public virtual double Alpha
	{
		get
		{
			return __VCL_Getter_Alpha( (double)( 1 ) );
		}
		set
		{
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.Alpha.Set( value );
			return;
		}
			
			Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_SetProperty_o_Alpha( Get_Own_Handle(), value );
		}
	}
	
	protected double __VCL_Getter_Alpha( double _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Alpha.Get();
			
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_Alpha( Get_Own_Handle() );		
		
		return _default_value_;
	}

	/// <summary>
	/// Returns the calculated filter tap.
	/// </summary>

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description(@"Returns the calculated filter tap.")]
	public virtual double get_Taps( int Index )
	{
		// Read straight from the native object; taps have no storage slot and no default value.
		return Ixvotix.SignalLab.LocalImports.SimpleFilter.SLSimpleFilter_o_TSLSimpleFilter_o_GetProperty_o_Taps( Get_Own_Handle(), Index );
	}
	

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( (string)( null ) )]
	public override Vcl.VclBinaryData InternalData { 
		get { 
			return base.InternalData ; 
		}
		set {
			base.__VCL_SetBinaryDataProperty( value ) ; 
		}
	}

	public override int[] GetEnumsData()
	{
		// Builds an array of WindowType followed by the base's entries; for example, base data [3,
		// 4] with window type w gives [w, 3, 4], whatever w is.
		int[] __local_local = base.GetEnumsData(); 
		int __local_size = 1; 
		if( __local_local != null )
			__local_size += __local_local.Length; 
		int[] __local_result = new int[ __local_size ]; 
		bool __local_all_default = true; 
		__local_result[ 0 ] = (int) this.WindowType; 
		if( this.WindowType != Ixvotix.SignalLab.WindowType.Hamming )
			__local_all_default = false; 
		
		// Null is returned only when the base has no data and WindowType is Hamming; with no base
		// data and another window type w, the result is the single entry [w].
		if( __local_local == null )
		{ if( __local_all_default ) return null; }
		else
			for( int __local_index = 0; __local_index < __local_local.Length; ++ __local_index )
				__local_result[ __local_index + 1 ] = __local_local[ __local_index ]; 
		
		return __local_result;
	}

	public override void SetEnumsData( int[] enums, int start_index )
	{
		// If start_index is past the end, the method returns without reading an entry or calling
		// the base.
		if( start_index >= enums.Length ) return; 
		// Takes one entry and passes the rest to the base starting at start_index + 1; for
		// example, enums [w, 3, 4] read from 0 sets WindowType to w, and the base reads from 1.
		this.WindowType = (Ixvotix.SignalLab.WindowType) enums[ start_index ]; 
		base.SetEnumsData( enums, start_index + 1 );
	}

	public override void VCL_DestroyIntStorge()
	{
		// Drops stored settings without sending them to the native object, then the base drops its
		// own.
		__VCL_TMP_Storage__ = null; 
		base.VCL_DestroyIntStorge();
	}

	public SimpleFilter() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public SimpleFilter( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		// The init runs with m_InUpdate one higher, and FormInitSection is true exactly when root
		// is non-null.
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InUpdate;
	}

	public SimpleFilter( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		--m_InUpdate;
	}

	public SimpleFilter( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public SimpleFilter( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		// Raises m_InLayerUpdate instead of m_InUpdate around the init call.
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InLayerUpdate;
	}

	/// <summary>
	/// Adds no work; BandFilter, BandPass and BandStop all chain through here.
	/// </summary>
	protected SimpleFilter( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
	{
	}

	/// <summary>
	/// One slot per setting; IsAssigned on each slot tells VCL_PopulateFromStorage which ones to
	/// push.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<int> NumTaps;
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.WindowType> WindowType;
		public Vcl.VclTmpStorage<double> Alpha;
	}
}

}
