/*
 * Exposes a native real-to-integer filter as a component. The LocalImports class declares the
 * native getters and setters, and the public class forwards Round to them through the instance
 * handle. While no handle exists, Round is held in a temporary storage object. VCL_PopulateStorage
 * and VCL_PopulateFromStorage move that value between storage and the native instance. The
 * constructors and MakeVCLInstance open the native instance by its class name through
 * _VCL_InitializeDefaults, which also builds and registers both pins. __INT_Disposed unregisters
 * and disposes the pins before the base disposal runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Vcl;
using OpenWire;
using OpenWire.Proxy;
namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Native entry points; each one takes the handle from Get_Own_Handle as its first argument.
	/// </summary>
	internal class RealToInt
	{
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern IntPtr SLRealToInt_o_TSLRealToInt_o_GetProperty_o_InputPin(IntPtr _Instance);
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern void SLRealToInt_o_TSLRealToInt_o_SetProperty_o_InputPin(IntPtr _Instance, IntPtr _Value);
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern IntPtr SLRealToInt_o_TSLRealToInt_o_GetProperty_o_OutputPin(IntPtr _Instance);
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern void SLRealToInt_o_TSLRealToInt_o_SetProperty_o_OutputPin(IntPtr _Instance, IntPtr _Value);
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern bool SLRealToInt_o_TSLRealToInt_o_GetProperty_o_Round(IntPtr _Instance);
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern void SLRealToInt_o_TSLRealToInt_o_SetProperty_o_Round(IntPtr _Instance, bool _Value);
	}

} // Ixvotix.SignalLab.LocalImports
namespace Ixvotix.SignalLab
{
	[DesignerAttribute("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.RealToInt.bmp")]
	[ToolboxItem(true)]
	[Description("Converts Real data to Integer.")]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	public class RealToInt : Ixvotix.SignalLab.BasicThreadedFilter
	{
		class  __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<bool> Round = new VclTmpStorage<bool>();

		}

		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		/// <summary>
		/// This field is non-null while Round is buffered. Both the Round getter and setter check
		/// it before the handle, so while it exists the native value is neither read nor written.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}		

		/// <summary>
		/// Storage is created only once. If a handle exists, the current Round is read before the
		/// field is assigned, so the getter still reaches the native instance and not the empty
		/// storage.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if (__VCL_TMP_Storage__ == null)
			{
				var storage = new __T_VCL_TMP_STORAGE__();
				if(this.Get_Own_Handle() != IntPtr.Zero)
				{
					storage.Round.Set(this.Round);
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}

		public override void VCL_PopulateFromStorage()
		{
			IntPtr handle = this.Get_Own_Handle();
			if(handle != IntPtr.Zero)
			{
				if(__VCL_TMP_Storage__ != null)
				{
					var storage = __VCL_TMP_Storage__;
					// The field is cleared before Round is assigned, because the setter would
					// otherwise write back into storage instead of calling the native setter.
					__VCL_TMP_Storage__ = null;
					if(storage.Round.IsAssigned()) this.Round = storage.Round.Get();
				}
			}
			base.VCL_PopulateFromStorage();
		}


		/// <summary>
		/// Registers the native class name TSLRealToInt against this type's full name; this runs
		/// once, before the type is first used.
		/// </summary>
		static RealToInt()
		{
			                                                                         Vcl.TGlobalMap.RegisterVclName("TSLRealToInt", "Ixvotix.SignalLab.RealToInt" );
		}
		
		/// <summary>
		/// The body is empty, but calling it makes the runtime run the static constructor if it has
		/// not run yet.
		/// </summary>
		public static void ____ForceInit____()
		{
		}
		////////////////////////    Properties    ////////////////////////
		[ Category("OpenWire") ]
		[ Browsable(true) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ Description("The Real(double) input pin of the component.") ]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				return __m_VCL_InputPin;
			}
			set
			{
				// The old pin is kept so that it is disposed only after the replacement pin, built
				// from value, has been registered.
				SinkPin stored_InputPin = InputPin;
				VclProperty.DisposeElement( ref __m_VCL_InputPin);
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
				stored_InputPin.Dispose();
			}
		}
		
		[ Category("OpenWire") ]
		[ Browsable(true) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ Description("The Integer output pin of the component.") ]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get
			{
				return __m_VCL_OutputPin;
			}
			set
			{
				SourcePin stored_OutputPin = OutputPin;
				VclProperty.DisposeElement( ref __m_VCL_OutputPin);
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
				stored_OutputPin.Dispose();
			}
		}
		
		[ Browsable(true) ]
		[ DefaultValue(false) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor)) ]
		[ Description("Round the samples.") ]
		public virtual bool Round
		{
			get
			{
				return __VCL_Getter_Round(false);
			}
			set
			{
				// Without a handle the value cannot reach the native instance, so storage is
				// created. Example: before the instance is opened, setting Round to true stores
				// true, and a later read returns true from storage.
				if((Get_Own_Handle() == IntPtr.Zero) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				{
					(__VCL_TMP_Storage__.Round).Set(value);
					return;
				}
				// This line is reached only when storage is null, which means a handle existed at
				// the first check.
				Ixvotix.SignalLab.LocalImports.RealToInt.SLRealToInt_o_TSLRealToInt_o_SetProperty_o_Round( Get_Own_Handle(), value);
			}
		}
		
		/// <summary>
		/// Looks in storage first, then in the native instance, and returns the caller's default
		/// (false from Round) only when neither is available.
		/// </summary>
		protected bool __VCL_Getter_Round(bool _default_value_)
		{
			if(__VCL_TMP_Storage__ != null)
				return (__VCL_TMP_Storage__.Round).Get();
			if(Get_Own_Handle() != IntPtr.Zero)
				return Ixvotix.SignalLab.LocalImports.RealToInt.SLRealToInt_o_TSLRealToInt_o_GetProperty_o_Round(Get_Own_Handle());
			return _default_value_;
		}
		
		////////////////////////    Methods    ////////////////////////
		public override void _VCL_RegisterPins()
		{
			// Both pins are registered before the base class registers its own; unregistering
			// below follows the same order.
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
			base._VCL_RegisterPins();
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			base._VCL_UnRegisterPins();
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public override void VCL_DestroyIntStorge()
		{
			// Drops a buffered Round without applying it to the native instance.
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Skipped while m_InUpdate is non-zero. Otherwise the native instance is reopened and,
			// unless FromAddRange is set, storage is dropped, so later Round access goes through
			// the handle.
			if(m_InUpdate == 0)
			{
				this._VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
					this.VCL_DestroyIntStorge();
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////

		public RealToInt() : base(null, null, true)
		{
			// Passes true for from_default to the base and opens the native instance with
			// FormInitSection false.
			_VCL_InitializeDefaults( false, false);
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealToInt( System.ComponentModel.IComponent root ) : base(null, root, false)
		{
			// Raising m_InUpdate for the call makes OpenVcl's third argument false unless
			// m_FromDesignMode is set. FormInitSection is true when a root is given.
			m_InUpdate++;
			_VCL_InitializeDefaults( (root != null), false);
			m_InUpdate--;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealToInt( System.ComponentModel.IComponent root, bool FormInitSection ) : base(null, root, false)
		{
			// Only m_InLayerUpdate is raised, so OpenVcl's third argument follows the current
			// m_InUpdate. FormInitSection comes from root != null, not from the parameter.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( (root != null), false);
			m_InLayerUpdate--;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealToInt( System.ComponentModel.IContainer container ) : base(container, null, false)
		{
			// Same as the root constructor, with FormInitSection true when a container is given.
			m_InUpdate++;
			_VCL_InitializeDefaults( (container != null), false);
			m_InUpdate--;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealToInt( bool FormInitSection ) : base(null, null, false)
		{
			_VCL_InitializeDefaults( FormInitSection, false);
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		protected RealToInt( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base(container, root, from_default)
		{
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		private static IntPtr _LoadVCLLibrary_()
		{
			// _VCL_InitializeDefaults calls this and ignores the returned handle.
			return Ixvotix.SignalLab.Package.Get_Package();
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			// Every call shown passes Opened false, so OpenVcl creates the TSLRealToInt instance
			// here. The base is then given true so that it is told the instance is already open.
			if(!Opened)
				OpenVcl("TSLRealToInt", FormInitSection, m_FromDesignMode || (m_InUpdate == 0), false );
			base._VCL_InitializeDefaults( FormInitSection, true );
			// The pins are rebuilt on each call, after base initialization, so MakeVCLInstance
			// replaces the existing pins with new registered ones.
			VclProperty.DisposeElement( ref __m_VCL_InputPin);
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_InputPin);
			VclProperty.DisposeElement( ref __m_VCL_OutputPin);
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
			OpenWire.Proxy.Pin.OWPinRegister(__m_VCL_OutputPin);
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////////////////////////////////
		~RealToInt()
		{
			Dispose( false );
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////////////////////////////////
		protected override void __INT_Disposed(bool disposing)
		{                                                                    
			// Each pin is unregistered before it is disposed.
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_InputPin);
			__m_VCL_InputPin.Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted(__m_VCL_OutputPin);
			__m_VCL_OutputPin.Dispose();
			VclProperty.DisposeElement( ref __m_VCL_InputPin);
			VclProperty.DisposeElement( ref __m_VCL_OutputPin);
			base.__INT_Disposed( disposing);
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
	}

} // Ixvotix.SignalLab
