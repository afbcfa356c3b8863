/*
 * Wraps a native min/max analysis component as a .NET designer component, exposing its two
 * real-valued output pins and its value-change event. Construction runs _VCL_InitializeDefaults,
 * which loads the package, opens the native object under the name paired with this type in the
 * static constructor, builds the event dispatcher, and then creates and registers both pins. Event
 * subscriptions are kept in a managed delegate and mirrored to the native side through the
 * dispatcher in the LocalImports class, which calls the native set and clear entry points.
 * Disposal unwinds the same steps: event references are cleared, pins are unregistered and
 * disposed, and then the base class finishes.
 */
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Finds the minimal and maximal values in the buffer.
	/// </summary>
	[System.ComponentModel.Description("Finds the minimal and maximal values in the buffer.")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.MinMax.bmp")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class MinMax : Ixvotix.SignalLab.TypedBasicAnalysis<Ixvotix.SignalLab.MinMaxValue>
	{
		/// <summary>
		/// Owned pin for the minimum output. The setter and _VCL_InitializeDefaults replace it
		/// rather than change it, and __INT_Disposed releases it.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_MinOutputPin;
		private OpenWire.Proxy.SourcePin __m_VCL_MaxOutputPin;

		/// <summary>
		/// Runs once before the type is first used and records the pairing of the native class name
		/// TSLMinMax with this managed type name in the global map.
		/// </summary>
		static MinMax()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLMinMax", "Ixvotix.SignalLab.MinMax");
		}

		/// <summary>
		/// Calling this empty method triggers the static constructor, so the name registration
		/// happens at that point; new hides the same-named base member.
		/// </summary>
		public static new void ____ForceInit____()
		{
		}

		public override void VCL_PopulateFromStorage()
		{
			nint Handle = Get_Own_Handle();
			// Event references are re-checked only when a native object exists, and this happens
			// before the base class populates from storage; a zero handle skips the check.
			if (Handle != System.IntPtr.Zero)
			{
				__m_VCL_OnValueChange.Dispatch.CheckReff(Handle, __m_VCL_OnValueChange.Value);
			}
			base.VCL_PopulateFromStorage();
		}

		//Data
		private Vcl.VclEventStorage<RealRangeNotifyEvent, Ixvotix.SignalLab.LocalImports.MinMax.__t_VCL_OnValueChange> __m_VCL_OnValueChange;

		/// <summary>
		/// Occurs when a new value has been calculated and is available.
		/// </summary>
		[System.ComponentModel.Description("Occurs when a new value has been calculated and is available.")]
		public event RealRangeNotifyEvent ValueChange
		{
			// The managed multicast list is updated first, and the dispatcher then receives the
			// handle and the already-updated list, so it sees the state after the change; once the
			// last handler is removed, the value passed is null.
			add
			{
				__m_VCL_OnValueChange.Value += value;
				__m_VCL_OnValueChange.Dispatch.AddReff(Get_Own_Handle(), __m_VCL_OnValueChange.Value);
			}
			remove
			{
				__m_VCL_OnValueChange.Value -= value;
				__m_VCL_OnValueChange.Dispatch.RemoveReff(Get_Own_Handle(), __m_VCL_OnValueChange.Value);
			}
		}

		/// <summary>
		/// Min Value sample Real(double) data Output Pin.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description("Min Value sample Real(double) data Output Pin.")]
		public virtual OpenWire.Proxy.SourcePin MinOutputPin
		{
			get { return __m_VCL_MinOutputPin; }
			set
			{
				// The old pin is captured before the field is released so that it can still be
				// disposed after the replacement has been built from the assigned value and
				// registered.
				OpenWire.Proxy.SourcePin OldValue = MinOutputPin;
				Vcl.VclProperty.DisposeElement(ref __m_VCL_MinOutputPin);
				__m_VCL_MinOutputPin = new OpenWire.Proxy.SourcePin(this, "MinOutputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MinOutputPin);
				OldValue.Dispose();
			}
		}

		/// <summary>
		/// Max Value sample Real(double) data Output Pin.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description("Max Value sample Real(double) data Output Pin.")]
		public virtual OpenWire.Proxy.SourcePin MaxOutputPin
		{
			get { return __m_VCL_MaxOutputPin; }
			set
			{
				// Follows the same replace, register, then dispose-old order as MinOutputPin.
				OpenWire.Proxy.SourcePin OldValue = MaxOutputPin;
				Vcl.VclProperty.DisposeElement(ref __m_VCL_MaxOutputPin);
				__m_VCL_MaxOutputPin = new OpenWire.Proxy.SourcePin(this, "MaxOutputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MaxOutputPin);
				OldValue.Dispose();
			}
		}

		/// <summary>
		/// Registers this class's two pins and then lets the base register its own;
		/// _VCL_UnRegisterPins mirrors this order.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MinOutputPin);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MaxOutputPin);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_MinOutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_MaxOutputPin);
			base._VCL_UnRegisterPins();
		}

		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Does nothing while m_InUpdate is nonzero, so it has no effect during the guarded
			// constructors. Otherwise it reruns setup and, unless called from an add-range path,
			// calls VCL_DestroyIntStorge.
			if( m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);

				if( !FromAddRange)
					VCL_DestroyIntStorge();

			}
		}

		/// <summary>
		/// Passes true as from_default and initializes without touching m_InUpdate, so OpenVcl is
		/// told m_FromDesignMode || m_InUpdate == 0 based on the current counter.
		/// </summary>
		public MinMax() : base(null, null, true) {  _VCL_InitializeDefaults(false, false); }
		/// <summary>
		/// Raising m_InUpdate around setup changes OpenVcl's third argument: with m_InUpdate at 1,
		/// the expression reduces to m_FromDesignMode. FormInitSection is true only when a root is
		/// given.
		/// </summary>
		public MinMax(System.ComponentModel.IComponent root) : base(null, root, false) { ++m_InUpdate; _VCL_InitializeDefaults(root != null, false); --m_InUpdate; }
		public MinMax(System.ComponentModel.IContainer container) : base(container, null, false) { ++m_InUpdate; _VCL_InitializeDefaults(container != null, false); --m_InUpdate; }
		public MinMax(bool FormInitSection) : base(null, null, false) { _VCL_InitializeDefaults(FormInitSection, false); }
		/// <summary>
		/// Raises m_InLayerUpdate instead of m_InUpdate, so OpenVcl's third argument still depends
		/// only on m_InUpdate; the flag passed on is root != null.
		/// </summary>
		public MinMax(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false) { ++m_InLayerUpdate; _VCL_InitializeDefaults(root != null, false); --m_InLayerUpdate; }
		/// <summary>
		/// Skips _VCL_InitializeDefaults, so no native object is opened and no pins or dispatcher
		/// are created here.
		/// </summary>
		protected MinMax(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default) { }

		/// <summary>
		/// _VCL_InitializeDefaults discards the returned package handle and makes this call only
		/// for the call itself.
		/// </summary>
		private static nint _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}

		/// <summary>
		/// Called by the constructors and by MakeVCLInstance. Each run opens the native object
		/// (unless Opened is set), runs base setup, and then rebuilds the dispatcher and both pins.
		/// Old pins are released first, so repeated runs replace them rather than pile them up.
		/// </summary>
		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			_LoadVCLLibrary_();
			// OpenVcl's third argument simplifies to m_FromDesignMode || m_InUpdate == 0.
			if(!Opened)
				OpenVcl("TSLMinMax", FormInitSection, m_FromDesignMode || (!m_FromDesignMode && m_InUpdate == 0), false);
			// Passes true for Opened, the same flag this method uses to skip OpenVcl, because the
			// native object is already open at this point.
			base._VCL_InitializeDefaults(FormInitSection, true);
			// The dispatcher must exist before any ValueChange add or remove and before
			// VCL_PopulateFromStorage, because all of these dereference it.
			__m_VCL_OnValueChange.Dispatch = new Ixvotix.SignalLab.LocalImports.MinMax.__t_VCL_OnValueChange(this);

			Vcl.VclProperty.DisposeElement(ref __m_VCL_MinOutputPin);
			__m_VCL_MinOutputPin = new OpenWire.Proxy.SourcePin(this, "MinOutputPin");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MinOutputPin);
			Vcl.VclProperty.DisposeElement(ref __m_VCL_MaxOutputPin);
			__m_VCL_MaxOutputPin = new OpenWire.Proxy.SourcePin(this, "MaxOutputPin");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_MaxOutputPin);
		}

		~MinMax() { Dispose(false); }
		protected override void __INT_Disposed(bool disposing)
		{
			// Only an explicit dispose (disposing is true) clears this handle's event references
			// and disposes the dispatcher; the finalizer path skips this block.
			if (disposing)
			{
				nint Handle = Get_Own_Handle();
				__m_VCL_OnValueChange.Dispatch.ClearReff(Handle);
				__m_VCL_OnValueChange.Dispatch.Dispose();
				__m_VCL_OnValueChange.Dispatch = null;
			}
			// On both paths, each pin is unregistered before it is disposed, and the base tears
			// down its own state last.
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_MinOutputPin);
			__m_VCL_MinOutputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_MaxOutputPin);
			__m_VCL_MaxOutputPin.Dispose();
			Vcl.VclProperty.DisposeElement(ref __m_VCL_MinOutputPin);
			Vcl.VclProperty.DisposeElement(ref __m_VCL_MaxOutputPin);
			base.__INT_Disposed(disposing);
		}
	}
} // Ixvotix.SignalLab

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// P/Invoke bindings into the native package library. They use StdCall with SetLastError, and
	/// each takes the native instance handle and moves a pin object across the boundary.
	/// </summary>
	internal class MinMax
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern OpenWire.Proxy.SourcePin SLMinMax_o_TSLMinMax_o_GetProperty_o_MinOutputPin(nint _Instance);

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern void SLMinMax_o_TSLMinMax_o_SetProperty_o_MinOutputPin(nint _Instance, OpenWire.Proxy.SourcePin _Value);

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern OpenWire.Proxy.SourcePin SLMinMax_o_TSLMinMax_o_GetProperty_o_MaxOutputPin(nint _Instance);

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern void SLMinMax_o_TSLMinMax_o_SetProperty_o_MaxOutputPin(nint _Instance, OpenWire.Proxy.SourcePin _Value);


		/// <summary>
		/// Dispatcher for ValueChange. It supplies only the native calls that install or clear the
		/// callback; the callback mechanics live in the base handler class.
		/// </summary>
		internal class __t_VCL_OnValueChange : _TSLRealRangeNotifyEvent_EventHandler_
		{
			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
			static extern nint SLMinMax_o_TSLMinMax_o_SetProperty_o_OnValueChange(nint _Instance, _TSLRealRangeNotifyEvent_EventHandler_.CallbackDelegateType CallbackFunc, nint CallbackInstance);

			[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
			static extern void SLMinMax_o_TSLMinMax_o_ClearProperty_o_OnValueChange(nint _Instance);

			public __t_VCL_OnValueChange(object aOwner) : base(aOwner)
			{
			}
			/// <summary>
			/// Hands the native object the callback delegate and the instance value for the given
			/// handle; ClearDelegate removes the callback for that handle.
			/// </summary>
			protected override void RegisterDelegate(nint aVCLHandle, CallbackDelegateType aDelegate, nint aInstance) { SLMinMax_o_TSLMinMax_o_SetProperty_o_OnValueChange(aVCLHandle, aDelegate, aInstance); }
			protected override void ClearDelegate(nint aVCLHandle) { SLMinMax_o_TSLMinMax_o_ClearProperty_o_OnValueChange(aVCLHandle); }
		}
	}
} // Ixvotix.SignalLab.LocalImports
