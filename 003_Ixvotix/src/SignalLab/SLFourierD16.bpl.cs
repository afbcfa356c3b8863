/*
 * Carries frequency results from native Fourier components into .NET events and exposes the shared
 * FFT settings of those components. FrequencyEventArgs holds a detected frequency together with
 * its maximum. _TSLFrequencyEvent_EventHandler_ registers a static callback with the native side,
 * and on each call it turns the GCHandle it receives back into the handler and raises the managed
 * callback. FourierBase keeps five settings in a pending storage object while there is no native
 * handle or while that storage exists, and otherwise on the native object; VCL_PopulateStorage and
 * VCL_PopulateFromStorage move values between the two. LocalImports.FourierBaseComponent declares
 * native getters and setters for the base component's pins and numeric settings.
 */
namespace Ixvotix.SignalLab {
    /// <summary>
    /// Read-only pair set once by the constructor; Dispatch fills Frequency from the first double
    /// of a native callback and MaxFrequency from the second.
    /// </summary>
    public class FrequencyEventArgs : System.EventArgs {
        private double _m_Frequency;
        private double _m_MaxFrequency;
        // Properties
        public double Frequency {
            get {
                return this._m_Frequency;
            }
        }
        public double MaxFrequency {
            get {
                return this._m_MaxFrequency;
            }
        }
        public FrequencyEventArgs(double _a_Frequency, double _a_MaxFrequency) {
            this._m_Frequency = _a_Frequency;
            this._m_MaxFrequency = _a_MaxFrequency;
        }
    }
    ///<summary>
    ///Handles the Notify event of a TSLFrequencyEvent.
    ///</summary>
    ///<remarks>
    ///<para>Please refer to TSLFrequencyEvent documentation for further information</para>
    ///</remarks>
    public abstract class _TSLFrequencyEvent_EventHandler_ : global::Vcl._VCLBasicEventHandler_<FrequencyEvent> {
        /// <summary>
        /// Keeps the callback delegate reachable from this handler while native code may call it,
        /// since a delegate handed to unmanaged code can be collected once no managed reference
        /// remains. Null means nothing has been registered since creation or since
        /// IntClearDelegate.
        /// </summary>
        private CallbackDelegateType m_Delegate;
        // Methods
        public _TSLFrequencyEvent_EventHandler_(object aOwner)
            : base(aOwner) {
        }
        /// <summary>
        /// P1 is not forwarded; the callback gets mOwner as sender and arguments built from P2
        /// (Frequency) and P3 (MaxFrequency).
        /// </summary>
        private void Dispatch(/* object */ object P1, double P2, double P3) {
            this.mCallBack(this.mOwner, new global::Ixvotix.SignalLab.FrequencyEventArgs(P2, P3));
        }
        /// <summary>
        /// Static entry point for native calls: __Instance__ must be a GCHandle pointer whose
        /// target is a _TSLFrequencyEvent_EventHandler_, and AddReffInt registers this.GCHandle as
        /// the instance value. A zero pointer makes GCHandle.FromIntPtr throw, and a target of
        /// another type makes the cast throw.
        /// </summary>
        private static void StaticDispatch(nint __Handler__Instance__, nint __Instance__, /* object */ nint P1, double P2, double P3) {
            global::System.Runtime.InteropServices.GCHandle aGCHandle = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(__Instance__);
            ((global::Ixvotix.SignalLab._TSLFrequencyEvent_EventHandler_) aGCHandle.Target).Dispatch(P1, P2, P3);
        }
        /// <summary>
        /// Clearing the delegate re-arms AddReffInt, which registers a new delegate the next time
        /// it sees a non-zero handle.
        /// </summary>
        protected override void IntClearDelegate() {
            this.m_Delegate = null;
        }
        protected override void AddReffInt(nint aHandle) {
            // Registers at most once while a delegate is stored; a call with a zero handle does
            // nothing. Example: AddReffInt(0) leaves m_Delegate null, and a later AddReffInt(h)
            // with h non-zero registers StaticDispatch.
            if (this.m_Delegate == null && aHandle != System.IntPtr.Zero) {
                this.m_Delegate = _TSLFrequencyEvent_EventHandler_.StaticDispatch;
                global::System.IntPtr aInstance = (global::System.IntPtr) this.GCHandle;
                this.RegisterDelegate(aHandle, this.m_Delegate, aInstance);
            }
        }
        /// <summary>
        /// Subclasses pass aDelegate and aInstance on for aVCLHandle; AddReffInt calls this only
        /// with a non-zero handle.
        /// </summary>
        protected abstract void RegisterDelegate(nint aVCLHandle, CallbackDelegateType aDelegate, nint aInstance);
        // Delegates
        protected delegate void CallbackDelegateType(nint __Handler__Instance__, nint __Instance__, /* object */ nint P1, double P2, double P3);
    }
}

namespace Ixvotix.SignalLab.LocalImports {
    /// <summary>
    /// Native accessors for the base Fourier component, addressed by instance handle. Pins cross as
    /// pointers, Alpha as a double and IgnoreDC as a bool, which P/Invoke marshals by default as a
    /// 4-byte Win32 BOOL.
    /// </summary>
    internal class FourierBaseComponent {
        // Constructors
        public FourierBaseComponent() { }
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_InputPin", SetLastError = true)]
        public extern static System.IntPtr SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_InputPin(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_InputPin", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_InputPin(nint _Instance, nint _Value);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_OutputPin", SetLastError = true)]
        public extern static System.IntPtr SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_OutputPin(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_OutputPin", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_OutputPin(nint _Instance, nint _Value);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_SpectrumOutputPin", SetLastError = true)]
        public extern static System.IntPtr SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_SpectrumOutputPin(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_SpectrumOutputPin", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_SpectrumOutputPin(nint _Instance, nint _Value);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_Alpha", SetLastError = true)]
        public extern static double SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_Alpha(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_Alpha", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_Alpha(nint _Instance, double _Value);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_IgnoreDC", SetLastError = true)]
        public extern static bool SLFourier_o_TSLFourierBaseComponent_o_GetProperty_o_IgnoreDC(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_IgnoreDC", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBaseComponent_o_SetProperty_o_IgnoreDC(nint _Instance, bool _Value);
    }
}

namespace Ixvotix.SignalLab {
    ///<summary>
    ///Base abstract class for FFT components.
    ///</summary>
    ///<remarks>
    ///<para>Base abstract class for Fourier anslysis components.</para>
    ///</remarks>
    [global::System.ComponentModel.ToolboxItemAttribute(false)]
    [global::System.ComponentModel.Description("Base abstract class for FFT components.")]
    public class FourierBase : Ixvotix.SignalLab.FourierBaseComponent {
        /// <summary>
        /// Source pin created and registered in _VCL_InitializeDefaults; the setter replaces it
        /// with a registered pin, and __INT_Disposed unregisters and disposes it.
        /// </summary>
        private OpenWire.Proxy.SourcePin __m_VCL_FrequencyOutputPin;
        /// <summary>
        /// Pairs the combined managed FrequencyEvent delegate (Value) with the Dispatch object that
        /// links it to the native handle; Dispatch is created in _VCL_InitializeDefaults and set to
        /// null when disposing.
        /// </summary>
        private global::Vcl.VclEventStorage<global::Ixvotix.SignalLab.FrequencyEvent, Ixvotix.SignalLab.LocalImports.FourierBase.__t_VCL_OnFrequencyResult> __m_VCL_OnFrequencyResult;
        static FourierBase() {
            global::Vcl.TGlobalMap.RegisterVclName("TSLFourierBase", "Ixvotix.SignalLab.FourierBase");
        }
        public static void ____ForceInit____() {
        }
        // Methods
        public override bool Get_Has_Storage() {
            // True while settings are pending in __VCL_TMP_Storage__. When that field is non-null
            // it takes precedence over the native object in every property getter and setter
            // below.
            return !(this.__VCL_TMP_Storage__ == null);
        }
        public override void VCL_PopulateStorage(bool InvalidateHandle) {
            // An existing storage object is kept as it is, so a second call does not overwrite
            // pending values.
            if (this.__VCL_TMP_Storage__ == null) {
                __T_VCL_TMP_STORAGE__ aStorage = new __T_VCL_TMP_STORAGE__();
                // Values are read through the property getters before the storage is assigned to
                // the field, so those getters still read from the native object. With no handle,
                // no Set calls are made on the new storage.
                if (this.Get_Own_Handle() != System.IntPtr.Zero) {
                    aStorage.WindowType.Set(this.WindowType);
                    aStorage.NumberTerms.Set(this.NumberTerms);
                    aStorage.Order.Set(this.Order);
                    aStorage.SamplingWindowStep.Set(this.SamplingWindowStep);
                    aStorage.Synchronize.Set(this.Synchronize);
                }
                this.__VCL_TMP_Storage__ = aStorage;
            }
            // The base class fills its own storage after this one, whether or not a storage object
            // was created here.
            base.VCL_PopulateStorage(InvalidateHandle);
        }
        public override void VCL_PopulateFromStorage() {
            nint aHandle = this.Get_Own_Handle();
            // Without a handle nothing is applied: storage stays pending and the event is not
            // passed to CheckReff.
            if (aHandle != System.IntPtr.Zero) {
                if (this.__VCL_TMP_Storage__ != null) {
                    __T_VCL_TMP_STORAGE__ aStorage = this.__VCL_TMP_Storage__;
                    // The field is cleared before the setters run. Otherwise each setter would see
                    // non-null storage and write the value back into it instead of calling the
                    // native setter. Example: a pending Order of 12 reaches
                    // SLFourier_o_TSLFourierBase_o_SetProperty_o_Order(handle, 12) only because
                    // storage is null by then.
                    this.__VCL_TMP_Storage__ = null;
                    // Only slots that were Set while pending are applied, in this order; the other
                    // settings keep what the native object already has.
                    if (aStorage.WindowType.IsAssigned()) this.WindowType = aStorage.WindowType.Get();
                    if (aStorage.NumberTerms.IsAssigned()) this.NumberTerms = aStorage.NumberTerms.Get();
                    if (aStorage.Order.IsAssigned()) this.Order = aStorage.Order.Get();
                    if (aStorage.SamplingWindowStep.IsAssigned()) this.SamplingWindowStep = aStorage.SamplingWindowStep.Get();
                    if (aStorage.Synchronize.IsAssigned()) this.Synchronize = aStorage.Synchronize.Get();
                }
                // Runs on each call that has a handle, with or without pending storage. It gives
                // CheckReff the handle together with the currently combined delegate, including
                // handlers added while Get_Own_Handle was zero.
                this.__m_VCL_OnFrequencyResult.Dispatch.CheckReff(aHandle, this.__m_VCL_OnFrequencyResult.Value);
            }
            base.VCL_PopulateFromStorage();
        }
        // Properties
        ///<summary>
        ///Occurs when highest amplitude frequency is detected.
        ///</summary>
        [global::System.ComponentModel.Description("Occurs when highest amplitude frequency is detected.")]
        public event Ixvotix.SignalLab.FrequencyEvent FrequencyResult {
            add {
                // Delegate.Combine on a null Value yields value itself. The result then goes to
                // AddReff with the current handle, which is zero until the native object exists.
                this.__m_VCL_OnFrequencyResult.Value = global::System.Delegate.Combine(this.__m_VCL_OnFrequencyResult.Value, value) as Ixvotix.SignalLab.FrequencyEvent;
                this.__m_VCL_OnFrequencyResult.Dispatch.AddReff(this.Get_Own_Handle(), this.__m_VCL_OnFrequencyResult.Value);
            }
            remove {
                // Removing the last handler leaves Value null, and RemoveReff receives that null
                // together with the handle.
                this.__m_VCL_OnFrequencyResult.Value = global::System.Delegate.Remove(this.__m_VCL_OnFrequencyResult.Value, value) as Ixvotix.SignalLab.FrequencyEvent;
                this.__m_VCL_OnFrequencyResult.Dispatch.RemoveReff(this.Get_Own_Handle(), this.__m_VCL_OnFrequencyResult.Value);
            }
        }
        ///<summary>
        ///Single Sample Real(double) data Highest Frequency Output Pin.
        ///</summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.Category("OpenWire")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Description("Single Sample Real(double) data Highest Frequency Output Pin.")]
        public virtual OpenWire.Proxy.SourcePin FrequencyOutputPin {
            get {
                return this.__m_VCL_FrequencyOutputPin;
            }
            set {
                // The old pin is read through the getter first and the field is passed to
                // DisposeElement. A new pin built from value is then registered, and only after
                // that is the captured old pin disposed.
                OpenWire.Proxy.SourcePin __temp__m_VCL_FrequencyOutputPin = this.FrequencyOutputPin;
                global::Vcl.VclProperty.DisposeElement(ref this.__m_VCL_FrequencyOutputPin);
                this.__m_VCL_FrequencyOutputPin = new OpenWire.Proxy.SourcePin(this, "FrequencyOutputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(this.__m_VCL_FrequencyOutputPin);
                ((OpenWire.DisposableBase) __temp__m_VCL_FrequencyOutputPin).Dispose();
            }
        }
        ///<summary>
        ///Windowing function to be applied on the signal prior performing FFT.
        ///</summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.Description("Windowing function to be applied on the signal prior performing FFT.")]
        [global::System.ComponentModel.DefaultValueAttribute(global::Ixvotix.SignalLab.ExtendedWindowType.None)]
        public virtual global::Ixvotix.SignalLab.ExtendedWindowType WindowType {
            get {
                return this.__VCL_Getter_WindowType(global::Ixvotix.SignalLab.ExtendedWindowType.None);
            }
            set {
                // With no handle and no storage yet, the setter creates the storage so the value
                // stays pending. If storage already exists, the value is written there even when a
                // handle is present.
                if ((this.Get_Own_Handle() == System.IntPtr.Zero) && (this.__VCL_TMP_Storage__ == null)) {
                    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
                if (this.__VCL_TMP_Storage__ != null) {
                    this.__VCL_TMP_Storage__.WindowType.Set(value);
                } else {
                    Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_SetProperty_o_WindowType(this.Get_Own_Handle(), value);
                }
            }
        }
        /// <summary>
        /// Lookup order is pending storage, then the native object, then _default_value_. Example:
        /// before any handle or set, WindowType reads None; after it is set with no handle, it
        /// reads back the stored value. Once storage exists for any property, this getter reads the
        /// storage's WindowType slot instead of the default.
        /// </summary>
        protected global::Ixvotix.SignalLab.ExtendedWindowType __VCL_Getter_WindowType(global::Ixvotix.SignalLab.ExtendedWindowType _default_value_) {
            if (this.__VCL_TMP_Storage__ != null) {
                return this.__VCL_TMP_Storage__.WindowType.Get();
            } else {
                if (this.Get_Own_Handle() != System.IntPtr.Zero) {
                    return Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_GetProperty_o_WindowType(this.Get_Own_Handle());
                } else {
                    return _default_value_;
                }
            }
        }
        ///<summary>
        ///Specifies the number of Cosine sum window function terms.
        ///</summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Description("Specifies the number of Cosine sum window function terms.")]
        [global::System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DefaultValueAttribute(4)]
        public virtual uint NumberTerms {
            get {
                // The default 4u is returned only when there is neither storage nor a handle,
                // matching the DefaultValue attribute.
                return this.__VCL_Getter_NumberTerms(4u);
            }
            set {
                if ((this.Get_Own_Handle() == System.IntPtr.Zero) && (this.__VCL_TMP_Storage__ == null)) {
                    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
                if (this.__VCL_TMP_Storage__ != null) {
                    this.__VCL_TMP_Storage__.NumberTerms.Set(value);
                } else {
                    Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_SetProperty_o_NumberTerms(this.Get_Own_Handle(), value);
                }
            }
        }
        protected uint __VCL_Getter_NumberTerms(uint _default_value_) {
            if (this.__VCL_TMP_Storage__ != null) {
                return this.__VCL_TMP_Storage__.NumberTerms.Get();
            } else {
                if (this.Get_Own_Handle() != System.IntPtr.Zero) {
                    return Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_GetProperty_o_NumberTerms(this.Get_Own_Handle());
                } else {
                    return _default_value_;
                }
            }
        }
        ///<summary>
        ///The order of the FFT.
        ///</summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Description("The order of the FFT.")]
        [global::System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DefaultValueAttribute(10)]
        public virtual int Order {
            get {
                // Example: with no handle, Order reads 10. Setting Order = 12 creates storage, and
                // reads return 12 until VCL_PopulateFromStorage or VCL_DestroyIntStorge sets the
                // storage to null.
                return this.__VCL_Getter_Order(10);
            }
            set {
                if ((this.Get_Own_Handle() == System.IntPtr.Zero) && (this.__VCL_TMP_Storage__ == null)) {
                    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
                if (this.__VCL_TMP_Storage__ != null) {
                    this.__VCL_TMP_Storage__.Order.Set(value);
                } else {
                    Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_SetProperty_o_Order(this.Get_Own_Handle(), value);
                }
            }
        }
        protected int __VCL_Getter_Order(int _default_value_) {
            if (this.__VCL_TMP_Storage__ != null) {
                return this.__VCL_TMP_Storage__.Order.Get();
            } else {
                if (this.Get_Own_Handle() != System.IntPtr.Zero) {
                    return Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_GetProperty_o_Order(this.Get_Own_Handle());
                } else {
                    return _default_value_;
                }
            }
        }
        ///<summary>
        ///Step in samples when the next FFT will be applied.
        ///</summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Description("Step in samples when the next FFT will be applied.")]
        [global::System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public virtual uint SamplingWindowStep {
            get {
                // The default 0 applies only when there is neither storage nor a handle.
                return this.__VCL_Getter_SamplingWindowStep(0u);
            }
            set {
                if ((this.Get_Own_Handle() == System.IntPtr.Zero) && (this.__VCL_TMP_Storage__ == null)) {
                    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
                if (this.__VCL_TMP_Storage__ != null) {
                    this.__VCL_TMP_Storage__.SamplingWindowStep.Set(value);
                } else {
                    Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_SetProperty_o_SamplingWindowStep(this.Get_Own_Handle(), value);
                }
            }
        }
        protected uint __VCL_Getter_SamplingWindowStep(uint _default_value_) {
            if (this.__VCL_TMP_Storage__ != null) {
                return this.__VCL_TMP_Storage__.SamplingWindowStep.Get();
            } else {
                if (this.Get_Own_Handle() != System.IntPtr.Zero) {
                    return Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_GetProperty_o_SamplingWindowStep(this.Get_Own_Handle());
                } else {
                    return _default_value_;
                }
            }
        }
        ///<summary>
        ///Specifies if the OnFrequencyResult event will be synchronized with the main thread.
        ///</summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        [global::System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Description("Specifies if the OnFrequencyResult event will be synchronized with the main thread.")]
        public virtual bool Synchronize {
            get {
                // The default is true; as with the other settings, a value set before the handle
                // exists stays pending until VCL_PopulateFromStorage.
                return this.__VCL_Getter_Synchronize(true);
            }
            set {
                if ((this.Get_Own_Handle() == System.IntPtr.Zero) && (this.__VCL_TMP_Storage__ == null)) {
                    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                }
                if (this.__VCL_TMP_Storage__ != null) {
                    this.__VCL_TMP_Storage__.Synchronize.Set(value);
                } else {
                    Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_SetProperty_o_Synchronize(this.Get_Own_Handle(), value);
                }
            }
        }
        protected bool __VCL_Getter_Synchronize(bool _default_value_) {
            if (this.__VCL_TMP_Storage__ != null) {
                return this.__VCL_TMP_Storage__.Synchronize.Get();
            } else {
                if (this.Get_Own_Handle() != System.IntPtr.Zero) {
                    return Ixvotix.SignalLab.LocalImports.FourierBase.SLFourier_o_TSLFourierBase_o_GetProperty_o_Synchronize(this.Get_Own_Handle());
                } else {
                    return _default_value_;
                }
            }
        }
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override global::Vcl.VclBinaryData InternalData {
            get {
                return base.InternalData;
            }
            set {
                // Writes go through __VCL_SetBinaryDataProperty instead of the base setter, while
                // reads return the base value.
                this.__VCL_SetBinaryDataProperty(value);
            }
        }
        /// <summary>
        /// The layout is this class's WindowType at index 0, followed by the base class's values.
        /// This matches SetEnumsData, which reads start_index here and passes start_index + 1 on.
        /// Example: base {3, 1} with WindowType w gives {(int)w, 3, 1}; base null with WindowType
        /// None gives null; base null with any other window type gives a one-element array.
        /// </summary>
        public override int[] GetEnumsData() {
            int[] aBase = base.GetEnumsData();
            int aCount = 1;
            if (aBase != null) aCount += aBase.Length;
            int[] aValue = new int[aCount];
            System.Boolean aDefaultEnumData = true;
            aValue[0] = ((int) this.WindowType);
            if (this.WindowType != Ixvotix.SignalLab.ExtendedWindowType.None) {
                aDefaultEnumData = false;
            }
            if (aBase == null) {
                if (aDefaultEnumData) return null;
            } else {
                for (int i = 0; i < aBase.Length; ++i) {
                    aValue[i + 1] = aBase[i];
                }
            }
            return aValue;
        }
        public override void SetEnumsData(int[] enums, int start_index) {
            // An index past the end returns here without reaching the base class; a null enums
            // array throws NullReferenceException.
            if (start_index >= enums.Length) return;
            // Assigning through the property means that, with no handle or with pending storage,
            // the value lands in storage rather than on the native object.
            this.WindowType = ((global::Ixvotix.SignalLab.ExtendedWindowType) enums[start_index]);
            base.SetEnumsData(enums, (start_index + 1));
        }
        /// <summary>
        /// This class's pin is registered before the base class's pins, and _VCL_UnRegisterPins
        /// deletes in the same order.
        /// </summary>
        public override void _VCL_RegisterPins() {
            OpenWire.Proxy.Pin.OWPinRegister(this.__m_VCL_FrequencyOutputPin);
            base._VCL_RegisterPins();
        }
        public override void _VCL_UnRegisterPins() {
            OpenWire.Proxy.Pin.OWPinDeleted(this.__m_VCL_FrequencyOutputPin);
            base._VCL_UnRegisterPins();
        }
        /// <summary>
        /// Discards pending settings without applying them, so later getters fall back to the
        /// native object or to the defaults.
        /// </summary>
        public override void VCL_DestroyIntStorge() {
            this.__VCL_TMP_Storage__ = null;
            base.VCL_DestroyIntStorge();
        }
        /// <summary>
        /// Each public constructor ends in _VCL_InitializeDefaults. The root and container
        /// overloads bracket that call with m_InUpdate, the root-plus-flag overload brackets it
        /// with m_InLayerUpdate, and each counter is restored afterwards.
        /// </summary>
        public FourierBase()
            : base(null, null, true) {
            _VCL_InitializeDefaults(false, false);
        }
        public FourierBase(System.ComponentModel.IComponent root)
            : base(null, root, false) {
            ++m_InUpdate;
            _VCL_InitializeDefaults((root != null), false);
            --m_InUpdate;
        }
        public FourierBase(System.ComponentModel.IContainer container)
            : base(container, null, false) {
            ++m_InUpdate;
            _VCL_InitializeDefaults((container != null), false);
            --m_InUpdate;
        }
        public FourierBase(bool FormInitSection)
            : base(null, null, false) {
            _VCL_InitializeDefaults(FormInitSection, false);
        }
        public FourierBase(System.ComponentModel.IComponent root, bool FormInitSection)
            : base(null, root, false) {
            ++m_InLayerUpdate;
            _VCL_InitializeDefaults((root != null), false);
            --m_InLayerUpdate;
        }
        /// <summary>
        /// This class's _VCL_InitializeDefaults is not called here, so the dispatcher and the
        /// frequency pin are left to the caller.
        /// </summary>
        protected FourierBase(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
            : base(container, root, from_default) {
        }
        /// <summary>
        /// Does not open the native object itself, and the base call always receives Opened = true.
        /// After that call, a new Dispatch is bound to this component and the frequency pin is
        /// replaced and registered.
        /// </summary>
        protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened) {
            base._VCL_InitializeDefaults(FormInitSection, true);
            __m_VCL_OnFrequencyResult.Dispatch = new Ixvotix.SignalLab.LocalImports.FourierBase.__t_VCL_OnFrequencyResult(this);
            global::Vcl.VclProperty.DisposeElement(ref this.__m_VCL_FrequencyOutputPin);
            this.__m_VCL_FrequencyOutputPin = new OpenWire.Proxy.SourcePin(this, "FrequencyOutputPin");
            OpenWire.Proxy.Pin.OWPinRegister(this.__m_VCL_FrequencyOutputPin);
        }
        ~FourierBase() {
            Dispose(false);
        }
        #region Dispose
        /// <summary>
        /// Dispatch cleanup runs only when disposing is true: it clears the native link with the
        /// current handle, disposes the dispatcher and sets it to null. For both values of
        /// disposing, the pin is unregistered, disposed and released before the base class
        /// disposes.
        /// </summary>
        protected override void __INT_Disposed(bool disposing) {
            if (disposing) {
                System.IntPtr aHandle = this.Get_Own_Handle();
                this.__m_VCL_OnFrequencyResult.Dispatch.ClearReff(aHandle);
                ((global::Vcl.BasicDisposable) this.__m_VCL_OnFrequencyResult.Dispatch).Dispose();
                this.__m_VCL_OnFrequencyResult.Dispatch = null;
            }
            OpenWire.Proxy.Pin.OWPinDeleted(this.__m_VCL_FrequencyOutputPin);
            ((OpenWire.DisposableBase) this.__m_VCL_FrequencyOutputPin).Dispose();
            global::Vcl.VclProperty.DisposeElement(ref this.__m_VCL_FrequencyOutputPin);
            base.__INT_Disposed(disposing);
        }
        #endregion Dispose
        // Variables
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        // Type
        private class __T_VCL_TMP_STORAGE__ {
            // Constructors
            public __T_VCL_TMP_STORAGE__() { }
            // Variables
            public global::Vcl.VclTmpStorage<global::Ixvotix.SignalLab.ExtendedWindowType> WindowType;
            /// <summary>
            /// One slot per pending setting. VCL_PopulateFromStorage checks IsAssigned on each slot
            /// and skips slots that were never set.
            /// </summary>
            public global::Vcl.VclTmpStorage<uint> NumberTerms;
            public global::Vcl.VclTmpStorage<int> Order;
            public global::Vcl.VclTmpStorage<uint> SamplingWindowStep;
            public global::Vcl.VclTmpStorage<bool> Synchronize;
        }
    }
}
