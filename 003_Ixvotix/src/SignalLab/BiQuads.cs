/*
 * Holds a list of biquad cascades used as IIR filter taps, wrapping a native object reached
 * through Get_Own_Handle(). Only Count uses the storage pattern: it goes to a private storage
 * object while one exists or while there is no handle, and to the native object otherwise.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move it between the two. The B and A coefficient
 * accessors and the Clear, Add, BeginUpdate and EndUpdate methods call the native object directly.
 * Constructors use _VCL_InitMembers to decide whether a new instance starts with storage and
 * whether it copies Count from another instance.
 */
namespace Ixvotix.SignalLab
{
/// <summary>
/// Array of cascades of BiQuads to be used as Taps for the IIR filters.
/// </summary>
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description(@"Array of cascades of BiQuads to be used as Taps for the IIR filters.")]
public class BiQuads : Vcl.VclProperty
{
	/// <summary>
	/// Non-null means Count is read and written here rather than in the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	static BiQuads()
	{
		Vcl.TGlobalMap.RegisterVclName( "TSLBiQuads", "Ixvotix.SignalLab.BiQuads" );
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
	if( __VCL_TMP_Storage__ == null )
	{
		System.IntPtr __local_handle = Get_Own_Handle();
		__T_VCL_TMP_STORAGE__ __local_storage = new __T_VCL_TMP_STORAGE__();
		if( __local_handle != System.IntPtr.Zero )
		{
			// Read through the getter while the field is still null, so the value comes from the
			// native object.
			__local_storage.Count.Set( Count	);
		}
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
			// Cleared first so the Count setter forwards to the native call instead of writing
			// back into storage.
			__VCL_TMP_Storage__ = null;
			if( __local_storage.Count.IsAssigned() )
				Count = __local_storage.Count.Get()	;
		}
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Count cascades of BiQuads.
	/// </summary>

	[System.ComponentModel.Description(@"Count cascades of BiQuads.")]
	[System.ComponentModel.Editor(@"Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public virtual int Count
	{
		get
		{
			// With no storage and no handle, Count reads as 0; it has no DefaultValue attribute.
			return __VCL_Getter_Count( 0 );
		}
		set
		{
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		// Once storage exists, it takes every write, with or without a handle.
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.Count.Set( value );
			return;
		}
			
			Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_SetProperty_o_Count( Get_Own_Handle(), value );
		}
	}
	
	protected int __VCL_Getter_Count( int _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Count.Get();
			
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_GetProperty_o_Count( Get_Own_Handle() );		
		
		return _default_value_;
	}

	/// <summary>
	/// "B" value of an individual BiQuad in the array.
	/// </summary>

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description(@"""B"" value of an individual BiQuad in the array.")]
	public virtual double get_BValues( int Index1, int Index2 )
	{
		// Index1 and Index2 go to the native getter unchanged; these values have no storage path,
		// so they exist only in the native object.
		return Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_GetProperty_o_BValues( Get_Own_Handle(), Index1, Index2 );
	}
	

	public void set_BValues( int Index1, int Index2, double value )
	{
		Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_SetProperty_o_BValues( Get_Own_Handle(), Index1, Index2, value );
	}
	
	
	/// <summary>
	/// "A" value of an individual BiQuad in the array.
	/// </summary>

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[System.ComponentModel.Description(@"""A"" value of an individual BiQuad in the array.")]
	public virtual double get_AValues( int Index1, int Index2 )
	{
		return Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_GetProperty_o_AValues( Get_Own_Handle(), Index1, Index2 );
	}
	

	public void set_AValues( int Index1, int Index2, double value )
	{
		Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_SetProperty_o_AValues( Get_Own_Handle(), Index1, Index2, value );
	}
	
	

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue( (string)( null ) )]
	public override Vcl.VclBinaryData InternalData { 
		get { 
			return base.InternalData ; 
		}
		set {
			// Writes go through the base's binary-data setter rather than a plain property
			// assignment.
			base.__VCL_SetBinaryDataProperty( value ) ; 
		}
	}

	public void Clear()
	{
		Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_Method_o_Clear( Get_Own_Handle() );
	}

	public void Add( double B0, double B1, double B2, double A0, double A1, double A2 )
	{
		// Passes the six coefficients in the order B0, B1, B2, A0, A1, A2.
		Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_Method_o_Add_o_Real_o_Real_o_Real_o_Real_o_Real_o_Real( Get_Own_Handle(), B0, B1, B2, A0, A1, A2 );
	}

	public void BeginUpdate()
	{
		Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_Method_o_BeginUpdate( Get_Own_Handle() );
	}

	public void EndUpdate()
	{
		Ixvotix.SignalLab.LocalImports.BiQuads.SLBiQuadIir_o_TSLBiQuads_o_Method_o_EndUpdate( Get_Own_Handle() );
	}

	/// <summary>
	/// Drops a stored Count without sending it to the native object.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__VCL_TMP_Storage__ = null; 
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Storage is created first, so when the container has storage, the Count copies below land in
	/// it.
	/// </summary>
	private void _VCL_InitMembers( Vcl.IVclContainer container, BiQuads other )
	{
		if( container != null )
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( other == null )
			return;
		
		// If other holds storage, only an assigned Count is copied, and other's native object is
		// never read.
		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Count.IsAssigned() )
				Count = other.__VCL_TMP_Storage__.Count.Get(); 
			return;
		}
		
		// When other has neither storage nor a handle, there is no value to copy.
		if( ! other.Get_Has_Storage() )
			if( other.Get_Own_Handle() == System.IntPtr.Zero )
				return; 
		
		// Reads other's Count, which comes from its native object; this instance's setter then
		// stores or forwards it according to its own state.
		Count = other.Count;
	}

	public BiQuads()
	{
		// Storage is created before _VCL_InitMembers, which returns at once when container and
		// other are both null, so an instance built this way keeps Count locally.
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); 
		_VCL_InitMembers( null, null ); 
	}

	public BiQuads( Vcl.IVclContainer container ) : base( container )
	{
		_VCL_InitMembers( container, null ); 
	}

	public BiQuads( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		_VCL_InitMembers( container, null ); 
	}

	public BiQuads( Vcl.IVclContainer container, string property_name, BiQuads other ) : base( container, property_name, other )
	{
		_VCL_InitMembers( container, other ); 
	}

	public BiQuads( Vcl.IVclContainer container, System.IntPtr handle ) : base( container, handle )
	{
		_VCL_InitMembers( container, null ); 
	}

	public BiQuads( Vcl.IVclContainer container, System.IntPtr handle, BiQuads other ) : base( container, handle, other )
	{
		_VCL_InitMembers( container, other ); 
	}

	public BiQuads( System.IntPtr handle ) : base( handle )
	{
		_VCL_InitMembers( null, null ); 
	}

	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<int> Count;
	}
}

}
