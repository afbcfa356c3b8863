/*
 * Wraps a native generator of complex-valued buffers, raising the managed Generate event each time
 * native code asks for data. StaticDispatch recovers the handler from a GC handle and wraps the
 * single buffer. It then lets handlers fill or replace that buffer and set Populated and Finished,
 * and returns the resulting buffer pointer and flags. Subscribing registers the native callback
 * through the dispatch object, which _VCL_InitializeDefaults creates and disposal tears down.
 */
using System;
using Vcl;
using Ixvotix.Imports;

namespace Ixvotix.SignalLab
{
/// <summary>
/// Carries one generation request: a handler may replace OutBuffer and set Populated and Finished,
/// and Dispatch copies all three back to native code.
/// </summary>
public class ComplexBufferGenEventArgs : System.EventArgs
{
	// Fields
	private ComplexBuffer _m_OutBuffer;
	private Boolean _m_Populated;
	private Boolean _m_Finished;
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
	public Boolean Populated
	{
		get
		{
			return _m_Populated;
		}
		set
		{
			_m_Populated = value;
		}
	}
	public Boolean Finished
	{
		get
		{
			return _m_Finished;
		}
		set
		{
			_m_Finished = value;
		}
	}

	// Constructors

	public ComplexBufferGenEventArgs(ComplexBuffer _a_OutBuffer, Boolean _a_Populated, Boolean _a_Finished)
	{
		_m_OutBuffer = _a_OutBuffer;
		_m_Populated = _a_Populated;
		_m_Finished = _a_Finished;
	}
}

/// <summary>
/// Bridges the native generate callback to a managed ComplexBufferGenEvent chain; subclasses supply
/// the native registration call.
/// </summary>
public abstract class _TSLComplexBufferGenEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<ComplexBufferGenEvent>
{
	// Types

	protected abstract void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance );
	/// <summary>
	/// One buffer goes in as P2 and comes back through PR2; P3 and P4 are by-reference flags.
	/// </summary>
	protected new delegate void CallbackDelegateType( IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, ISLComplexBuffer P2, out IntPtr PR2, ref bool P3, ref bool P4 );

	// Fields
	private CallbackDelegateType m_Delegate;

	// Methods

	public _TSLComplexBufferGenEvent_EventHandler_(System.Object aOwner) : base( aOwner )
	{
	}

	/// <summary>
	/// Unlike the filter dispatcher, the buffer itself is by reference, so a handler may substitute
	/// a new buffer. The buffer and both flags are copied back after mCallBack.
	/// </summary>
	private void Dispatch(System.Object P1, ref ComplexBuffer P2, ref Boolean P3, ref Boolean P4) /* Pass data as Structure Instance */
	{
	ComplexBufferGenEventArgs Args = new ComplexBufferGenEventArgs( P2, P3, P4 );
	mCallBack( (( Vcl.VCLBasicEventHandler ) this).mOwner, Args );
	P2 = Args.OutBuffer;
	P3 = Args.Populated;
	P4 = Args.Finished;
	}

	private static void StaticDispatch(IntPtr __Handler__Instance__, IntPtr __Instance__, IntPtr P1, ISLComplexBuffer P2, out IntPtr PR2, /* Pass data as Structure Instance */ ref Boolean P3, /* Pass data as Structure Instance */ ref Boolean P4 )
	{
	// The GC handle passed as __Instance__ yields the handler object.
	_TSLComplexBufferGenEvent_EventHandler_ self = ( _TSLComplexBufferGenEvent_EventHandler_ ) System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ ).Target;
	ComplexBuffer SelfP2 = new ComplexBuffer( P2 );
	self.Dispatch( P1, ref SelfP2, ref P3, ref P4 );
	// Returns the instance pointer of the buffer the handler left in place, so it must be
	// non-null.
	PR2 = SelfP2.GetDelphiProxy().GetInstance();
	}

	/// <summary>
	/// Clearing the delegate allows a later AddReffInt to register again.
	/// </summary>
	protected override void IntClearDelegate()
	{
	m_Delegate = null;
	}

	protected override void AddReffInt( IntPtr aHandle )
	{
	// Registers once, and only with a nonzero handle; m_Delegate keeps a managed reference to the
	// marshalled delegate.
	if ( ( m_Delegate == null ) && ( aHandle != IntPtr.Zero ) )
	{
		m_Delegate = StaticDispatch;
		IntPtr Instance = (IntPtr) (( Vcl.VCLBasicDisposable ) this).GCHandle;
		RegisterDelegate( aHandle, m_Delegate, Instance );
	}
	}
}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Managed generator component; its event storage holds the handler chain and the native
	/// dispatch object.
	/// </summary>
	[global::System.ComponentModel.TypeConverter(typeof( Vcl.VCLCopmonentConverter ))]
	[global::System.Drawing.ToolboxBitmap( typeof( global::LPResFinder ), "Ixvotix.SignalLab.GenericComplexGen.bmp" )]
	[global::System.ComponentModel.ToolboxItem( true )]
	[global::System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[global::System.ComponentModel.Description( @"User defined generator for Complex data." )]
	public class GenericComplexGen : CommonComplexGen
	{
	// Fields
	private Vcl.VclEventStorage<Ixvotix.SignalLab.ComplexBufferGenEvent, Ixvotix.SignalLab.LocalImports.GenericComplexGen.__t_VCL_OnGenerate> __m_VCL_OnGenerate;

	// Methods

	static GenericComplexGen()
	{
	// Associates the native class name with this managed type name in the global map.
	Vcl.TGlobalMap.RegisterVclName( "TSLGenericComplexGen", "Ixvotix.SignalLab.GenericComplexGen" );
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
			// Re-registers the Generate chain once a native handle exists, before base population.
			__m_VCL_OnGenerate.Dispatch.CheckReff( Handle, __m_VCL_OnGenerate.Value );
		}
		base.VCL_PopulateFromStorage();
	}

	// Events

	[global::System.ComponentModel.DescriptionAttribute( @"Occurs when a new buffer of data is generated." )]
	public event Ixvotix.SignalLab.ComplexBufferGenEvent Generate
	{
		add
		{
			ref Vcl.VclEventStorage<Ixvotix.SignalLab.ComplexBufferGenEvent, Ixvotix.SignalLab.LocalImports.GenericComplexGen.__t_VCL_OnGenerate> __ref = ref __m_VCL_OnGenerate;
			// Updates the field itself through the ref local, then hands the combined chain and
			// current handle to AddReff.
			__ref.Value = ( Ixvotix.SignalLab.ComplexBufferGenEvent ) Delegate.Combine( __ref.Value, value );
			__m_VCL_OnGenerate.Dispatch.AddReff( this.Get_Own_Handle(), __m_VCL_OnGenerate.Value );
		}

		remove
		{
			ref Vcl.VclEventStorage<Ixvotix.SignalLab.ComplexBufferGenEvent, Ixvotix.SignalLab.LocalImports.GenericComplexGen.__t_VCL_OnGenerate> __ref = ref __m_VCL_OnGenerate;
			// The chain becomes null after the last handler is removed.
			__ref.Value = ( Ixvotix.SignalLab.ComplexBufferGenEvent ) Delegate.Remove( __ref.Value, value );
			__m_VCL_OnGenerate.Dispatch.RemoveReff( this.Get_Own_Handle(), __m_VCL_OnGenerate.Value );
		}
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Creation is deferred while m_InUpdate is nonzero; storage is kept when the call comes
		// from AddRange.
		if( m_InUpdate != 0 )
			return;
		_VCL_InitializeDefaults( false, false );
		if( !FromAddRange )
			this.VCL_DestroyIntStorge();
	}

	// Constructors

	public GenericComplexGen() : base( null, null, true )
	{
		_VCL_InitializeDefaults( false, false );
	}

	public GenericComplexGen( global::System.ComponentModel.IComponent root ) : base( null, root, false )
	{
		// A count of 1 during initialization makes OpenVcl's third argument false outside design
		// mode.
		m_InUpdate++;
		_VCL_InitializeDefaults( root != null, false );
		m_InUpdate--;
	}

	public GenericComplexGen( global::System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		m_InUpdate++;
		_VCL_InitializeDefaults( container != null, false );
		m_InUpdate--;
	}

	public GenericComplexGen( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public GenericComplexGen( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		// Raises m_InLayerUpdate rather than m_InUpdate, so OpenVcl's third argument still follows
		// m_InUpdate.
		m_InLayerUpdate++;
		_VCL_InitializeDefaults( root != null, false );
		m_InLayerUpdate--;
	}
		/// <summary>
		/// Performs no native initialization.
		/// </summary>
		protected GenericComplexGen(global::System.ComponentModel.IContainer container, global::System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default)
		{
		}

	private static IntPtr _LoadVCLLibrary_()
	{
		return Package.Get_Package();
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The result is discarded.
		_LoadVCLLibrary_();
		if( !Opened )
		{
			base.OpenVcl( "TSLGenericComplexGen", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
		}
		base._VCL_InitializeDefaults( FormInitSection, true );
		// Created last; the Generate accessors and disposal depend on it.
		__m_VCL_OnGenerate.Dispatch = new Ixvotix.SignalLab.LocalImports.GenericComplexGen.__t_VCL_OnGenerate( this );
	}

	~GenericComplexGen()
	{
		// Finalizer path: managed dispatch cleanup is skipped.
		this.Dispose(false);
	}

	protected override void __INT_Disposed(bool disposing)
	{
	if ( disposing )
	{
		IntPtr Instance = this.Get_Own_Handle();
		
		// Unregisters from the native handle, then disposes and drops the dispatch object.
		__m_VCL_OnGenerate.Dispatch.ClearReff( Instance );
		__m_VCL_OnGenerate.Dispatch.Dispose();
		
		__m_VCL_OnGenerate.Dispatch = null;
	}
	base.__INT_Disposed(disposing);
	}

	}
}
