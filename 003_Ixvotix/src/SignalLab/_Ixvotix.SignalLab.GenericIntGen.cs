/*
 * Managed component for the native TSLGenericIntGen generator, whose Generate event lets user code
 * fill integer buffers. When a handler is added, the delegate chain is stored and a dispatch
 * object registers a static callback with the native object, passing this handler's GCHandle as
 * the instance pointer. The native side calls StaticDispatch, which resolves the GCHandle back to
 * the handler. The handler wraps the buffer, invokes the combined callback and returns the
 * resulting buffer pointer together with the Populated and Finished flags. _VCL_InitializeDefaults
 * creates the dispatch object, and __INT_Disposed clears the native callback and disposes the
 * dispatch object.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	abstract public class _TSLIntegerBufferGenEvent_EventHandler_ : Vcl._VCLBasicEventHandler_<IntegerBufferGenEvent>
	{
		/// <summary>
		/// The args are built from the incoming values, and the owner's callback is invoked with
		/// mOwner as sender. OutBuffer, Populated and Finished are then copied back into the ref
		/// parameters, so that a handler's changes reach the native caller.
		/// </summary>
		private void Dispatch( object Sender, ref IntegerBuffer Buffer, ref bool Populated, ref bool Finished )
		{
			IntegerBufferGenEventArgs LEventArgs = new IntegerBufferGenEventArgs( Buffer, Populated, Finished);
			mCallBack( mOwner, LEventArgs );
			Buffer = LEventArgs.OutBuffer;
			Populated = LEventArgs.Populated;
			Finished = LEventArgs.Finished;
		}
		
		/// <summary>
		/// The method is static so that the delegate given to native code needs no bound target.
		/// __Instance__ is the GCHandle pointer handed over at registration, and it is turned back
		/// into the handler object here.
		/// </summary>
		private static void StaticDispatch( System.IntPtr __Handler__Instance__, System.IntPtr __Instance__, System.IntPtr Sender, Ixvotix.Imports.ISLIntegerBuffer Buffer, out System.IntPtr ResBuffer, ref bool Populated, ref bool Finished )
		{
			IntegerBuffer LBuffer = new IntegerBuffer(Buffer);
			( (_TSLIntegerBufferGenEvent_EventHandler_)(System.Runtime.InteropServices.GCHandle.FromIntPtr( __Instance__ )).Target ).Dispatch( Sender, ref LBuffer, ref Populated, ref Finished );
			// The native pointer of whatever buffer the handler left in OutBuffer is returned, so
			// a replacement buffer goes back to the native side rather than the original one.
			ResBuffer = LBuffer.GetDelphiProxy().GetInstance();
		}
		protected delegate void CallbackDelegateType( System.IntPtr __Handler__Instance__, System.IntPtr __Instance__, System.IntPtr Sender, Ixvotix.Imports.ISLIntegerBuffer Buffer, out System.IntPtr ResBuffer, ref bool Populated, ref bool Finished );
		/// <summary>
		/// The delegate handed to native code is held in this field so that the garbage collector
		/// does not collect it while native code can still call it.
		/// </summary>
		CallbackDelegateType m_Delegate = null;
		protected abstract void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance );		
		protected override void IntClearDelegate()
		{
			// Clearing the field lets the next AddReffInt register the callback again.
			m_Delegate = null;
		}
		
		protected override void AddReffInt(System.IntPtr aHandle)
		{
			// Registration happens at most once per handler and only when a native object exists.
			// A zero handle, or a delegate that is already set, skips it.
			if( ( m_Delegate == null ) && ( aHandle != System.IntPtr.Zero ) )
			{
				m_Delegate = new CallbackDelegateType(StaticDispatch);			
				// This handler's GCHandle becomes the opaque instance pointer that the native side
				// passes back to StaticDispatch.
				System.IntPtr iptr = (System.IntPtr)GCHandle;
				RegisterDelegate( aHandle, m_Delegate, iptr );	
			}
		}
		
		public _TSLIntegerBufferGenEvent_EventHandler_( object aOwner ) : base( aOwner )
		{
		}
	}
}


namespace Ixvotix.SignalLab
{
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.GenericIntGen.bmp")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[System.ComponentModel.Description("User defined generator for Integer data.")]
	public class GenericIntGen : CommonIntGen
	{
		static GenericIntGen()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLGenericIntGen", "Ixvotix.SignalLab.GenericIntGen");
		}

		public static void ____ForceInit____()
		{
		}

		/// <summary>
		/// Pairs the managed delegate chain, held in Value, with the dispatch object that connects
		/// it to the native OnGenerate property.
		/// </summary>
		Vcl.VclEventStorage<IntegerBufferGenEvent, LocalImports.GenericIntGen.__t_VCL_OnGenerate> __m_VCL_OnGenerate;
		[System.ComponentModel.Description("Occurs when a new buffer of data is generated.")]
		public event IntegerBufferGenEvent Generate
		{
			add
			{
				// The new handler is combined into the chain first, so AddReff sees the full set
				// of subscribers.
				__m_VCL_OnGenerate.Value = (IntegerBufferGenEvent)System.Delegate.Combine( __m_VCL_OnGenerate.Value, value );
				__m_VCL_OnGenerate.Dispatch.AddReff( this.Get_Own_Handle(), __m_VCL_OnGenerate.Value );
			}
			
			remove
			{
				// Delegate.Remove yields null once the last subscriber is gone, and that null is
				// what RemoveReff receives.
				__m_VCL_OnGenerate.Value = (IntegerBufferGenEvent)System.Delegate.Remove( __m_VCL_OnGenerate.Value, value );
				__m_VCL_OnGenerate.Dispatch.RemoveReff( this.Get_Own_Handle(), __m_VCL_OnGenerate.Value );
			}
		}
		
		/// <summary>
		/// Rechecks the callback registration against the native handle before the base populates
		/// from storage. The check is skipped while no native object exists.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			System.IntPtr ownHandle = Get_Own_Handle();
			if( ownHandle != System.IntPtr.Zero )
			{
				__m_VCL_OnGenerate.Dispatch.CheckReff( ownHandle, __m_VCL_OnGenerate.Value );
			}
			
			base.VCL_PopulateFromStorage();
		}
		
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if(m_InUpdate == 0)
			{
				_VCL_InitializeDefaults( false , false );
				if( !FromAddRange )
					this.VCL_DestroyIntStorge();
			}
		}
	
		public GenericIntGen() : base((System.ComponentModel.IContainer)null, null, true )
		{
			_VCL_InitializeDefaults( false , false );
		}
		
		public GenericIntGen( System.ComponentModel.IComponent root ) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)root, false )
		{		
			m_InUpdate++;
			_VCL_InitializeDefaults(( root != null ) ? true : false, false );	
			m_InUpdate--;
		}
		
		public GenericIntGen( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults((( container != null ) ? true : false), false );
			m_InUpdate--;
		}
		
		public GenericIntGen( bool FormInitSection ) : base((System.ComponentModel.IContainer)null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		
		public GenericIntGen( System.ComponentModel.IComponent root, bool FormInitSection ) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(( root != null ) ? true : false , false );
			m_InLayerUpdate--;
		}
		
		protected GenericIntGen(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default )
		{
		}
		
		static System.IntPtr _LoadVCLLibrary_()
		{
			return
				Package.Get_Package();
		}
		
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			if( !Opened )
				base.OpenVcl("TSLGenericIntGen", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );
			base._VCL_InitializeDefaults( FormInitSection , true );
			// Each call creates a new dispatch object bound to this component, after the native
			// object has been opened. The subscriber chain in Value is left untouched.
			__m_VCL_OnGenerate.Dispatch = new LocalImports.GenericIntGen.__t_VCL_OnGenerate(this);
		}
	
		/// <summary>
		/// The finalizer passes false so that the disposing branch, which touches other managed
		/// objects, is skipped.
		/// </summary>
		~GenericIntGen()
		{
			Dispose( false );
		}
		
		protected override void __INT_Disposed( bool disposing )
		{
			// Only an explicit Dispose clears the native callback and releases the dispatch
			// object, and it does so before the base disposal runs.
			if( disposing )
			{
				System.IntPtr ownHandle = Get_Own_Handle();
				__m_VCL_OnGenerate.Dispatch.ClearReff( ownHandle );
				__m_VCL_OnGenerate.Dispatch.Dispose();
				__m_VCL_OnGenerate.Dispatch = null;
			}
			base.__INT_Disposed( disposing );
		}
	}
}

namespace Ixvotix.SignalLab.LocalImports
{
	class GenericIntGen
	{
		/// <summary>
		/// Binds the generic handler to the native OnGenerate setter and clearer of
		/// TSLGenericIntGen.
		/// </summary>
		internal class __t_VCL_OnGenerate : _TSLIntegerBufferGenEvent_EventHandler_
		{
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGenericIntGen_o_TSLGenericIntGen_o_SetProperty_o_OnGenerate", SetLastError = true)]
			static extern System.IntPtr SLGenericIntGen_o_TSLGenericIntGen_o_SetProperty_o_OnGenerate( System.IntPtr _Instance, CallbackDelegateType CallbackFunc, System.IntPtr CallbackInstance );
			/// <summary>
			/// Hands the native object the callback and the instance pointer. The pointer returned
			/// by the import is discarded.
			/// </summary>
			protected override void RegisterDelegate( System.IntPtr aVCLHandle, CallbackDelegateType aDelegate, System.IntPtr aInstance )
			{
				SLGenericIntGen_o_TSLGenericIntGen_o_SetProperty_o_OnGenerate( aVCLHandle, aDelegate, aInstance );
			}
			
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLGenericIntGen_o_TSLGenericIntGen_o_ClearProperty_o_OnGenerate", SetLastError = true)]
			static extern void SLGenericIntGen_o_TSLGenericIntGen_o_ClearProperty_o_OnGenerate( System.IntPtr _Instance );
			protected override void ClearDelegate( System.IntPtr aVCLHandle )
			{
				SLGenericIntGen_o_TSLGenericIntGen_o_ClearProperty_o_OnGenerate( aVCLHandle );
			}
			
			public __t_VCL_OnGenerate( object aOwner ) : base( aOwner )
			{
			}
		}
		
		public GenericIntGen()
		{
		}
	}
}
