/*
 * Wraps a native filter for integer buffers, exposing its per-buffer callback as the managed
 * ProcessData event and SendData for pushing buffers out. Native code calls StaticDispatch with
 * the handler's GC handle. Buffers are wrapped, handlers run with an args object, and the chosen
 * output buffer and send flag return to native code. Event subscription registers the native
 * callback through a dispatch object that _VCL_InitializeDefaults creates and disposal clears.
 */
using System;
using Vcl;
using Ixvotix.Imports;

namespace Ixvotix.SignalLab
{
/// <summary>
/// One processing call: InBuffer is fixed, and handlers may set OutBuffer and SendOutputData, which
/// Dispatch copies back.
/// </summary>
public class ProcessIntegerNotifyArgs : System.EventArgs
{
	// Fields
	private IntegerBuffer _m_InBuffer;
	private IntegerBuffer _m_OutBuffer;
	private Boolean _m_SendOutputData;
	public IntegerBuffer InBuffer
	{
		get
		{
			return _m_InBuffer;
		}
	}
	public IntegerBuffer OutBuffer
	{
		get
		{
			return _m_OutBuffer;
		}
		set
		{
			_m_OutBuffer = value;
		}
	}
	public Boolean SendOutputData
	{
		get
		{
			return _m_SendOutputData;
		}
		set
		{
			_m_SendOutputData = value;
		}
	}

	// Constructors

	public ProcessIntegerNotifyArgs(IntegerBuffer _a_InBuffer, IntegerBuffer _a_OutBuffer, Boolean _a_SendOutputData)
	{
		_m_InBuffer = _a_InBuffer;
		_m_OutBuffer = _a_OutBuffer;
		_m_SendOutputData = _a_SendOutputData;
	}
}

/// <summary>
/// Bridges the native integer process callback to a managed ProcessIntegerNotify chain; subclasses
/// supply the native registration.
/// </summary>
public abstract class _TSLProcessIntegerNotify_EventHandler_ : Vcl._VCLBasicEventHandler_<ProcessIntegerNotify>
{
	// Types

	protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );
	/// <summary>
	/// PR3 returns the output buffer's instance pointer, and P4 carries the send flag in both
	/// directions.
	/// </summary>
	protected new delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, ISLIntegerBuffer P2, ISLIntegerBuffer P3, out IntPtr PR3, ref bool P4 );

	// Fields
	private CallbackDelegateType m_Delegate;

	// Methods

	public _TSLProcessIntegerNotify_EventHandler_(System.Object aOwner) : base( aOwner )
	{
	}

	/// <summary>
	/// Invokes mCallBack with mOwner as the sender, then copies OutBuffer and SendOutputData back
	/// through the ref parameters so native code sees the handler's choices.
	/// </summary>
	private void Dispatch(System.Object P1, IntegerBuffer P2, ref IntegerBuffer P3, ref Boolean P4) /* Pass data as Structure Instance */
	{
	ProcessIntegerNotifyArgs Args = new ProcessIntegerNotifyArgs( P2, P3, P4 );
	mCallBack( (( Vcl.VCLBasicEventHandler ) this).mOwner, Args );
	P3 = Args.OutBuffer;
	P4 = Args.SendOutputData;
	}

	/// <summary>
	/// Static for marshalling; it locates the handler through the GC handle and wraps both native
	/// buffers.
	/// </summary>
	private static void StaticDispatch(IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, ISLIntegerBuffer P2, ISLIntegerBuffer P3, out IntPtr PR3, /* Pass data as Structure Instance */ ref Boolean P4 )
	{
	_TSLProcessIntegerNotify_EventHandler_ self = ( _TSLProcessIntegerNotify_EventHandler_ ) System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
	IntegerBuffer SelfP2 = new IntegerBuffer( P2 );
	IntegerBuffer P3Res = new IntegerBuffer( P3 );
	self.Dispatch( P1, SelfP2, ref P3Res, ref P4 );
	// The handler's OutBuffer must be non-null, since its proxy instance is read here.
	PR3 = P3Res.GetDelphiProxy().GetInstance();
	}

	/// <summary>
	/// Allows a fresh registration on the next AddReffInt.
	/// </summary>
	protected override void IntClearDelegate()
	{
	m_Delegate = null;
	}

	protected override void AddReffInt( IntPtr aHandle )
	{
	// Registers only once and only with a nonzero native handle; the stored delegate remains
	// referenced from managed code.
	if ( ( m_Delegate == null ) && ( aHandle != IntPtr.Zero ) )
	{
		m_Delegate = StaticDispatch;
		// This handler's own GC handle is what StaticDispatch later resolves.
		IntPtr Instance = (IntPtr) (( Vcl.VCLBasicDisposable ) this).GCHandle;
		RegisterDelegate( aHandle, m_Delegate, Instance );
	}
	}
}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Managed component for user-defined integer filtering; the event storage pairs the handler
	/// chain with the native dispatch object.
	/// </summary>
	[global::System.ComponentModel.TypeConverter(typeof( Vcl.VCLCopmonentConverter ))]
	[global::System.Drawing.ToolboxBitmap( typeof( global::LPResFinder ), "Ixvotix.SignalLab.GenericInt.bmp" )]
	[global::System.ComponentModel.ToolboxItem( true )]
	[global::System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[global::System.ComponentModel.Description( @"User defined filter for Integer data." )]
	public class GenericInt : BasicStartGenericInt
	{
	// Fields
	private Vcl.VclEventStorage<ProcessIntegerNotify, Ixvotix.SignalLab.LocalImports.GenericInt.__t_VCL_OnProcessData> __m_VCL_OnProcessData;

	// Methods

	static GenericInt()
	{
	// Associates the native class name with this managed type name in the global map.
	Vcl.TGlobalMap.RegisterVclName( "TSLGenericInt", "Ixvotix.SignalLab.GenericInt" );
	}

	/// <summary>
	/// Empty; calling it forces the static constructor to run.
	/// </summary>
	public static new void ____ForceInit____()
	{
	}

	public override void VCL_PopulateFromStorage()
	{
	IntPtr Handle = this.Get_Own_Handle();
	if ( Handle != IntPtr.Zero )
	{
		// Re-registers the current chain against the native handle, skipped while the handle is
		// zero.
		__m_VCL_OnProcessData.Dispatch.CheckReff( Handle, __m_VCL_OnProcessData.Value );
	}
	base.VCL_PopulateFromStorage();
	}

	// Events

	[global::System.ComponentModel.DescriptionAttribute( @"Occurs when a data buffer is received." )]
	public event Ixvotix.SignalLab.ProcessIntegerNotify ProcessData
	{
		add
		{
			ref Vcl.VclEventStorage<Ixvotix.SignalLab.ProcessIntegerNotify, Ixvotix.SignalLab.LocalImports.GenericInt.__t_VCL_OnProcessData> __ref = ref __m_VCL_OnProcessData;
			// Assigns through the ref local so the field is updated, then AddReff sees the
			// combined chain.
			__ref.Value = ( Ixvotix.SignalLab.ProcessIntegerNotify ) Delegate.Combine( __ref.Value, value );
			__m_VCL_OnProcessData.Dispatch.AddReff( this.Get_Own_Handle(), __m_VCL_OnProcessData.Value );
		}

		remove
		{
			ref Vcl.VclEventStorage<Ixvotix.SignalLab.ProcessIntegerNotify, Ixvotix.SignalLab.LocalImports.GenericInt.__t_VCL_OnProcessData> __ref = ref __m_VCL_OnProcessData;
			// After the last removal the chain is null.
			__ref.Value = ( Ixvotix.SignalLab.ProcessIntegerNotify ) Delegate.Remove( __ref.Value, value );
			__m_VCL_OnProcessData.Dispatch.RemoveReff( this.Get_Own_Handle(), __m_VCL_OnProcessData.Value );
		}
	}

	public void SendData(Ixvotix.SignalLab.IntegerBuffer OutBuffer) /* Pass data as Structure Instance */
	{
	// Sends the buffer's proxy for this component's handle; OutBuffer must be non-null.
	LocalImports.GenericInt.SLGenericInt_o_TSLGenericInt_o_Method_o_SendData_o_ISLIntegerBuffer( Get_Own_Handle(), OutBuffer.GetDelphiProxy() );
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Deferred while an update count is pending; internal storage is destroyed unless the call
		// came from AddRange.
		if( m_InUpdate != 0 )
			return;
		_VCL_InitializeDefaults( false, false );
		if( !FromAddRange )
			this.VCL_DestroyIntStorge();
	}

	// Constructors

	public GenericInt() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public GenericInt( global::System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		// With a count of 1, OpenVcl's third argument is false unless m_FromDesignMode is set.
		m_InUpdate++;
		_VCL_InitializeDefaults( root != null, false );
		m_InUpdate--;
	}

	public GenericInt( global::System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		m_InUpdate++;
		_VCL_InitializeDefaults( container != null, false );
		m_InUpdate--;
	}

	public GenericInt( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public GenericInt( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		// Raises m_InLayerUpdate instead, leaving OpenVcl's third argument to follow m_InUpdate.
		m_InLayerUpdate++;
		_VCL_InitializeDefaults( root != null, false );
		m_InLayerUpdate--;
	}
		/// <summary>
		/// Performs no native initialization.
		/// </summary>
		protected GenericInt(global::System.ComponentModel.IContainer container, global::System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default)
		{
		}

	private static IntPtr _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The returned pointer is discarded.
		_LoadVCLLibrary_();
		if( !Opened )
		{
			// Must match the name registered in the static constructor.
			base.OpenVcl( "TSLGenericInt", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
		}
		base._VCL_InitializeDefaults( FormInitSection, true );
		// Created last, because the event accessors and disposal dereference it.
		__m_VCL_OnProcessData.Dispatch = new Ixvotix.SignalLab.LocalImports.GenericInt.__t_VCL_OnProcessData( this );
	}

	~GenericInt()
	{
		// Passing false skips the managed dispatch cleanup.
		this.Dispose(false);
	}

	protected override void __INT_Disposed(bool disposing)
	{
	if ( disposing )
	{
		IntPtr Instance = this.Get_Own_Handle();
		
		// Clears the native registration, then disposes and drops the dispatch object; the base
		// runs either way.
		__m_VCL_OnProcessData.Dispatch.ClearReff( Instance );
		__m_VCL_OnProcessData.Dispatch.Dispose();
		
		__m_VCL_OnProcessData.Dispatch = null;
	}
	base.__INT_Disposed(disposing);
	}

	}
}
