//DocGen 

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using Vcl;
using Ixvotix.BasicLab;
using OpenWire;
using System.Drawing.Design;
using Ixvotix.SignalLab;


namespace Ixvotix
{
namespace SignalLab
{
	/// <summary>
	/// A component wrapper over the native TSLToSquare object that exposes Level, High and Low.
	/// While no native handle exists, or while temporary storage is active, property writes go into
	/// __VCL_TMP_Storage__ instead of native code. VCL_PopulateFromStorage later pushes the
	/// assigned values to the native object.
	/// </summary>
	[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Description("Converts the input signal to a square signal.")]
	[System.Drawing.ToolboxBitmap(typeof(global::LPResFinder), "Ixvotix.SignalLab.ToSquare.bmp")]
	[System.ComponentModel.Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	public class ToSquare : CommonRealFilter
	{
		/// <summary>
		/// Null means every property access goes straight to the native object, or to the default
		/// if there is no handle. Non-null means getters and setters use only these buffered
		/// values.
		/// </summary>
		private ToSquare.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		/// <summary>
		/// Runs once, before the type is first used. It maps the native class name "TSLToSquare" to
		/// this .NET type name, the same name _VCL_InitializeDefaults later passes to OpenVcl.
		/// </summary>
		static ToSquare()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLToSquare", "Ixvotix.SignalLab.ToSquare");
		}

		/// <summary>
		/// The body is empty on purpose. Calling any static member forces the static constructor,
		/// and so the name registration, to run first.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

		/// <summary>
		/// True exactly while values are being buffered instead of sent to native code.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}

		/// <summary>
		/// Captures the current property values into new storage unless storage already exists.
		/// Storage made while there is no native handle starts with no assigned slots.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// The values are copied through the property getters before the field is assigned.
				// While the field is still null, the getters read the native object; assigning the
				// field first would make them read the new, empty storage.
				ToSquare.__T_VCL_TMP_STORAGE__ storage = new ToSquare.__T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != System.IntPtr.Zero )
				{
					storage.Level.Set( Level );
					storage.High.Set( High );
					storage.Low.Set( Low );
				}

				// From this point on, setters write here instead of to native code.
				__VCL_TMP_Storage__ = storage;
			}

			// The base class is always called, even when storage already existed.
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Writes buffered values back to the native object, but only when both a handle and
		/// storage exist. Otherwise the storage is left untouched.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			System.IntPtr handle = Get_Own_Handle();
			if( handle != System.IntPtr.Zero && __VCL_TMP_Storage__ != null )
			{
				ToSquare.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is cleared before the setters run. With storage gone and a live
				// handle, each setter takes the native path; if the field were cleared later, the
				// values would just go back into storage.
				__VCL_TMP_Storage__ = null;
				// Only slots that were actually set are written, so native values for properties
				// that were never assigned stay as they are.
				if( storage.Level.IsAssigned() )
					Level = storage.Level.Get();

				if( storage.High.IsAssigned() )
					High = storage.High.Get();

				if( storage.Low.IsAssigned() )
					Low = storage.Low.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// The compare level for the input signal, with a designer default of 0.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("The compare level for the input signal.")]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual double Level
		{
			get
			{
				// The fallback of 0 matches DefaultValue(0) and is used only when there is neither
				// storage nor a handle.
				return __VCL_Getter_Level( 0d );
			}

			set
			{
				// With no handle and no storage, the setter creates storage so the value set now
				// is kept until a native object exists.
				if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new ToSquare.__T_VCL_TMP_STORAGE__();

				// When storage exists, the value stays in storage even if a handle is live. It
				// reaches native code only through VCL_PopulateFromStorage.
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Level.Set( value );
					return;
				}

				Ixvotix.SignalLab.LocalImports.ToSquare.SLToSquare_o_TSLToSquare_o_SetProperty_o_Level( Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Resolves the value in a fixed order: buffered storage first, then the native getter if
		/// there is a handle, then the caller's default.
		/// </summary>
		protected double __VCL_Getter_Level(double _default_value_)
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Level.Get();

			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.ToSquare.SLToSquare_o_TSLToSquare_o_GetProperty_o_Level( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// The output level used for the high state, with a default of 1000.
		/// </summary>
		[System.ComponentModel.DefaultValue(1000)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("The High level for the output signal.")]
		public virtual double High
		{
			get
			{
				// Falls back to 1000, matching DefaultValue(1000), when there is no storage and no
				// handle.
				return __VCL_Getter_High( 1000d );
			}

			set
			{
				// Buffers the value the same way the Level setter does: it creates storage when
				// there is no handle, and stays in storage while storage exists.
				if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new ToSquare.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.High.Set( value );
					return;
				}

				Ixvotix.SignalLab.LocalImports.ToSquare.SLToSquare_o_TSLToSquare_o_SetProperty_o_High( Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Resolves High in the same order as Level: storage, then the native getter, then the
		/// default.
		/// </summary>
		protected double __VCL_Getter_High(double _default_value_)
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.High.Get();

			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.ToSquare.SLToSquare_o_TSLToSquare_o_GetProperty_o_High( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// The output level used for the low state, with a default of -1000.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(-1000)]
		[System.ComponentModel.Description("The Low level for the output signal.")]
		[System.ComponentModel.Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public virtual double Low
		{
			get
			{
				// Falls back to -1000, matching DefaultValue(-1000).
				return __VCL_Getter_Low( -1000d );
			}

			set
			{
				// Follows the same buffering rule as the High and Level setters.
				if( Get_Own_Handle() == System.IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new ToSquare.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Low.Set( value );
					return;
				}

				Ixvotix.SignalLab.LocalImports.ToSquare.SLToSquare_o_TSLToSquare_o_SetProperty_o_Low( Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Resolves Low in the same order as the other getters.
		/// </summary>
		protected double __VCL_Getter_Low(double _default_value_)
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Low.Get();

			if( Get_Own_Handle() != System.IntPtr.Zero )
				return Ixvotix.SignalLab.LocalImports.ToSquare.SLToSquare_o_TSLToSquare_o_GetProperty_o_Low( Get_Own_Handle() );

			return _default_value_;
		}

		/// <summary>
		/// Discards the buffered values without writing them to native code, then lets the base
		/// clear its own storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Does nothing while m_InUpdate is above 0. Otherwise it opens the native object, and
		/// unless the call comes from FromAddRange, it drops any buffered values.
		/// </summary>
		public override void MakeVCLInstance(bool FromAddRange)
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( ! FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		/// <summary>
		/// Passes true for from_default to the base, then opens the native object with
		/// FormInitSection set to false.
		/// </summary>
		public ToSquare() :
			base( (System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}

		/// <summary>
		/// m_InUpdate is raised around initialization, so the OpenVcl flag m_FromDesignMode ||
		/// m_InUpdate == 0 is false unless m_FromDesignMode is set. FormInitSection is true when
		/// root is non-null.
		/// </summary>
		public ToSquare(System.ComponentModel.IComponent root) :
			base( (System.ComponentModel.IContainer)null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}

		/// <summary>
		/// Works like the root constructor but is keyed on the container. FormInitSection is true
		/// when container is non-null.
		/// </summary>
		public ToSquare(System.ComponentModel.IContainer container) :
			base( container, (System.ComponentModel.IComponent)null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}

		/// <summary>
		/// Passes FormInitSection through and leaves m_InUpdate unchanged.
		/// </summary>
		public ToSquare(bool FormInitSection) :
			base( (System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		/// <summary>
		/// Brackets initialization with m_InLayerUpdate rather than m_InUpdate, so the OpenVcl flag
		/// depends on whatever value m_InUpdate already has. FormInitSection is computed as root !=
		/// null.
		/// </summary>
		public ToSquare(System.ComponentModel.IComponent root, bool FormInitSection) :
			base( (System.ComponentModel.IContainer)null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}

		/// <summary>
		/// Does no initialization of its own. The base constructor receives all three arguments
		/// unchanged.
		/// </summary>
		protected ToSquare(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) :
			base( container, root, from_default )
		{
		}

		/// <summary>
		/// Returns Package.Get_Package(). Its caller ignores the result.
		/// </summary>
		private static System.IntPtr _LoadVCLLibrary_()
		{
			return Package.Get_Package();
		}

		protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
		{
			// Package.Get_Package() is called every time, before the native object is opened.
			_LoadVCLLibrary_();
			// Opened as false means this class opens "TSLToSquare" itself. The base class then
			// receives Opened as true.
			if( ! Opened )
				base.OpenVcl( "TSLToSquare", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false );

			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Holds one slot per property. IsAssigned separates values that were explicitly set from
		/// slots that were never written.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double> Level;
			public Vcl.VclTmpStorage<double> High;
			public Vcl.VclTmpStorage<double> Low;
		}
	}

namespace LocalImports
{
	/// <summary>
	/// Native getter and setter pairs for Level, High and Low. Each call takes the native instance
	/// handle and uses doubles for the values.
	/// </summary>
	internal class ToSquare
	{
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLToSquare_o_TSLToSquare_o_GetProperty_o_Level", SetLastError = true)]
		public static extern double SLToSquare_o_TSLToSquare_o_GetProperty_o_Level(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLToSquare_o_TSLToSquare_o_SetProperty_o_Level", SetLastError = true)]
		public static extern void SLToSquare_o_TSLToSquare_o_SetProperty_o_Level(System.IntPtr _Instance, double _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLToSquare_o_TSLToSquare_o_GetProperty_o_High", SetLastError = true)]
		public static extern double SLToSquare_o_TSLToSquare_o_GetProperty_o_High(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLToSquare_o_TSLToSquare_o_SetProperty_o_High", SetLastError = true)]
		public static extern void SLToSquare_o_TSLToSquare_o_SetProperty_o_High(System.IntPtr _Instance, double _Value);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLToSquare_o_TSLToSquare_o_GetProperty_o_Low", SetLastError = true)]
		public static extern double SLToSquare_o_TSLToSquare_o_GetProperty_o_Low(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint = "SLToSquare_o_TSLToSquare_o_SetProperty_o_Low", SetLastError = true)]
		public static extern void SLToSquare_o_TSLToSquare_o_SetProperty_o_Low(System.IntPtr _Instance, double _Value);
	}
}
}
}
