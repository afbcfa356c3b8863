/*
 * Wraps the native multiply component for real signals as a .NET designer component whose own
 * state is a single list owner of input pins. Every public constructor runs
 * _VCL_InitializeDefaults, which loads the package, opens the native object by the name paired in
 * the static constructor, runs base setup, and then creates and registers the input pin list.
 * MakeVCLInstance can repeat that setup later when no update is in progress, and __INT_Disposed
 * unregisters and disposes the list before the base tears down.
 */
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Combines multiple input real signals by performing Multiply operation.
	/// </summary>
	[System.ComponentModel.Description("Combines multiple input real signals by performing Multiply operation.")]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.Drawing.ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.Multiply.bmp")]
	[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class Multiply : Ixvotix.SignalLab.RealMultiInput
	{
		/// <summary>
		/// Holds a variable number of input pins under one owner. The setter and
		/// _VCL_InitializeDefaults replace it, and __INT_Disposed releases it.
		/// </summary>
		private OpenWire.Proxy.PinListOwner __m_VCL_InputPins;

		static Multiply()
		{
			// Pairs the native name TSLMultiply with this managed type in the global map, once,
			// before the type is first used.
			Vcl.TGlobalMap.RegisterVclName("TSLMultiply", "Ixvotix.SignalLab.Multiply");
		}

		/// <summary>
		/// Calling this triggers the static constructor and therefore the name registration.
		/// </summary>
		public static new void ____ForceInit____()
		{
		}

		/// <summary>
		/// The input pins for the multiplication.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Description("The input pins for the multiplication.")]
		public virtual OpenWire.Proxy.PinListOwner InputPins
		{
			get { return __m_VCL_InputPins; }
			set
			{
				// Captures the old list before releasing the field, builds a new owner from the
				// assigned value, registers it, and only then disposes the captured one.
				OpenWire.Proxy.PinListOwner OldValue = InputPins;
				Vcl.VclProperty.DisposeElement(ref __m_VCL_InputPins);
				__m_VCL_InputPins = new OpenWire.Proxy.PinListOwner(this, "InputPins", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPins);
				OldValue.Dispose();
			}
		}

		public override void _VCL_RegisterPins()
		{
			// This class's list is registered before the base's pins, and unregistration follows
			// the same order.
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPins);
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPins);
			base._VCL_UnRegisterPins();
		}

		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Does nothing while m_InUpdate is nonzero. Otherwise it reruns setup and, unless
			// called from an add-range path, calls VCL_DestroyIntStorge.
			if( m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);

				if( !FromAddRange)
					this.VCL_DestroyIntStorge();

			}
		}

		public Multiply() : base(null, null, true) {  _VCL_InitializeDefaults(false, false); }
		/// <summary>
		/// With m_InUpdate raised to 1 during setup, OpenVcl's third argument reduces to
		/// m_FromDesignMode.
		/// </summary>
		public Multiply(System.ComponentModel.IComponent root) : base(null, root, false) { ++m_InUpdate; _VCL_InitializeDefaults(root != null, false); --m_InUpdate; }
		public Multiply(System.ComponentModel.IContainer container) : base(container, null, false) { ++m_InUpdate; _VCL_InitializeDefaults(container != null, false); --m_InUpdate; }
		public Multiply(bool FormInitSection) : base(null, null, false) { _VCL_InitializeDefaults(FormInitSection, false); }
		public Multiply(System.ComponentModel.IComponent root, bool FormInitSection) : base(null, root, false) { ++m_InLayerUpdate; _VCL_InitializeDefaults(root != null, false); --m_InLayerUpdate; }
		/// <summary>
		/// Leaves the native object unopened and creates no pin list.
		/// </summary>
		protected Multiply(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default) { }

		private static nint _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			_LoadVCLLibrary_();
			if(!Opened)
				OpenVcl("TSLMultiply", FormInitSection, m_FromDesignMode || (!m_FromDesignMode && m_InUpdate == 0), false);
			base._VCL_InitializeDefaults(FormInitSection, true);

			// Releasing the field first lets a repeat run from MakeVCLInstance swap in a fresh
			// list.
			Vcl.VclProperty.DisposeElement(ref __m_VCL_InputPins);
			__m_VCL_InputPins = new OpenWire.Proxy.PinListOwner(this, "InputPins");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPins);
		}

		~Multiply() { Dispose(false); }
		protected override void __INT_Disposed(bool disposing)
		{
			// Runs for both explicit and finalizer disposal: the list is unregistered, disposed,
			// and its field released before the base cleans up.
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPins);
			__m_VCL_InputPins.Dispose();
			Vcl.VclProperty.DisposeElement(ref __m_VCL_InputPins);
			base.__INT_Disposed(disposing);
		}
	}
} // Ixvotix.SignalLab

namespace Ixvotix.SignalLab.LocalImports
{
	internal class Multiply
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern OpenWire.Proxy.PinListOwner SLMultiply_o_TSLMultiply_o_GetProperty_o_InputPins(nint _Instance);

		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true)]
		public static extern void SLMultiply_o_TSLMultiply_o_SetProperty_o_InputPins(nint _Instance, OpenWire.Proxy.PinListOwner _Value);
	}
} // Ixvotix.SignalLab.LocalImports
