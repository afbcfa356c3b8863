/*
 * Wraps native signal-processing components (an inverse Haar wavelet stage, a cutoff-frequency
 * filter base with a high-pass subclass, and a Hilbert transform) as designer-visible .NET
 * components whose state lives in a native object reached through a handle. InverseHaar, HighPass
 * and Hilbert each open their native counterpart by a registered class name in
 * _VCL_InitializeDefaults, which also rebuilds their OpenWire pins. Scalar properties such as
 * Frequency and BufferSize are held in a private temporary storage object while no native handle
 * exists. VCL_PopulateFromStorage replays them onto the native object once the handle appears.
 * Reads try pending storage first, then the native getter, then a fixed default.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using System.ComponentModel;
using System.Drawing;
using OpenWire.Proxy;


namespace Ixvotix.SignalLab
{
#region Files

// File "InverseHaar.cs"

#endregion Files

[TypeConverter(typeof(VCLCopmonentConverter))]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.InverseHaar.bmp")]
[Description( @"Performs Inverse single-level discrete wavelet Haar transformation." )]
[Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
public class InverseHaar : Ixvotix.SignalLab.RealMultiInput
{
	/// <summary>
	/// Calling this empty static method makes the runtime run the static constructor, so the native
	/// class-name mapping is registered before it is first needed.
	/// </summary>
	public static new void ____ForceInit____(){}

	[Category("OpenWire")]
	[Description( "Real(double) Input Pin of the component, for the detail \"high frequency” component of the output signal." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public virtual OpenWire.Proxy.SinkPin DetailInputPin
	{
		get { return __m_VCL_DetailInputPin; }
		set
		{
		// The previous pin is captured first, so it can be disposed only after the replacement,
		// built from the assigned value, has been created and registered.
		OpenWire.Proxy.SinkPin LOldPin = DetailInputPin;
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_DetailInputPin );
		__m_VCL_DetailInputPin = new OpenWire.Proxy.SinkPin( this, "DetailInputPin", value );  
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_DetailInputPin );
		LOldPin.Dispose();
	}

	}

	[Category("OpenWire")]
	[Description( "Real(double) Input Pin of the component, for the coarse “low frequency” component of the output signal." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public virtual OpenWire.Proxy.SinkPin CoarseInputPin
	{
		get { return __m_VCL_CoarseInputPin; }
		set
		{
		// Same replacement order as DetailInputPin: the new pin is created and registered before
		// the captured old one is disposed.
		OpenWire.Proxy.SinkPin LOldPin = CoarseInputPin;
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_CoarseInputPin );
		__m_VCL_CoarseInputPin = new OpenWire.Proxy.SinkPin( this, "CoarseInputPin", value );  
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_CoarseInputPin );
		LOldPin.Dispose();
	}

	}

	/// <summary>
	/// Registers this class's two input pins, then lets the base register its own pins.
	/// _VCL_UnRegisterPins mirrors this order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( this.__m_VCL_DetailInputPin );
		OpenWire.Proxy.Pin.OWPinRegister( this.__m_VCL_CoarseInputPin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( this.__m_VCL_DetailInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( this.__m_VCL_CoarseInputPin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Only acts when no constructor-level update is in progress (m_InUpdate is 0). It then
	/// reinitializes the native object and pins, and unless called from an AddRange path it
	/// discards any pending property storage without replaying it.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
			{
				VCL_DestroyIntStorge();
			}
		}
	}

	/// <summary>
	/// The parameterless constructor passes true as the base's third argument and does not touch
	/// m_InUpdate. Because m_InUpdate is 0 here, OpenVcl receives true as its third argument.
	/// </summary>
	public InverseHaar() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	/// <summary>
	/// Raising m_InUpdate around initialization makes the OpenVcl condition m_FromDesignMode ||
	/// m_InUpdate == 0 depend on design mode alone. For example, with m_InUpdate at 1 outside
	/// design mode the argument is false.
	/// </summary>
	public InverseHaar( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InUpdate;
	}

	/// <summary>
	/// Same bracketing as the root constructor, with the FormInitSection flag taken from whether a
	/// container was supplied.
	/// </summary>
	public InverseHaar( System.ComponentModel.IContainer container )
		: base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		--m_InUpdate;
	}

	/// <summary>
	/// m_InUpdate is left alone here, so outside any enclosing update OpenVcl gets true as its
	/// third argument. The caller's flag is passed straight through.
	/// </summary>
	public InverseHaar( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	/// <summary>
	/// Raises m_InLayerUpdate rather than m_InUpdate. The flag given to initialization is root !=
	/// null, not the FormInitSection parameter.
	/// </summary>
	public InverseHaar( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InLayerUpdate;
	}

	/// <summary>
	/// Forwards straight to the base without initializing, leaving native opening and pin creation
	/// to the derived class.
	/// </summary>
	protected InverseHaar( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default ) {  }
	/// <summary>
	/// Maps the native class name to this .NET type name in the global map, once per type.
	/// </summary>
	static InverseHaar()
	{
		global::Vcl.TGlobalMap.RegisterVclName( "TSLInverseHaar", "Ixvotix.SignalLab.InverseHaar" ); 
	}

	/// <summary>
	/// The returned package handle is discarded by the caller; the call is made for its side effect
	/// of obtaining the package before OpenVcl.
	/// </summary>
	private static IntPtr _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	/// <summary>
	/// Ordering matters: the package is obtained and the native object opened before the base runs.
	/// The base is passed Opened = true so it does not open a second object under its own class
	/// name. The pins are rebuilt last, each one disposed through its field, recreated by name and
	/// registered.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		_LoadVCLLibrary_();
		if( !Opened ) OpenVcl( "TSLInverseHaar",  FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );   
		base._VCL_InitializeDefaults( FormInitSection, true );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_DetailInputPin );
		__m_VCL_DetailInputPin = new OpenWire.Proxy.SinkPin( this, "DetailInputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_DetailInputPin );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_CoarseInputPin );
		__m_VCL_CoarseInputPin = new OpenWire.Proxy.SinkPin( this, "CoarseInputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_CoarseInputPin );
	}

	/// <summary>
	/// The finalizer routes into Dispose(false), which ends up in __INT_Disposed with disposing
	/// false.
	/// </summary>
	~InverseHaar()
	{
		Dispose( false );
	}

	/// <summary>
	/// Each pin is unregistered from OpenWire before being disposed. Afterwards both fields go
	/// through DisposeElement, and only then does the base tear down its part.
	/// </summary>
	protected override void __INT_Disposed( bool disposing )
	{
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_DetailInputPin );
		__m_VCL_DetailInputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_CoarseInputPin );
		__m_VCL_CoarseInputPin.Dispose();
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_DetailInputPin );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_CoarseInputPin );
		base.__INT_Disposed( disposing );
	}
	/// <summary>
	/// Backing fields for the pins. They are replaced on every initialization and property set, so
	/// references held outside may go stale.
	/// </summary>
	private OpenWire.Proxy.SinkPin __m_VCL_DetailInputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_CoarseInputPin;
}

namespace LocalImports
{
using System.Runtime.InteropServices;
using OpenWire.Proxy;

	/// <summary>
	/// P/Invoke entry points into the native package. Each takes the native instance handle first,
	/// and SetLastError lets Marshal.GetLastWin32Error report the error after a call.
	/// </summary>
	class InverseHaar
	{
		[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true)] public static  extern void SLHaar_o_TSLInverseHaar_o_SetProperty_o_CoarseInputPin(IntPtr _Instance, IntPtr _Value);
		[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true)] public static  extern void SLHaar_o_TSLInverseHaar_o_SetProperty_o_DetailInputPin(IntPtr _Instance, IntPtr _Value);
		[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true)] public static  extern IntPtr SLHaar_o_TSLInverseHaar_o_GetProperty_o_CoarseInputPin(IntPtr _Instance);
		[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true)] public static  extern IntPtr SLHaar_o_TSLInverseHaar_o_GetProperty_o_DetailInputPin(IntPtr _Instance);
	}
}}

namespace Ixvotix.SignalLab
{
#region Files

// File "FrequencyFilter.cs"

#endregion Files

[Description( @"Base abstract class for low and high pass filters." )]
[ToolboxItem(false)]
public class FrequencyFilter : Ixvotix.SignalLab.SimpleFilter
{
	/// <summary>
	/// Same static-constructor trigger as in InverseHaar, registering the frequency filter's native
	/// name.
	/// </summary>
	public static new void ____ForceInit____(){}
	/// <summary>
	/// Non-null only while property values are pending. This happens while no native handle exists,
	/// or after VCL_PopulateStorage has snapshotted values.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	/// <summary>
	/// Reports whether property values are waiting to be applied to a native object.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	/// <summary>
	/// Creates storage only if none exists. When a handle is present the current Frequency is read
	/// before the storage field is assigned, so the getter still reaches the native object rather
	/// than the new, empty storage.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var LStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != System.IntPtr.Zero )
			{
				LStorage.Frequency.Set( Frequency );
			}
			__VCL_TMP_Storage__ = LStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Replays pending values only when both a handle and storage exist. The field is cleared
	/// before Frequency is assigned, so the setter sees no storage and writes through to the native
	/// object instead of storing the value again.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		System.IntPtr LHandle = Get_Own_Handle();
		if( ( LHandle != System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ LStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			// Only values actually set while buffering are replayed; unassigned ones leave the
			// native default untouched.
			if( LStorage.Frequency.IsAssigned() )
				Frequency = LStorage.Frequency.Get();
		}
		// The base replays its own pending values regardless of whether this level had any.
		base.VCL_PopulateFromStorage();
	}

	[Description( @"Cutoff frequency." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	public virtual double Frequency
	{
		get { return __VCL_Getter_Frequency( 0 ); }
		set
		{
		// With no handle, a storage object is created on demand. For example, setting Frequency to
		// 1000 before the native object exists stores 1000 and returns, and a later read returns
		// 1000 from storage.
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.Frequency.Set( value );
			return;
		}
		// Reached only when a native handle exists and nothing is pending.
		Ixvotix.SignalLab.LocalImports.FrequencyFilter.SLFrequencyFilter_o_TSLFrequencyFilter_o_SetProperty_o_Frequency( Get_Own_Handle(), value );
	}

	}

	/// <summary>
	/// Lookup order is pending storage, then native getter, then the supplied default. This class
	/// passes 0 as the default and HighPass passes 45000.
	/// </summary>
	protected double __VCL_Getter_Frequency( double _default_value_ ) 
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Frequency.Get();
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.FrequencyFilter.SLFrequencyFilter_o_TSLFrequencyFilter_o_GetProperty_o_Frequency( Get_Own_Handle() );
		return _default_value_;
	}

	/// <summary>
	/// Drops pending values without applying them, then lets the base clear its own.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__VCL_TMP_Storage__ = null;
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Constructor overloads follow the same m_InUpdate and m_InLayerUpdate bracketing as
	/// InverseHaar.
	/// </summary>
	public FrequencyFilter() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public FrequencyFilter( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InUpdate;
	}

	public FrequencyFilter( System.ComponentModel.IContainer container )
		: base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		--m_InUpdate;
	}

	public FrequencyFilter( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public FrequencyFilter( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InLayerUpdate;
	}

	protected FrequencyFilter( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default ) {  }
	/// <summary>
	/// Registers the native frequency filter class name for this type.
	/// </summary>
	static FrequencyFilter()
	{
		global::Vcl.TGlobalMap.RegisterVclName( "TSLFrequencyFilter", "Ixvotix.SignalLab.FrequencyFilter" ); 
	}
	/// <summary>
	/// Holds one buffered value per property; IsAssigned distinguishes a value that was set from
	/// one never touched.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage< double > Frequency;
	}
}}

namespace Ixvotix.SignalLab
{
#region Files

// File "HighPass.cs"

#endregion Files

[TypeConverter(typeof(VCLCopmonentConverter))]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.HighPass.bmp")]
[Description( @"Performs a HighPass filter over the input signal." )]
[Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
public class HighPass : Ixvotix.SignalLab.FrequencyFilter
{
	/// <summary>
	/// Triggers the static constructor that registers the high-pass native class name.
	/// </summary>
	public static new void ____ForceInit____(){}

	[Description( @"Cutoff frequency." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[DefaultValue(45000)]
	public override double Frequency
	{
		// With no storage and no handle the getter yields 45000, which matches the DefaultValue
		// attribute the designer uses when deciding whether to serialize the property.
		get { return __VCL_Getter_Frequency( 45000 ); }
		set
		{
		// Storage and native writes are handled entirely by the FrequencyFilter setter.
		base.Frequency = value;
	}

	}

	/// <summary>
	/// Same guarded reinitialization as InverseHaar, using this class's own _VCL_InitializeDefaults
	/// so the high-pass native class is opened.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
			{
				VCL_DestroyIntStorge();
			}
		}
	}

	/// <summary>
	/// Constructors follow the same update-counter bracketing used by the other components here.
	/// </summary>
	public HighPass() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public HighPass( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InUpdate;
	}

	public HighPass( System.ComponentModel.IContainer container )
		: base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		--m_InUpdate;
	}

	public HighPass( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public HighPass( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InLayerUpdate;
	}

	protected HighPass( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default ) {  }
	static HighPass()
	{
		global::Vcl.TGlobalMap.RegisterVclName( "TSLHighPass", "Ixvotix.SignalLab.HighPass" ); 
	}

	private static IntPtr _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	/// <summary>
	/// Opens the native object under the high-pass class name, then passes Opened = true so
	/// FrequencyFilter's initialization does not open another one. No pins are added at this level.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		_LoadVCLLibrary_();
		if( !Opened ) OpenVcl( "TSLHighPass",  FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );   
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
}

namespace LocalImports
{
using System.Runtime.InteropServices;
using OpenWire.Proxy;

	/// <summary>
	/// Native frequency accessors for the high-pass class. The Frequency property here reaches the
	/// native object through the FrequencyFilter accessors instead.
	/// </summary>
	class HighPass
	{
		[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true)] public static  extern void SLHighPass_o_TSLHighPass_o_SetProperty_o_Frequency(IntPtr _Instance, double _Value);
		[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true)] public static  extern double SLHighPass_o_TSLHighPass_o_GetProperty_o_Frequency(IntPtr _Instance);
	}
}}

namespace Ixvotix.SignalLab
{
#region Files

// File "Hilbert.cs"

#endregion Files

[Description( @"Performs a Hilbert transform." )]
[Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
[TypeConverter(typeof(VCLCopmonentConverter))]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.Hilbert.bmp")]
public class Hilbert : Vcl.VclComponent
{
	/// <summary>
	/// Triggers the static constructor that registers the Hilbert native class name.
	/// </summary>
	public static new void ____ForceInit____(){}
	/// <summary>
	/// Buffers BufferSize while no native handle exists, using the same pending-storage scheme as
	/// FrequencyFilter.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	/// <summary>
	/// BufferSize is read into storage only when a handle exists, and the field is assigned
	/// afterwards so that read goes to the native object.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var LStorage = new __T_VCL_TMP_STORAGE__();
			if( this.Get_Own_Handle() != System.IntPtr.Zero )
			{
				LStorage.BufferSize.Set( BufferSize );
			}
			__VCL_TMP_Storage__ = LStorage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Clearing the storage field before assigning BufferSize routes the setter's write to the
	/// native object.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		System.IntPtr LHandle = Get_Own_Handle();
		if( ( LHandle != System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ LStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( LStorage.BufferSize.IsAssigned() )
				BufferSize = LStorage.BufferSize.Get();
		}
		base.VCL_PopulateFromStorage();
	}

	[Category("OpenWire")]
	[Description( "The Real(double) Input Pin of the filter." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public virtual OpenWire.Proxy.SinkPin InputPin
	{
		get { return __m_VCL_InputPin; }
		set
		{
		OpenWire.Proxy.SinkPin LOldPin = InputPin;
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_InputPin );
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );  
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
		LOldPin.Dispose();
	}

	}

	/// <summary>
	/// Output pin created as a SourcePin; it is replaced the same way as the input pin.
	/// </summary>
	[Category("OpenWire")]
	[Description( "The Complex input pin of the filter." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public virtual OpenWire.Proxy.SourcePin OutputPin
	{
		get { return __m_VCL_OutputPin; }
		set
		{
		OpenWire.Proxy.SourcePin LOldPin = OutputPin;
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_OutputPin );
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );  
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		LOldPin.Dispose();
	}

	}

	/// <summary>
	/// Second source pin, created, registered and disposed alongside OutputPin.
	/// </summary>
	[Category("OpenWire")]
	[Description( "The 90 dgrees shifted Output Pin of the filter." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public virtual OpenWire.Proxy.SourcePin ShiftedOutputPin
	{
		get { return __m_VCL_ShiftedOutputPin; }
		set
		{
		OpenWire.Proxy.SourcePin LOldPin = ShiftedOutputPin;
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_ShiftedOutputPin );
		__m_VCL_ShiftedOutputPin = new OpenWire.Proxy.SourcePin( this, "ShiftedOutputPin", value );  
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ShiftedOutputPin );
		LOldPin.Dispose();
	}

	}

	[Description( @"Specifies the size of the buffer for the Hilbert transformation." )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[DefaultValue(1024)]
	[Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	public virtual int BufferSize
	{
		// With no storage and no handle this returns 1024, matching the DefaultValue attribute.
		get { return __VCL_Getter_BufferSize( 1024 ); }
		set
		{
		// Setting BufferSize to 2048 before a handle exists creates storage and records 2048. A
		// later read returns 2048 from storage until it is replayed or discarded.
		if( ( Get_Own_Handle() == System.IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if( __VCL_TMP_Storage__ != null )
		{
			__VCL_TMP_Storage__.BufferSize.Set( value );
			return;
		}
		Ixvotix.SignalLab.LocalImports.Hilbert.SLHilbert_o_TSLHilbert_o_SetProperty_o_BufferSize( Get_Own_Handle(), value );
	}

	}

	protected int __VCL_Getter_BufferSize( int _default_value_ ) 
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.BufferSize.Get();
		if( Get_Own_Handle() != System.IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.Hilbert.SLHilbert_o_TSLHilbert_o_GetProperty_o_BufferSize( Get_Own_Handle() );
		return _default_value_;
	}

	/// <summary>
	/// Registers all three Hilbert pins before the base pins; unregistering follows the same order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( this.__m_VCL_InputPin );
		OpenWire.Proxy.Pin.OWPinRegister( this.__m_VCL_OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( this.__m_VCL_ShiftedOutputPin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( this.__m_VCL_InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( this.__m_VCL_OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( this.__m_VCL_ShiftedOutputPin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Discards any pending BufferSize without writing it to the native object.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__VCL_TMP_Storage__ = null;
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Acts only when m_InUpdate is 0; pending storage is dropped unless called from an AddRange
	/// path.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
			{
				VCL_DestroyIntStorge();
			}
		}
	}

	/// <summary>
	/// Constructors bracket initialization with the same counters as the other components in this
	/// namespace.
	/// </summary>
	public Hilbert() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public Hilbert( System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InUpdate;
	}

	public Hilbert( System.ComponentModel.IContainer container )
		: base( container, null, false )
	{
		++m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		--m_InUpdate;
	}

	public Hilbert( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public Hilbert( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		++m_InLayerUpdate;
		_VCL_InitializeDefaults( root != null, false );
		--m_InLayerUpdate;
	}

	protected Hilbert( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default ) {  }
	/// <summary>
	/// Registers the Hilbert native class name for this type.
	/// </summary>
	static Hilbert()
	{
		global::Vcl.TGlobalMap.RegisterVclName( "TSLHilbert", "Ixvotix.SignalLab.Hilbert" ); 
	}

	private static IntPtr _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	/// <summary>
	/// Opens the native Hilbert object before the base runs with Opened = true, then rebuilds the
	/// input pin and both output pins in that order.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		_LoadVCLLibrary_();
		if( !Opened ) OpenVcl( "TSLHilbert",  FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );   
		base._VCL_InitializeDefaults( FormInitSection, true );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_InputPin );
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_OutputPin );
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_ShiftedOutputPin );
		__m_VCL_ShiftedOutputPin = new OpenWire.Proxy.SourcePin( this, "ShiftedOutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_ShiftedOutputPin );
	}

	/// <summary>
	/// Finalization goes through Dispose(false) into __INT_Disposed.
	/// </summary>
	~Hilbert()
	{
		Dispose( false );
	}

	/// <summary>
	/// The three pins are each unregistered, then disposed; only after all fields pass through
	/// DisposeElement does the base dispose.
	/// </summary>
	protected override void __INT_Disposed( bool disposing )
	{
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
		__m_VCL_InputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
		__m_VCL_OutputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_ShiftedOutputPin );
		__m_VCL_ShiftedOutputPin.Dispose();
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SinkPin >( ref __m_VCL_InputPin );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_OutputPin );
		Vcl.VclProperty.DisposeElement< OpenWire.Proxy.SourcePin >( ref __m_VCL_ShiftedOutputPin );
		base.__INT_Disposed( disposing );
	}
	/// <summary>
	/// One buffered slot for BufferSize, whose IsAssigned flag decides whether it is replayed.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage< int > BufferSize;
	}
	/// <summary>
	/// Pin fields are recreated by _VCL_InitializeDefaults and by each pin setter.
	/// </summary>
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
	private OpenWire.Proxy.SourcePin __m_VCL_ShiftedOutputPin;
}
}
