/*
 * Wraps a native component that regroups samples into buffers of BufferSize, with one input pin
 * and one output pin. BufferSize goes through a temporary storage object when one exists or when
 * no native handle is present; otherwise it goes straight to the native imports at the end of the
 * file. VCL_PopulateStorage snapshots the native value into that storage. VCL_PopulateFromStorage
 * pushes it back once a handle exists and then discards the storage. Pins are recreated at each
 * initialization, registered and unregistered with the pin registry, and deleted and disposed when
 * the component is disposed.
 */
using System;

namespace Ixvotix.SignalLab
{
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.Description(@"Rearranges the samples into buffers with a specified size.")]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.Repack.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
	// 
	// TSLRepack
	// 
	public class Repack : Ixvotix.SignalLab.CommonFilter
	{
		/// <summary>
		/// Maps the native class name to this managed type. It runs once, on first use of the type.
		/// </summary>
		static Repack()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLRepack", "Ixvotix.SignalLab.Repack");
		}

		/// <summary>
		/// The body is empty; calling it is enough to make the static constructor run.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		/// <summary>
		/// When non-null, holds property values in place of the native object. Get_Has_Storage
		/// reports its presence, and BufferSize reads and writes use it first.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}

		/// <summary>
		/// Creates storage only if none exists, so a repeated call keeps values already stored. The
		/// native value is copied in only when a handle is present; otherwise the slot stays
		/// unassigned.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ NewStorage = new __T_VCL_TMP_STORAGE__() ;
				if( Get_Own_Handle() != IntPtr.Zero )
				{
					NewStorage.BufferSize.Set( BufferSize );
				}
				__VCL_TMP_Storage__ = NewStorage ;
			}
			base.VCL_PopulateStorage( InvalidateHandle ) ;
		}

		/// <summary>
		/// With no handle, the storage is left untouched so it can be applied later. The base class
		/// always gets its turn afterwards.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			IntPtr Handle = Get_Own_Handle();
			if( Handle != IntPtr.Zero )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					// The field is cleared before values are applied. If it were still set, the
					// BufferSize setter would write back into the storage instead of reaching the
					// native object.
					__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__ ;
					__VCL_TMP_Storage__ = null ;
					// Only assigned slots are applied, so a value never set leaves the native
					// setting as it is.
					if( LocalStorage.BufferSize.IsAssigned() )
						BufferSize = (int) LocalStorage.BufferSize.Get() ;
				}
			}
			base.VCL_PopulateFromStorage() ;
		}

		[System.ComponentModel.Description(@"The output pin of the filter.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.Browsable(true)]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get
			{
				return __m_VCL_OutputPin;
			}
			set
			{
				// Builds a new pin under the same name that wraps the given value and registers
				// it. The pin that was current before the call is disposed last.
				OpenWire.Proxy.SourcePin OldValue = OutputPin;
				Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin);
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin((Vcl.IPinContainer)this, "OutputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister((OpenWire.Proxy.Pin)__m_VCL_OutputPin);
				((OpenWire.DisposableBase)OldValue).Dispose();
			}
		}

		[System.ComponentModel.Category("OpenWire")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description(@"The Input Pin of the filter.")]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get
			{
				return __m_VCL_InputPin;
			}
			set
			{
				// Same replacement sequence as OutputPin: the new sink pin wraps the given value,
				// is registered, and the previous pin is disposed.
				OpenWire.Proxy.SinkPin OldValue = InputPin;
				Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin);
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin((Vcl.IPinContainer)this, "InputPin", value);
				OpenWire.Proxy.Pin.OWPinRegister((OpenWire.Proxy.Pin)__m_VCL_InputPin);
				((OpenWire.DisposableBase)OldValue).Dispose();
			}
		}

		/// <summary>
		/// Defaults to 1024, the value returned when there is neither storage nor a native handle.
		/// </summary>
		[System.ComponentModel.DefaultValue(1024)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description(@"Desired buffer size.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual Int32 BufferSize
		{
			get
			{
				return __VCL_Getter_BufferSize( 1024 );
			}
			set
			{
				// Without a handle, the first write creates storage so the value survives until
				// the native instance exists. For example, setting 2048 before opening stores
				// 2048, the getter then returns 2048 from storage, and VCL_PopulateFromStorage
				// later hands 2048 to the native setter. With a handle and no storage, the value
				// goes directly to the native object.
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
				
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.BufferSize.Set( value );
					return ;
				}

				Ixvotix.SignalLab.LocalImports.Repack.SLRepack_o_TSLRepack_o_SetProperty_o_BufferSize( Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Reads in this order: storage if present (even over a live handle), then the native
		/// object, then the given default.
		/// </summary>
		protected Int32 __VCL_Getter_BufferSize( Int32 _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.BufferSize.Get() ;
				
			if( Get_Own_Handle() != IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.Repack.SLRepack_o_TSLRepack_o_GetProperty_o_BufferSize( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Registers this class's two pins before letting the base class register its own.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister((OpenWire.Proxy.Pin)__m_VCL_OutputPin);
			OpenWire.Proxy.Pin.OWPinRegister((OpenWire.Proxy.Pin)__m_VCL_InputPin);
			base._VCL_RegisterPins();
		}

		/// <summary>
		/// Removes this class's pins from the registry first, then calls the base class.
		/// </summary>
		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted((OpenWire.Proxy.Pin)__m_VCL_OutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted((OpenWire.Proxy.Pin)__m_VCL_InputPin);
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// After this, BufferSize reads and writes reach the native object, or fall back to the
		/// default of 1024 when there is no handle.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null ;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Skipped while m_InUpdate is non-zero. Otherwise it opens the native instance and
		/// recreates the pins, and it drops temporary storage unless called from an AddRange path.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults(false, false);
				if( FromAddRange == false )
					VCL_DestroyIntStorge();
			}
		}

		/// <summary>
		/// Passes from_default as true to the base, then initializes fully, including the pins.
		/// </summary>
		public Repack()
		:
			base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true)
		{
			_VCL_InitializeDefaults(false, false);			}

		public Repack(System.ComponentModel.IComponent root)
		:
			base((System.ComponentModel.IContainer)null, root, false)
		{
			// The counter is raised only around initialization, so the OpenVcl call sees
			// m_InUpdate as non-zero and keys its third argument on Get_Has_Storage alone.
			m_InUpdate++;
			_VCL_InitializeDefaults(!(root == null), false);
			m_InUpdate--;
		}

		public Repack(System.ComponentModel.IContainer container)
		:
			base(container, (System.ComponentModel.IComponent)null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(!(container == null), false);
			m_InUpdate--;
		}

		public Repack(bool FormInitSection)
		:
			base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false)
		{
			_VCL_InitializeDefaults(FormInitSection, false);
		}

		public Repack(System.ComponentModel.IComponent root, bool FormInitSection)
		:
			base((System.ComponentModel.IContainer)null, root, false)
		{
			// Raises m_InLayerUpdate rather than m_InUpdate, so the m_InUpdate == 0 test in
			// _VCL_InitializeDefaults is not affected here.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults(!(root == null), false);
			m_InLayerUpdate--;
		}

		/// <summary>
		/// Only forwards to the base constructor. No native instance is opened and no pins are
		/// created here.
		/// </summary>
		protected Repack(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default)
		:
			base(container, root, from_default)
		{
		}

		static IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The package is loaded first; its returned pointer is not used here.
			_LoadVCLLibrary_() ;
			if( !Opened )
				OpenVcl("TSLRepack", FormInitSection, ( Get_Has_Storage() || m_InUpdate == 0 ), false);
				// The base initialization runs whether or not Opened is true. The pins below are
				// built only after it finishes.
				base._VCL_InitializeDefaults(FormInitSection, true);
			// Any earlier pin is disposed before its replacement is created, so re-initialization
			// replaces pins instead of adding more.
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin);
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin((Vcl.IPinContainer)this, "OutputPin");
			OpenWire.Proxy.Pin.OWPinRegister((OpenWire.Proxy.Pin)__m_VCL_OutputPin);
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin);
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin((Vcl.IPinContainer)this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister((OpenWire.Proxy.Pin)__m_VCL_InputPin);
		}
		/// <summary>
		/// If the object is not disposed explicitly, cleanup still runs through Dispose with
		/// disposing set to false.
		/// </summary>
		~Repack()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Each pin is removed from the registry before it is disposed. The fields are then
		/// released through DisposeElement, and the base teardown runs last.
		/// </summary>
		protected override void __INT_Disposed(bool disposing)
		{
			OpenWire.Proxy.Pin.OWPinDeleted((OpenWire.Proxy.Pin)__m_VCL_OutputPin);
			((OpenWire.DisposableBase)__m_VCL_OutputPin).Dispose();
			OpenWire.Proxy.Pin.OWPinDeleted((OpenWire.Proxy.Pin)__m_VCL_InputPin);
			((OpenWire.DisposableBase)__m_VCL_InputPin).Dispose();
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SourcePin>( ref __m_VCL_OutputPin);
			Vcl.VclProperty.DisposeElement<OpenWire.Proxy.SinkPin>( ref __m_VCL_InputPin);
			
			base.__INT_Disposed(disposing);
		}

		/// <summary>
		/// Holds one VclTmpStorage slot per stored property. IsAssigned tells a slot that was
		/// written apart from one that was never set.
		/// </summary>
		private sealed class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<System.Int32> BufferSize;
		}


	}
} // Ixvotix.SignalLab 


namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Native entry points in the package library. Each one takes the native instance handle as its
    /// first argument. SetLastError is true, so Marshal.GetLastWin32Error can read the error code
    /// after a call.
    /// </summary>
    class Repack
    {
		[System.Runtime.InteropServices.DllImport(@"VSSignalLabPkgD16.bpl", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern IntPtr SLRepack_o_TSLRepack_o_GetProperty_o_OutputPin(IntPtr _Instance);		 
 
		[System.Runtime.InteropServices.DllImport(@"VSSignalLabPkgD16.bpl", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern void SLRepack_o_TSLRepack_o_SetProperty_o_OutputPin(IntPtr _Instance, IntPtr _Value);		 
 
		[System.Runtime.InteropServices.DllImport(@"VSSignalLabPkgD16.bpl", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern IntPtr SLRepack_o_TSLRepack_o_GetProperty_o_InputPin(IntPtr _Instance);		 
 
		[System.Runtime.InteropServices.DllImport(@"VSSignalLabPkgD16.bpl", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern void SLRepack_o_TSLRepack_o_SetProperty_o_InputPin(IntPtr _Instance, IntPtr _Value);		 
 
		/// <summary>
		/// This getter and the setter below are the ones the BufferSize property calls when no
		/// temporary storage exists.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(@"VSSignalLabPkgD16.bpl", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern System.Int32 SLRepack_o_TSLRepack_o_GetProperty_o_BufferSize(IntPtr _Instance);		 
 
		[System.Runtime.InteropServices.DllImport(@"VSSignalLabPkgD16.bpl", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern void SLRepack_o_TSLRepack_o_SetProperty_o_BufferSize(IntPtr _Instance, System.Int32 _Value);		
    } // Repack
} // Ixvotix.SignalLab.LocalImports
