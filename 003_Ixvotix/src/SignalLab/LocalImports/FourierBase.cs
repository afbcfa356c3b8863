/*
 * Binds the properties of a native Fourier base component to static P/Invoke entry points. Each
 * entry point takes the native instance handle first and reads or writes one property: window
 * type, number of terms, order, sampling window step or the synchronize flag. The nested handler
 * class wires up the OnFrequencyResult event. Its base class decides when to attach or detach, and
 * this class supplies only the two native calls that hand a managed callback to the component or
 * remove it. Callers must pass a live native handle; nothing here checks it.
 */
namespace Ixvotix.SignalLab.LocalImports {
    // The imports of TSLFourierBase (missing from the generated files), named as its siblings name theirs.
    internal class FourierBase {
        // Constructors
        public FourierBase() { }
        /// <summary>
        /// SetLastError = true makes the runtime save the native error code after each call,
        /// readable through Marshal.GetLastWin32Error. The window type comes back as
        /// ExtendedWindowType, not as the WindowType enum declared in this namespace.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_GetProperty_o_WindowType", SetLastError = true)]
        public extern static global::Ixvotix.SignalLab.ExtendedWindowType SLFourier_o_TSLFourierBase_o_GetProperty_o_WindowType(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_SetProperty_o_WindowType", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBase_o_SetProperty_o_WindowType(nint _Instance, global::Ixvotix.SignalLab.ExtendedWindowType _Value);
        /// <summary>
        /// NumberTerms and SamplingWindowStep are unsigned on this boundary, while Order below is a
        /// signed int, so only Order can carry a negative value.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_GetProperty_o_NumberTerms", SetLastError = true)]
        public extern static uint SLFourier_o_TSLFourierBase_o_GetProperty_o_NumberTerms(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_SetProperty_o_NumberTerms", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBase_o_SetProperty_o_NumberTerms(nint _Instance, uint _Value);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_GetProperty_o_Order", SetLastError = true)]
        public extern static int SLFourier_o_TSLFourierBase_o_GetProperty_o_Order(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_SetProperty_o_Order", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBase_o_SetProperty_o_Order(nint _Instance, int _Value);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_GetProperty_o_SamplingWindowStep", SetLastError = true)]
        public extern static uint SLFourier_o_TSLFourierBase_o_GetProperty_o_SamplingWindowStep(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_SetProperty_o_SamplingWindowStep", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBase_o_SetProperty_o_SamplingWindowStep(nint _Instance, uint _Value);
        /// <summary>
        /// bool uses the default P/Invoke marshaling, a four-byte value where any nonzero result
        /// reads as true.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_GetProperty_o_Synchronize", SetLastError = true)]
        public extern static bool SLFourier_o_TSLFourierBase_o_GetProperty_o_Synchronize(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_SetProperty_o_Synchronize", SetLastError = true)]
        public extern static void SLFourier_o_TSLFourierBase_o_SetProperty_o_Synchronize(nint _Instance, bool _Value);
        /// <summary>
        /// The base handler owns the managed side of the event; this subclass only routes its
        /// registration hooks to the native OnFrequencyResult setter and clearer.
        /// </summary>
        internal class __t_VCL_OnFrequencyResult : global::Ixvotix.SignalLab._TSLFrequencyEvent_EventHandler_ {
            /// <summary>
            /// Native code keeps the function pointer of CallbackFunc and gets CallbackInstance
            /// alongside it, so the delegate has to stay referenced on the managed side for as long
            /// as it is registered.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_SetProperty_o_OnFrequencyResult", SetLastError = true)]
            private extern static nint SLFourier_o_TSLFourierBase_o_SetProperty_o_OnFrequencyResult(nint _Instance, CallbackDelegateType CallbackFunc, nint CallbackInstance);
            [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFourier_o_TSLFourierBase_o_ClearProperty_o_OnFrequencyResult", SetLastError = true)]
            private extern static void SLFourier_o_TSLFourierBase_o_ClearProperty_o_OnFrequencyResult(nint _Instance);
            public __t_VCL_OnFrequencyResult(object aOwner)
                : base(aOwner) {
            }
            protected override void RegisterDelegate(nint aVCLHandle, CallbackDelegateType aDelegate, nint aInstance) {
                SLFourier_o_TSLFourierBase_o_SetProperty_o_OnFrequencyResult(aVCLHandle, aDelegate, aInstance);
            }
            /// <summary>
            /// Removes the callback from the native component's OnFrequencyResult property through
            /// the same instance handle used to register it.
            /// </summary>
            protected override void ClearDelegate(nint aVCLHandle) {
                SLFourier_o_TSLFourierBase_o_ClearProperty_o_OnFrequencyResult(aVCLHandle);
            }
        }
    }
}
