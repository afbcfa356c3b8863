/*
 * Keeps a band filter's low and high cutoff frequencies either in a private storage object or in
 * the native object reached through Get_Own_Handle(). While there is no handle, each setter
 * creates the storage and writes into it. Each getter reads the storage first, then the native
 * object, then its default of 5000 or 45000. VCL_PopulateStorage copies the values into storage,
 * and VCL_PopulateFromStorage pushes them back once a handle exists. Each of these then calls the
 * base, so SimpleFilter's tap settings move the same way.
 */
namespace Ixvotix.SignalLab
{
/// <summary>
/// Base abstract class for Band filters.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description(@"Base abstract class for Band filters.")]
public class BandFilter : Ixvotix.SignalLab.SimpleFilter
{
	/// <summary>
	/// Null while the values live in the native object; once it is non-null, both properties read
	/// and write here instead, even if a handle exists.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	static BandFilter()
	{
		Vcl.TGlobalMap.RegisterVclName( "TSLBandFilter", "Ixvotix.SignalLab.BandFilter" );
	}

	/// <summary>
	/// Calling this runs the static constructor first if it has not run yet, so the TSLBandFilter
	/// name registration is made.
	/// </summary>
	public static new void ____ForceInit____()
	{
	}

	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
	if( __VCL_TMP_Storage__ == null )
	{
		System.IntPtr __local_handle = Get_Own_Handle();
		__T_VCL_TMP_STORAGE__ __local_storage = new __T_VCL_TMP_STORAGE__();
		if( __local_handle != System.IntPtr.Zero )
		{
			__local_storage.FreqLow.Set( FreqLow	);
			__local_storage.FreqHigh.Set( FreqHigh	);
		}
		// Assigned only after the reads above, because once this field is set the getters would
		// read the still empty storage instead of the native object.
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
			// Cleared before the assignments so the setters see no storage and forward to the
			// native calls; if it stayed set, each setter would only write back into storage.
			__VCL_TMP_Storage__ = null;
			if( __local_storage.FreqLow.IsAssigned() )
				FreqLow = __local_storage.FreqLow.Get()	;
			if( __local_storage.FreqHigh.IsAssigned() )
				FreqHigh = __local_storage.FreqHigh.Get()	;
		}
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Low cutoff frequency.
	/// </summary>

	[System.ComponentModel.Description(@"Low cutoff frequency.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(@"Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue( (double)( 5000 ) )]
	public virtual double FreqLow
	{
		get
		{
			return __VCL_Getter_FreqLow( (double)( 5000 ) );
		}
		set
		{
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		// Storage wins even when a handle exists, so values set between VCL_PopulateStorage and
		// VCL_PopulateFromStorage reach the native object only at the latter.
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.FreqLow.Set( value );
			return;
		}
			
			Ixvotix.SignalLab.LocalImports.BandFilter.SLBandFilter_o_TSLBandFilter_o_SetProperty_o_FreqLow( Get_Own_Handle(), value );
		}
	}
	
	/// <summary>
	/// The default is used only when there is neither storage nor a handle; in that state FreqLow
	/// reads as 5000 and FreqHigh as 45000.
	/// </summary>
	protected double __VCL_Getter_FreqLow( double _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.FreqLow.Get();
			
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.BandFilter.SLBandFilter_o_TSLBandFilter_o_GetProperty_o_FreqLow( Get_Own_Handle() );		
		
		return _default_value_;
	}

	/// <summary>
	/// High cutoff frequency.
	/// </summary>

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(@"Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description(@"High cutoff frequency.")]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( (double)( 45000 ) )]
	public virtual double FreqHigh
	{
		get
		{
			return __VCL_Getter_FreqHigh( (double)( 45000 ) );
		}
		set
		{
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.FreqHigh.Set( value );
			return;
		}
			
			Ixvotix.SignalLab.LocalImports.BandFilter.SLBandFilter_o_TSLBandFilter_o_SetProperty_o_FreqHigh( Get_Own_Handle(), value );
		}
	}
	
	protected double __VCL_Getter_FreqHigh( double _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.FreqHigh.Get();
			
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.BandFilter.SLBandFilter_o_TSLBandFilter_o_GetProperty_o_FreqHigh( Get_Own_Handle() );		
		
		return _default_value_;
	}

	/// <summary>
	/// Drops stored values without sending them to the native object, then lets SimpleFilter drop
	/// its own.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__VCL_TMP_Storage__ = null; 
		base.VCL_DestroyIntStorge();
	}

	public BandFilter() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	/// <summary>
	/// The init call runs with m_InUpdate one higher, so a check for m_InUpdate == 0 made during it
	/// sees an update in progress; FormInitSection is true exactly when root is non-null.
	/// </summary>
	public BandFilter( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InUpdate;
	}

	public BandFilter( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		--m_InUpdate;
	}

	public BandFilter( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public BandFilter( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InLayerUpdate;
	}

	protected BandFilter( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
	{
	}

	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<double> FreqLow;
		public Vcl.VclTmpStorage<double> FreqHigh;
	}
}

}
