/*
 * Wraps a native signal-processing component that watches a real signal for a level crossing and
 * captures a data snippet around it, and exposes it as a .NET designer component. Construction
 * runs _VCL_InitializeDefaults, which opens the native object and then creates the event
 * dispatcher, the two OpenWire trigger pins, and the Snippet and Trigger settings children; the
 * property setters later replace those same fields. Handlers added to Triggered are merged into
 * one delegate, and the dispatcher passes that delegate to the native side through the P/Invoke
 * entry points in the LocalImports class of the same name. On disposal, the event is unhooked, the
 * pins are deleted from OpenWire, and the children are disposed before the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using OpenWire;
using Vcl;
using Ixvotix.SignalLab.LocalImports;

namespace Ixvotix.SignalLab
{
	[Description("Detects passing trough a level and takes a data snippet around it.")]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.SnippetTrigger.bmp")]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[ToolboxItem( true )]
	public class SnippetTrigger : CommonRealFilter
	{
		/// <summary>
		/// Runs once, before the type is first used, and records the native class name against this
		/// type's full name in TGlobalMap.
		/// </summary>
		static SnippetTrigger()
		{
			TGlobalMap.RegisterVclName("TSLSnippetTrigger", "Ixvotix.SignalLab.SnippetTrigger");
		}

		/// <summary>
		/// Has no body; calling it makes the runtime run the static constructor above if it has not
		/// run yet.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

		/// <summary>
		/// After loading from storage, hands the current combined Triggered delegate to the
		/// dispatcher again, but only once a native handle exists; with a zero handle only the base
		/// step runs.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
		global::System.IntPtr AOwnHandle = Get_Own_Handle();
		if( AOwnHandle != IntPtr.Zero )
		{
			__m_VCL_OnTriggered.Dispatch.CheckReff( AOwnHandle, __m_VCL_OnTriggered.Value );
		}
		base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Holds the combined managed delegate (Value) and the dispatcher (Dispatch) that forwards
		/// it to the native OnTriggered property; Dispatch is set to null on disposal.
		/// </summary>
		VclEventStorage<TriggerEvent, Ixvotix.SignalLab.LocalImports.SnippetTrigger.__t_VCL_OnTriggered> __m_VCL_OnTriggered;

		[Description("Occurs on trigger.")]
		public event TriggerEvent Triggered 
		{
			// Each add first rebuilds the combined delegate and then passes the whole new chain to
			// AddReff for this object's handle, not just the added handler.
			add
			{
				__m_VCL_OnTriggered.Value = (TriggerEvent)System.Delegate.Combine( __m_VCL_OnTriggered.Value, value );
				__m_VCL_OnTriggered.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnTriggered.Value );
			}
			// Delegate.Remove drops the last matching occurrence; when the chain becomes empty,
			// Value is null and RemoveReff receives that null.
			remove
			{
				__m_VCL_OnTriggered.Value = (TriggerEvent)System.Delegate.Remove( __m_VCL_OnTriggered.Value, value );
				__m_VCL_OnTriggered.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnTriggered.Value );
			}
		}
						/// <summary>
						/// Backing field for the input pin; it is replaced by the setter and by
						/// _VCL_InitializeDefaults, and removed from OpenWire in __INT_Disposed.
						/// </summary>
						OpenWire.Proxy.SinkPin __m_VCL_TriggerInputPin;
		[Description("The external triggering input pin of the component.")]
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual OpenWire.Proxy.SinkPin TriggerInputPin 
		{
			// Swaps in a fresh SinkPin built from the assigned pin and registers it with OpenWire;
			// the previous pin is captured through the getter first so it can be disposed once the
			// new one is in place.
			set
			{
				OpenWire.Proxy.SinkPin TempValue = TriggerInputPin;
				VclProperty.DisposeElement( ref __m_VCL_TriggerInputPin );
				__m_VCL_TriggerInputPin = new OpenWire.Proxy.SinkPin( this, "TriggerInputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_TriggerInputPin );
				TempValue.Dispose();
			}
						get
			{
				return __m_VCL_TriggerInputPin;
			}
		}

				OpenWire.Proxy.SourcePin __m_VCL_TriggerOutputPin;
		[Description("The external triggering output pin of the component.")]
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual OpenWire.Proxy.SourcePin TriggerOutputPin 
		{
			// Same replace, register and dispose sequence as TriggerInputPin, but with a
			// SourcePin.
			set
			{
				OpenWire.Proxy.SourcePin TempValue = TriggerOutputPin;
				VclProperty.DisposeElement( ref __m_VCL_TriggerOutputPin );
				__m_VCL_TriggerOutputPin = new OpenWire.Proxy.SourcePin( this, "TriggerOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_TriggerOutputPin );
				TempValue.Dispose();
			}
						get
			{
				return __m_VCL_TriggerOutputPin;
			}
		}

				DataSnippet __m_VCL_Snippet;
		[Description("Specifies the snippet settings.")]
		[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( UITypeEditor ) )]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual DataSnippet Snippet 
		{
			// The old child is detached from this component before the replacement, built from
			// value, takes the field; the old child is disposed only afterwards, so the field
			// never holds an object that has already been disposed.
			set
			{
				IDisposable TempStorage = __m_VCL_Snippet;
				Remove_VCL_Child( __m_VCL_Snippet );
				__m_VCL_Snippet = new DataSnippet( this, "Snippet", value );
				VclProperty.DisposeElement( ref TempStorage );
			}
						get
			{
				return __m_VCL_Snippet;
			}
		}

				Trigger __m_VCL_Trigger;
		[Description("Specifies the trigger settings.")]
		[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( UITypeEditor ) )]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual Trigger Trigger 
		{
			// Same detach, rebuild and dispose order as Snippet, applied to the trigger settings.
			set
			{
				IDisposable TempStorage = __m_VCL_Trigger;
				Remove_VCL_Child( __m_VCL_Trigger );
				__m_VCL_Trigger = new Trigger( this, "Trigger", value );
				VclProperty.DisposeElement( ref TempStorage );
			}
						get
			{
				return __m_VCL_Trigger;
			}
		}

		/// <summary>
		/// Registers this class's two pins before the base registers its own; _VCL_UnRegisterPins
		/// below follows the same order with OWPinDeleted.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_TriggerInputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_TriggerOutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_TriggerInputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_TriggerOutputPin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// The child settings objects release their storage before the base class does; both fields
		/// must be non-null here, which holds once _VCL_InitializeDefaults has run.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Snippet.VCL_DestroyIntStorge();
			__m_VCL_Trigger.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Does nothing while m_InUpdate is non-zero, as it is inside the root and container
		/// constructors. Otherwise it reruns full initialization with FormInitSection false and,
		/// unless called from an add-range operation, then also destroys the internal storage of
		/// the children and the base.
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
		/// Passes true as from_default to the base and initializes with FormInitSection false.
		/// </summary>
		public SnippetTrigger() : base( null, null, true )
		{
			_VCL_InitializeDefaults(  false, false );
		}

		/// <summary>
		/// Raises m_InUpdate around initialization so that OpenVcl's third argument depends only on
		/// m_FromDesignMode. For example, starting from 0 the counter is 1 during the call, so
		/// m_InUpdate == 0 is false. FormInitSection is true for any non-null root.
		/// </summary>
		public SnippetTrigger( global::System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(  root != null, false );
			m_InUpdate --;
		}

		/// <summary>
		/// Same counter pattern as the root constructor, with FormInitSection keyed on the
		/// container being non-null.
		/// </summary>
		public SnippetTrigger( global::System.ComponentModel.IContainer container ) : base(container, null, false)
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(  container != null, false );
			m_InUpdate --;
		}

		/// <summary>
		/// The caller chooses FormInitSection directly, and m_InUpdate is left untouched, so
		/// OpenVcl's third argument is true when the counter is 0.
		/// </summary>
		public SnippetTrigger( bool FormInitSection ) : base( null, null, false  )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		/// <summary>
		/// Raises m_InLayerUpdate rather than m_InUpdate, so OpenVcl's third argument stays true
		/// when m_InUpdate is 0.
		/// </summary>
		public SnippetTrigger( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false  )
		{
			m_InLayerUpdate ++;
			_VCL_InitializeDefaults(  root != null, false );
			m_InLayerUpdate --;
		}

		/// <summary>
		/// Only forwards to the base and runs no initialization, so the dispatcher, pin and child
		/// fields stay unset until _VCL_InitializeDefaults is called.
		/// </summary>
		protected SnippetTrigger(global::System.ComponentModel.IContainer container, global::System.ComponentModel.IComponent root, bool from_default) : base( container, root, from_default  )
		{
		}

		/// <summary>
		/// Fetches the package handle, so the native package is obtained before OpenVcl runs.
		/// </summary>
		static IntPtr _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}

		/// <summary>
		/// The order matters. The native object is opened unless Opened says it already is, the
		/// base then initializes with Opened true, and only after that are this class's dispatcher,
		/// pins and children created. Each existing pin or child is disposed or detached before its
		/// replacement, so a repeat call from MakeVCLInstance replaces objects rather than stacking
		/// them.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			IntPtr Temp = _LoadVCLLibrary_();
			if( !Opened )
				OpenVcl( "TSLSnippetTrigger", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false  );
			base._VCL_InitializeDefaults( FormInitSection, true );

			// The dispatcher must exist before any Triggered add or remove, because both go
			// through Dispatch.
			__m_VCL_OnTriggered.Dispatch = new Ixvotix.SignalLab.LocalImports.SnippetTrigger.__t_VCL_OnTriggered( this );


			VclProperty.DisposeElement( ref __m_VCL_TriggerInputPin );
			__m_VCL_TriggerInputPin = new OpenWire.Proxy.SinkPin( this, "TriggerInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_TriggerInputPin );

			VclProperty.DisposeElement( ref __m_VCL_TriggerOutputPin );
			__m_VCL_TriggerOutputPin = new OpenWire.Proxy.SourcePin( this, "TriggerOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_TriggerOutputPin );

			IDisposable TempStorageMinor0 = __m_VCL_Snippet;
			Remove_VCL_Child( __m_VCL_Snippet );
			__m_VCL_Snippet = new DataSnippet( this, "Snippet" );
			VclProperty.DisposeElement( ref TempStorageMinor0 );

			IDisposable TempStorageMinor1 = __m_VCL_Trigger;
			Remove_VCL_Child( __m_VCL_Trigger );
			__m_VCL_Trigger = new Trigger( this, "Trigger" );
			VclProperty.DisposeElement( ref TempStorageMinor1 );

		}

	/// <summary>
	/// Calls Dispose(false), so __INT_Disposed skips the event unhooking and only deletes the pins
	/// and disposes the children.
	/// </summary>
	~SnippetTrigger()
	{
		Dispose( false );
	}

	protected override void __INT_Disposed(	bool disposing )
	{
		// First child then parent
		if( disposing )
		{
			global::System.IntPtr AOwnHandle = Get_Own_Handle();
			// Clearing first in case it's being accesses during clearing
			__m_VCL_OnTriggered.Dispatch.ClearReff( AOwnHandle );
			__m_VCL_OnTriggered.Dispatch.Dispose();
			__m_VCL_OnTriggered.Dispatch = null;
		}
		// Runs for both dispose and finalize: each pin is removed from OpenWire before it is
		// disposed, every field then passes through DisposeElement, and the base cleanup comes
		// last.
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_TriggerInputPin );
		__m_VCL_TriggerInputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_TriggerOutputPin );
		__m_VCL_TriggerOutputPin.Dispose();
		VclProperty.DisposeElement( ref __m_VCL_TriggerInputPin );
		VclProperty.DisposeElement( ref __m_VCL_TriggerOutputPin );
		VclProperty.DisposeElement( ref __m_VCL_Snippet );
		VclProperty.DisposeElement( ref __m_VCL_Trigger );
		base.__INT_Disposed( disposing );
	}
	}

}

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Static P/Invoke bindings to the native package's get and set entry points for each
	/// SnippetTrigger property, plus the glue class for the Triggered event.
	/// </summary>
	class SnippetTrigger
	{
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_TriggerInputPin", SetLastError=true)]
		public static extern global::System.IntPtr SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_TriggerInputPin(global::System.IntPtr _Instance);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_TriggerInputPin", SetLastError=true)]
		public static extern void SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_TriggerInputPin(global::System.IntPtr _Instance, global::System.IntPtr _Value);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_TriggerOutputPin", SetLastError=true)]
		public static extern global::System.IntPtr SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_TriggerOutputPin(global::System.IntPtr _Instance);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_TriggerOutputPin", SetLastError=true)]
		public static extern void SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_TriggerOutputPin(global::System.IntPtr _Instance, global::System.IntPtr _Value);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_Snippet", SetLastError=true)]
		public static extern global::System.IntPtr SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_Snippet(global::System.IntPtr _Instance);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_Snippet", SetLastError=true)]
		public static extern void SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_Snippet(global::System.IntPtr _Instance, global::System.IntPtr _Value);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_Trigger", SetLastError=true)]
		public static extern global::System.IntPtr SLSnippetTrigger_o_TSLSnippetTrigger_o_GetProperty_o_Trigger(global::System.IntPtr _Instance);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_Trigger", SetLastError=true)]
		public static extern void SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_Trigger(global::System.IntPtr _Instance, global::System.IntPtr _Value);
		/// <summary>
		/// Ties the base event handler to the native OnTriggered property: RegisterDelegate
		/// installs the callback and its instance pointer on a native handle, and ClearDelegate
		/// removes them again.
		/// </summary>
		internal class __t_VCL_OnTriggered : _TSLTriggerEvent_EventHandler_
		{
			[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_OnTriggered", SetLastError=true)]
			static extern global::System.IntPtr SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_OnTriggered(global::System.IntPtr _Instance, global::Ixvotix.SignalLab._TSLTriggerEvent_EventHandler_.CallbackDelegateType CallbackFunc, global::System.IntPtr CallbackInstance);
			[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSnippetTrigger_o_TSLSnippetTrigger_o_ClearProperty_o_OnTriggered", SetLastError=true)]
			static extern void SLSnippetTrigger_o_TSLSnippetTrigger_o_ClearProperty_o_OnTriggered(global::System.IntPtr _Instance);
			public __t_VCL_OnTriggered( object aOwner ) : base(aOwner){}
			protected override void RegisterDelegate( global::System.IntPtr aVCLHandle, global::Ixvotix.SignalLab._TSLTriggerEvent_EventHandler_.CallbackDelegateType aDelegate, global::System.IntPtr aInstance )
			{
				SLSnippetTrigger_o_TSLSnippetTrigger_o_SetProperty_o_OnTriggered( aVCLHandle, aDelegate, aInstance );
			}
			protected override void ClearDelegate( global::System.IntPtr aVCLHandle )
			{
				SLSnippetTrigger_o_TSLSnippetTrigger_o_ClearProperty_o_OnTriggered( aVCLHandle );
			}
		}
		public SnippetTrigger(){}
	}
}
