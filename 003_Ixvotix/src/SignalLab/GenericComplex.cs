/*
 * Wraps a native component that filters complex-valued buffers, so that managed code can handle
 * its per-buffer callback and push buffers back out. The native side calls StaticDispatch with a
 * GC handle to the handler object. StaticDispatch wraps the raw buffers, raises ProcessData
 * through an args object, and returns the output buffer and send flag the handler leaves behind.
 * _VCL_InitializeDefaults creates the dispatch object, so it must run before event add, remove or
 * disposal touch that object. Disposal clears the native registration.
 */
using System;
using Vcl;
using Ixvotix.Imports;

namespace Ixvotix.SignalLab
{
/// <summary>
/// Holds one processing call: InBuffer is read-only, while handlers may replace OutBuffer or change
/// SendOutputData, and Dispatch copies both back to the native caller after the event returns.
/// </summary>
public class ProcessComplexNotifyArgs : System.EventArgs
{
	// Fields
	private ComplexBuffer _m_InBuffer;
	private ComplexBuffer _m_OutBuffer;
	private Boolean _m_SendOutputData;
	public ComplexBuffer InBuffer
	{
		get
		{
			return _m_InBuffer;
		}
	}
	public ComplexBuffer OutBuffer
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

	public ProcessComplexNotifyArgs(ComplexBuffer _a_InBuffer, ComplexBuffer _a_OutBuffer, Boolean _a_SendOutputData)
	{
		_m_InBuffer = _a_InBuffer;
		_m_OutBuffer = _a_OutBuffer;
		_m_SendOutputData = _a_SendOutputData;
	}
}

/// <summary>
/// Bridges the native process callback to a managed ProcessComplexNotify chain; subclasses supply
/// RegisterDelegate to bind a specific native entry point.
/// </summary>
public abstract class _TSLProcessComplexNotify_EventHandler_ : Vcl._VCLBasicEventHandler_<ProcessComplexNotify>
{
	// Types

	protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );
	/// <summary>
	/// Native-callable signature: __Instance__ carries the handler's GC handle, PR3 returns the
	/// chosen output buffer's instance pointer, and P4 is by reference so the send flag travels
	/// both ways.
	/// </summary>
	protected new delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, ISLComplexBuffer P2, ISLComplexBuffer P3, out IntPtr PR3, ref bool P4 );

	// Fields
	private CallbackDelegateType m_Delegate;

	// Methods

	public _TSLProcessComplexNotify_EventHandler_(System.Object aOwner) : base( aOwner )
	{
	}

	/// <summary>
	/// Builds args from the input, the current output and the flag, and invokes mCallBack with
	/// mOwner as the sender. It then writes OutBuffer and SendOutputData back through the ref
	/// parameters; without that copy-back, handler changes never reach native code.
	/// </summary>
	private void Dispatch(System.Object P1, ComplexBuffer P2, ref ComplexBuffer P3, ref Boolean P4) /* Pass data as Structure Instance */
	{
	ProcessComplexNotifyArgs Args = new ProcessComplexNotifyArgs( P2, P3, P4 );
	mCallBack( (( Vcl.VCLBasicEventHandler ) this).mOwner, Args );
	P3 = Args.OutBuffer;
	P4 = Args.SendOutputData;
	}

	/// <summary>
	/// Static so it can be marshalled as a plain function pointer; the handler is recovered from
	/// the GC handle, and both native buffers are wrapped before dispatch.
	/// </summary>
	private static void StaticDispatch(IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, ISLComplexBuffer P2, ISLComplexBuffer P3, out IntPtr PR3, /* Pass data as Structure Instance */ ref Boolean P4 )
	{
	_TSLProcessComplexNotify_EventHandler_ self = ( _TSLProcessComplexNotify_EventHandler_ ) System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
	ComplexBuffer SelfP2 = new ComplexBuffer( P2 );
	ComplexBuffer P3Res = new ComplexBuffer( P3 );
	self.Dispatch( P1, SelfP2, ref P3Res, ref P4 );
	// Reads whichever buffer the handler left in OutBuffer, so that value must be non-null when
	// the event returns.
	PR3 = P3Res.GetDelphiProxy().GetInstance();
	}

	/// <summary>
	/// Forgetting the delegate lets the next AddReffInt register again.
	/// </summary>
	protected override void IntClearDelegate()
	{
	m_Delegate = null;
	}

	/// <summary>
	/// Registers at most once: only when no delegate is held and the native handle is nonzero, so a
	/// zero handle defers registration. Keeping the delegate in m_Delegate holds a managed
	/// reference to it while native code may call it.
	/// </summary>
	protected override void AddReffInt( IntPtr aHandle )
	{
	if ( ( m_Delegate == null ) && ( aHandle != IntPtr.Zero ) )
	{
		m_Delegate = StaticDispatch;
		// Passing this object's own GC handle as the callback instance is what lets StaticDispatch
		// map the call back to this handler.
		IntPtr Instance = (IntPtr) (( Vcl.VCLBasicDisposable ) this).GCHandle;
		RegisterDelegate( aHandle, m_Delegate, Instance );
	}
	}
}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Managed component for user-defined complex filtering; the event storage pairs the managed
	/// handler chain with the dispatch object that talks to native code.
	/// </summary>
	[global::System.ComponentModel.DesignerAttribute( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[global::System.ComponentModel.TypeConverter(typeof( Vcl.VCLCopmonentConverter ))]
	[global::System.ComponentModel.ToolboxItem( true )]
	[global::System.Drawing.ToolboxBitmap( typeof( global::LPResFinder ), "Ixvotix.SignalLab.GenericComplex.bmp" )]
	[global::System.ComponentModel.Description( @"User defined filter for Complex data." )]
	public class GenericComplex : BasicStartGenericComplex
	{
	// Fields
	private Vcl.VclEventStorage<ProcessComplexNotify, Ixvotix.SignalLab.LocalImports.GenericComplex.__t_VCL_OnProcessData> __m_VCL_OnProcessData;

	// Methods

	static GenericComplex()
	{
	// Associates the native class name with this managed type name in the global map.
	Vcl.TGlobalMap.RegisterVclName( "TSLGenericComplex", "Ixvotix.SignalLab.GenericComplex" );
	}

	/// <summary>
	/// Empty body; calling it still forces the static constructor, and so the name registration, to
	/// run.
	/// </summary>
	public static new void ____ForceInit____()
	{
	}

	/// <summary>
	/// Rechecks the event registration against the current native handle before base population; it
	/// is skipped while no native handle exists.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
	IntPtr Handle = this.Get_Own_Handle();
	if ( Handle != IntPtr.Zero )
	{
		__m_VCL_OnProcessData.Dispatch.CheckReff( Handle, __m_VCL_OnProcessData.Value );
	}
	base.VCL_PopulateFromStorage();
	}

	// Events

	[global::System.ComponentModel.DescriptionAttribute( @"Occurs when a data buffer is received." )]
	public event Ixvotix.SignalLab.ProcessComplexNotify ProcessData
	{
		add
		{
			// A ref local is used so the updated chain is written into the field itself.
			ref Vcl.VclEventStorage<Ixvotix.SignalLab.ProcessComplexNotify, Ixvotix.SignalLab.LocalImports.GenericComplex.__t_VCL_OnProcessData> __ref = ref __m_VCL_OnProcessData;
			__ref.Value = ( Ixvotix.SignalLab.ProcessComplexNotify ) Delegate.Combine( __ref.Value, value );
			// AddReff receives the full combined chain together with the current handle, which may
			// still be zero.
			__m_VCL_OnProcessData.Dispatch.AddReff( this.Get_Own_Handle(), __m_VCL_OnProcessData.Value );
		}

		remove
		{
			ref Vcl.VclEventStorage<Ixvotix.SignalLab.ProcessComplexNotify, Ixvotix.SignalLab.LocalImports.GenericComplex.__t_VCL_OnProcessData> __ref = ref __m_VCL_OnProcessData;
			// Delegate.Remove yields null once the last handler is gone, so RemoveReff can then
			// see an empty chain.
			__ref.Value = ( Ixvotix.SignalLab.ProcessComplexNotify ) Delegate.Remove( __ref.Value, value );
			__m_VCL_OnProcessData.Dispatch.RemoveReff( this.Get_Own_Handle(), __m_VCL_OnProcessData.Value );
		}
	}

	public void SendData(Ixvotix.SignalLab.ComplexBuffer OutBuffer) /* Pass data as Structure Instance */
	{
	// Passes the buffer's proxy for this component's native handle; OutBuffer must be non-null.
	LocalImports.GenericComplex.SLGenericComplex_o_TSLGenericComplex_o_Method_o_SendData_o_ISLComplexBuffer( Get_Own_Handle(), OutBuffer.GetDelphiProxy() );
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Nothing is created while an update count is pending. Otherwise the native object is
		// opened, and internal storage is destroyed unless the call came from AddRange.
		if( m_InUpdate != 0 )
			return;
		_VCL_InitializeDefaults( false, false );
		if( !FromAddRange )
			this.VCL_DestroyIntStorge();
	}

	// Constructors

	public GenericComplex() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public GenericComplex( global::System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		// The raised m_InUpdate makes OpenVcl's third argument false unless m_FromDesignMode is
		// set. For example, with a container outside design mode it is false, while the
		// parameterless constructor, at count 0, passes true.
		m_InUpdate++;
		_VCL_InitializeDefaults( root != null, false );
		m_InUpdate--;
	}

	public GenericComplex( global::System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		m_InUpdate++;
		_VCL_InitializeDefaults( container != null, false );
		m_InUpdate--;
	}

	public GenericComplex( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public GenericComplex( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		// This overload raises m_InLayerUpdate instead, so m_InUpdate, and with it the third
		// OpenVcl argument, is left as it is.
		m_InLayerUpdate++;
		_VCL_InitializeDefaults( root != null, false );
		m_InLayerUpdate--;
	}
		/// <summary>
		/// Runs no native initialization of its own.
		/// </summary>
		protected GenericComplex(global::System.ComponentModel.IContainer container, global::System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default)
		{
		}

	private static IntPtr _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The returned pointer is discarded; only the call itself matters here.
		_LoadVCLLibrary_();
		if( !Opened )
		{
			// The native class name must match the name registered in the static constructor.
			base.OpenVcl( "TSLGenericComplex", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
		}
		// The base always receives Opened as true after this class has handled the open step.
		base._VCL_InitializeDefaults( FormInitSection, true );
		// The dispatch object is created last; event accessors and disposal dereference it.
		__m_VCL_OnProcessData.Dispatch = new Ixvotix.SignalLab.LocalImports.GenericComplex.__t_VCL_OnProcessData( this );
	}

	~GenericComplex()
	{
		// Passes false, so the managed dispatch cleanup in __INT_Disposed is skipped on the
		// finalizer path.
		this.Dispose(false);
	}

	protected override void __INT_Disposed(bool disposing)
	{
	if ( disposing )
	{
		IntPtr Instance = this.Get_Own_Handle();
		
		// Clears the native registration before the dispatch object is disposed and dropped; the
		// base runs in both paths.
		__m_VCL_OnProcessData.Dispatch.ClearReff( Instance );
		__m_VCL_OnProcessData.Dispatch.Dispose();
		
		__m_VCL_OnProcessData.Dispatch = null;
	}
	base.__INT_Disposed(disposing);
	}

	}
}
