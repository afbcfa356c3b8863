/*
 * Wraps a native snapshot component so it can be used from managed code and the designer. While no
 * native handle exists, SnapShotSize is held in a private temporary storage object, and
 * VCL_PopulateFromStorage copies it into the native object once a handle appears. A native
 * snapshot notification goes to StaticDispatch, which recovers the handler from a GCHandle value,
 * then to Dispatch and on to the SnapshotTaken delegates. Pins are recreated during default
 * initialization, and they are deleted and disposed on disposal.
 */
using System;
using OpenWire;
using Ixvotix.Imports;
using Vcl;
using OpenWire.Proxy;

namespace Ixvotix.SignalLab
{
	public class SnapshotEventArgs : System.EventArgs
	{
		GenericBuffer _m_Buffer;
		public GenericBuffer Buffer { get { return _m_Buffer; } }

		public SnapshotEventArgs( GenericBuffer _a_Buffer )
		{
			_m_Buffer = _a_Buffer;
		}
	}

	/// <summary>
	/// Generic handler for the snapshot notification; derived classes supply RegisterDelegate with
	/// the actual native setter, and the base type decides when AddReffInt and IntClearDelegate
	/// run.
	/// </summary>
	public abstract class _TSLSnapshotEvent_EventHandler_ : _VCLBasicEventHandler_<SnapshotEvent>
	{
		protected delegate void CallbackDelegateType( System.IntPtr __Handler__Instance__, System.IntPtr __Instance__, System.IntPtr P1, ISLGenericBuffer P2 );
		/// <summary>
		/// Kept in a field so the delegate whose function pointer native code holds is not garbage
		/// collected; null also means that no callback is registered yet.
		/// </summary>
		CallbackDelegateType m_Delegate = null;

		protected abstract void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance );

		public _TSLSnapshotEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}

		void Dispatch( Object P1, GenericBuffer P2 )
		{
			// Reports mOwner as the sender rather than P1, so subscribers see the managed
			// component.
			mCallBack( mOwner , new SnapshotEventArgs( P2 ) );
		}

		static void StaticDispatch( System.IntPtr __Handler__Instance__, System.IntPtr __Instance__, System.IntPtr P1, ISLGenericBuffer P2 )
		{
			// A fresh GenericBuffer wraps the native buffer interface on each call, and the
			// handler is found again from the GCHandle value that AddReffInt passed as the
			// callback instance.
			GenericBuffer buffer = new GenericBuffer ( P2 );
			((_TSLSnapshotEvent_EventHandler_)System.Runtime.InteropServices.GCHandle.FromIntPtr ( __Instance__ ).Target ).Dispatch ( (System.Object)P1, (GenericBuffer)buffer );
		}

		override protected void IntClearDelegate(  )
		{
			// Forgetting the delegate makes the next AddReffInt register a new callback with
			// native code.
			m_Delegate = null;
		}

		override protected void AddReffInt( System.IntPtr aHandle )
		{
			// Registers at most once until IntClearDelegate runs, and never against a zero handle,
			// so subscribing before the native object exists puts registration off until a later
			// call that has a handle.
			if ( m_Delegate == null )
				if( aHandle != System.IntPtr.Zero )
				{
					m_Delegate = new CallbackDelegateType( StaticDispatch );
					System.IntPtr __Instance__ = (System.IntPtr)(GCHandle);
					RegisterDelegate( aHandle, m_Delegate, __Instance__ );
				}
		}
	}

	[System.Drawing.ToolboxBitmap(typeof( global::LPResFinder ), "Ixvotix.SignalLab.Snapshot.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.ComponentModel.TypeConverter(typeof(VCLCopmonentConverter))]
	[System.ComponentModel.Description( "Takes a snapshot of the data." )]
	public class Snapshot : Ixvotix.SignalLab.CommonFilter
	{
		/// <summary>
		/// Holds property values set while no native handle exists; SnapShotSize is the only one
		/// kept here.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<System.Int32> SnapShotSize;
		}

		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

		static Snapshot()
		{
			TGlobalMap.RegisterVclName( "TSLSnapshot" , "Ixvotix.SignalLab.Snapshot"  );
		}

		/// <summary>
		/// Calling this empty method is enough to make the runtime run the static constructor,
		/// which does the name registration.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

		override public bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		override public void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				// The current value is read before the new storage is assigned to the field, so
				// the SnapShotSize getter still reads from the native object rather than from the
				// empty storage.
				var storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != IntPtr.Zero )
				{
					storage.SnapShotSize.Set ( SnapShotSize );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		override public void VCL_PopulateFromStorage()
		{
			IntPtr handle = Get_Own_Handle();
			if( handle != IntPtr.Zero )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					var src = __VCL_TMP_Storage__;
					// The field is cleared before SnapShotSize is assigned, so the setter sees no
					// storage and writes to the native object. For example, a size of 2048 set
					// before the handle existed is stored locally, then reaches the native object
					// here.
					__VCL_TMP_Storage__ = null;
					if ( src.SnapShotSize.IsAssigned() )
						SnapShotSize = src.SnapShotSize.Get();
				}
				// Lets the dispatcher bring the native callback into line with the current handler
				// list for this handle.
				__m_VCL_SnapshotTaken.Dispatch.CheckReff( handle, __m_VCL_SnapshotTaken.Value );
			}

			base.VCL_PopulateFromStorage();
		}

		Vcl.VclEventStorage<SnapshotEvent, LocalImports.Snapshot.__t_VCL_SnapshotTaken> __m_VCL_SnapshotTaken;
		[System.ComponentModel.Description("Occurs on snapshot.")]
		public event SnapshotEvent SnapshotTaken
		{
			// The combined delegate is stored first, then the dispatcher is told about the new
			// list and the current handle, which is zero before the native object exists.
			add { __m_VCL_SnapshotTaken.Value = (SnapshotEvent ) Delegate.Combine( __m_VCL_SnapshotTaken.Value, value ); __m_VCL_SnapshotTaken.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_SnapshotTaken.Value ); }
			remove { __m_VCL_SnapshotTaken.Value = (SnapshotEvent ) Delegate.Remove( __m_VCL_SnapshotTaken.Value, value ); __m_VCL_SnapshotTaken.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_SnapshotTaken.Value ); }
		}

		OpenWire.Proxy.SinkPin __m_VCL_SnapshotPin = null;
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Take Snapshot Clock Input Pin.")]
		public virtual OpenWire.Proxy.SinkPin SnapshotPin
		{
			get { return __m_VCL_SnapshotPin; }
			// Replaces the pin with a new proxy bound to the given value and registers it;
			// OutputPin and InputPin follow the same pattern.
			set { var __oldValue = SnapshotPin; VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_SnapshotPin ); __m_VCL_SnapshotPin = new OpenWire.Proxy.SinkPin( this, "SnapshotPin", value ); Pin.OWPinRegister( __m_VCL_SnapshotPin ); __oldValue.Dispose(); }
		}

		OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;
		[System.ComponentModel.Description("The output pin of the filter.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set { var __oldValue = OutputPin; VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin ); __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value ); Pin.OWPinRegister( __m_VCL_OutputPin ); __oldValue.Dispose(); }
		}

		OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("The Input Pin of the filter.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set { var __oldValue = InputPin; VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin ); __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value ); Pin.OWPinRegister( __m_VCL_InputPin ); __oldValue.Dispose(); }
		}

		/// <summary>
		/// Without a handle, the first set creates the temporary storage. While that storage exists
		/// every set goes into it, and only when the storage is null does the value go straight to
		/// the native object.
		/// </summary>
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(1024)]
		[System.ComponentModel.Description("Specifies the size of the snapshot buffer.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual int SnapShotSize { get { return __VCL_Getter_SnapShotSize( 1024 ); } set { if( ( this.Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.SnapShotSize.Set( value );else LocalImports.Snapshot.SLSnapshot_o_TSLSnapshot_o_SetProperty_o_SnapShotSize( this.Get_Own_Handle(), value ); } }
		/// <summary>
		/// Reads the temporary storage first, then the native object, and falls back to the given
		/// default (1024 when called from SnapShotSize) when neither is available.
		/// </summary>
		protected int __VCL_Getter_SnapShotSize( int _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.SnapShotSize.Get();

			if( this.Get_Own_Handle() != IntPtr.Zero )
				return LocalImports.Snapshot.SLSnapshot_o_TSLSnapshot_o_GetProperty_o_SnapShotSize( this.Get_Own_Handle() );
			return _default_value_;
		}

		public void TakeSnapshot()
		{
			LocalImports.Snapshot.SLSnapshot_o_TSLSnapshot_o_Method_o_TakeSnapshot( this.Get_Own_Handle() );
		}

		override public void _VCL_RegisterPins()
		{
			Pin.OWPinRegister( __m_VCL_SnapshotPin );
			Pin.OWPinRegister( __m_VCL_OutputPin );
			Pin.OWPinRegister( __m_VCL_InputPin );

			base._VCL_RegisterPins();
		}

		override public void _VCL_UnRegisterPins()
		{
			Pin.OWPinDeleted( __m_VCL_SnapshotPin );
			Pin.OWPinDeleted( __m_VCL_OutputPin );
			Pin.OWPinDeleted( __m_VCL_InputPin );

			base._VCL_UnRegisterPins();
		}

		override public void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;

			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Works only when m_InUpdate is zero; unless the call comes from AddRange, the
			// temporary storage is dropped after initialization.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		public Snapshot() : base ( null, null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}

		public Snapshot( System.ComponentModel.IComponent root ) : base ( null, root, false )
		{
			// While m_InUpdate is raised, _VCL_InitializeDefaults passes only m_FromDesignMode as
			// the third argument to OpenVcl. Outside design mode that argument is false here, but
			// it is true when m_InUpdate is zero.
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
		}

		public Snapshot( System.ComponentModel.IContainer container ) : base ( container, null, false )
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
		}

		public Snapshot( bool FormInitSection ) : base ( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		public Snapshot( System.ComponentModel.IComponent root, bool FormInitSection ) : base ( null, root, false )
		{
			// Raises m_InLayerUpdate instead of m_InUpdate, so the third argument to OpenVcl
			// depends on m_InUpdate as it already stands.
			++m_InLayerUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InLayerUpdate;
		}

		protected Snapshot( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}

		static System.IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Makes sure the native package is loaded before OpenVcl creates the native object;
			// the returned pointer is not kept.
			_LoadVCLLibrary_();

			if( !Opened )
				OpenVcl( "TSLSnapshot", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );
			base._VCL_InitializeDefaults( FormInitSection, true );

			__m_VCL_SnapshotTaken.Dispatch = new LocalImports.Snapshot.__t_VCL_SnapshotTaken( this );

			VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_SnapshotPin );
			__m_VCL_SnapshotPin = new OpenWire.Proxy.SinkPin( this, "SnapshotPin" ); Pin.OWPinRegister( __m_VCL_SnapshotPin );
			VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" ); Pin.OWPinRegister( __m_VCL_OutputPin );
			VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" ); Pin.OWPinRegister( __m_VCL_InputPin );
		}

		override protected void __INT_Disposed( bool disposing )
		{
			if( disposing )
			{
				// The callback registration is cleared against the handle while it is still
				// available, before the base class disposal runs.
				var handle = Get_Own_Handle();

				__m_VCL_SnapshotTaken.Dispatch.ClearReff( handle );
				__m_VCL_SnapshotTaken.Dispatch.Dispose();
				__m_VCL_SnapshotTaken.Dispatch = null;
			}

			Pin.OWPinDeleted( __m_VCL_SnapshotPin ); __m_VCL_SnapshotPin.Dispose();
			Pin.OWPinDeleted( __m_VCL_OutputPin ); __m_VCL_OutputPin.Dispose();
			Pin.OWPinDeleted( __m_VCL_InputPin ); __m_VCL_InputPin.Dispose();
			VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_SnapshotPin );
			VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin );
			VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin );

			base.__INT_Disposed( disposing );
		}

		~Snapshot()
		{
			Dispose( false );
		}
	}
}
