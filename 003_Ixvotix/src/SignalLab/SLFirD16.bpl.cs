/*
 * Wraps the native TSLFir filter as a .NET component whose one added property, Taps, is a Reals
 * wrapper owned by the instance. The static constructor maps the native name to this type. Each
 * public constructor ends in _VCL_InitializeDefaults, which calls Package.Get_Package, opens the
 * native object unless Opened is true, runs base initialisation and then installs a fresh Taps
 * wrapper. VCL_DestroyIntStorge and __INT_Disposed both handle Taps before passing on to the base
 * class.
 */
namespace Ixvotix.SignalLab {
    [global::System.ComponentModel.ToolboxItemAttribute(true)]
    [global::System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
    [global::System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::LPResFinder), "Ixvotix.SignalLab.Fir.bmp")]
    [global::System.ComponentModel.Description("Performs a FIR filter over the input signal.")]
    public class Fir : Ixvotix.SignalLab.CommonTapsFilter {
        /// <summary>
        /// Replaced as a whole by the Taps setter and by _VCL_InitializeDefaults, never edited in
        /// place here; __INT_Disposed releases it.
        /// </summary>
        private Ixvotix.SignalLab.Reals __m_VCL_Taps;
        static Fir() {
            global::Vcl.TGlobalMap.RegisterVclName("TSLFir", "Ixvotix.SignalLab.Fir");
        }
        public static void ____ForceInit____() {
        }
        // Properties
        [global::System.ComponentModel.EditorAttribute("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(global::System.Drawing.Design.UITypeEditor))]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.Description("The FIR filter Coefficients(Taps).")]
        public virtual Reals Taps {
            get {
                return __m_VCL_Taps;
            }
            // The old wrapper is kept in a local and detached with Remove_VCL_Child, and it goes
            // to DisposeElement only after the replacement built from value is stored.
            set {
                System.IDisposable __temp__m_VCL_Taps = __m_VCL_Taps;
                Remove_VCL_Child(__m_VCL_Taps);
                __m_VCL_Taps = new Reals(this, "Taps", value);
                global::Vcl.VclProperty.DisposeElement(ref __temp__m_VCL_Taps);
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
                __VCL_SetBinaryDataProperty(value);
            }
        }
        /// <summary>
        /// Taps storage is handled before the base class's; this requires __m_VCL_Taps to be
        /// non-null, which the protected constructor does not ensure by itself.
        /// </summary>
        public override void VCL_DestroyIntStorge() {
            __m_VCL_Taps.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
        }
        public override void MakeVCLInstance(bool FromAddRange) {
            // Acts only when no constructor bracket is open (m_InUpdate == 0); unless called from
            // AddRange it then also drops internal storage, including that of the Taps wrapper
            // just recreated.
            if (m_InUpdate == 0) {
                _VCL_InitializeDefaults(false, false);
                if (!FromAddRange) {
                    VCL_DestroyIntStorge();
                }
            }
        }
        public Fir()
            : base(null, null, true) {
            _VCL_InitializeDefaults(false, false);
        }
        public Fir(global::System.ComponentModel.IComponent root)
            : base(null, root, false) {
            // With m_InUpdate raised, the m_InUpdate == 0 test inside _VCL_InitializeDefaults is
            // false, so OpenVcl's third argument reduces to m_FromDesignMode.
            ++m_InUpdate;
            _VCL_InitializeDefaults((root != null), false);
            --m_InUpdate;
        }
        public Fir(global::System.ComponentModel.IContainer container)
            : base(container, null, false) {
            ++m_InUpdate;
            _VCL_InitializeDefaults((container != null), false);
            --m_InUpdate;
        }
        public Fir(bool FormInitSection)
            : base(null, null, false) {
            _VCL_InitializeDefaults(FormInitSection, false);
        }
        public Fir(global::System.ComponentModel.IComponent root, bool FormInitSection)
            : base(null, root, false) {
            ++m_InLayerUpdate;
            _VCL_InitializeDefaults((root != null), false);
            --m_InLayerUpdate;
        }
        protected Fir(global::System.ComponentModel.IContainer container, global::System.ComponentModel.IComponent root, bool from_default)
            : base(container, root, from_default) {
        }
        private static global::System.IntPtr _LoadVCLLibrary_() {
            return global::Ixvotix.SignalLab.Package.Get_Package();
        }
        /// <summary>
        /// Example: from the parameterless constructor, OpenVcl("TSLFir", false, m_FromDesignMode
        /// || m_InUpdate == 0, false) runs before base initialisation, which is always passed
        /// Opened = true. Taps is recreated last, with the same detach-then-dispose order as the
        /// setter.
        /// </summary>
        protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened) {
            _LoadVCLLibrary_();
            if (!Opened) {
                OpenVcl("TSLFir", FormInitSection, m_FromDesignMode || (m_InUpdate == 0), false);
            }
            base._VCL_InitializeDefaults(FormInitSection, true);
            System.IDisposable __temp__m_VCL_Taps = __m_VCL_Taps;
            Remove_VCL_Child(__m_VCL_Taps);
            __m_VCL_Taps = new Reals(this, "Taps");
            global::Vcl.VclProperty.DisposeElement(ref __temp__m_VCL_Taps);
        }
        ~Fir() {
            Dispose(false);
        }
        #region Dispose
        protected override void __INT_Disposed(bool disposing) {
            global::Vcl.VclProperty.DisposeElement(ref __m_VCL_Taps);
            base.__INT_Disposed(disposing);
        }
        #endregion Dispose
    }
}

namespace Ixvotix.SignalLab.LocalImports {
    /// <summary>
    /// Entry points in the package library that read and write Taps by instance handle;
    /// SetLastError = true lets callers read the error code through Marshal.GetLastWin32Error.
    /// </summary>
    internal class Fir {
        // Constructors
        public Fir() { }
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLFir_o_GetProperty_o_Taps", SetLastError = true)]
        public extern static global::System.IntPtr SLFir_o_TSLFir_o_GetProperty_o_Taps(nint _Instance);
        [global::System.Runtime.InteropServices.DllImportAttribute("VSSignalLabPkgD16.bpl", EntryPoint = "SLFir_o_TSLFir_o_SetProperty_o_Taps", SetLastError = true)]
        public extern static void SLFir_o_TSLFir_o_SetProperty_o_Taps(nint _Instance, nint _Value);
    }
}
