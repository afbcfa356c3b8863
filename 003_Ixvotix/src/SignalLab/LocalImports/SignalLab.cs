/*
 * Exposes native SignalLab analysis and filter components, reached through the native package by
 * instance handle, as .NET designer components. BasicAnalysis, TypedBasicAnalysis,
 * BasicRealAnalysis and Mean form one inheritance chain, and each layer adds a property, a pin or
 * an event; Median adds a Mask property on top of CommonRealFilter. Property values written while
 * no native handle exists are held in a private storage object, and VCL_PopulateFromStorage pushes
 * them into the native instance once it has a handle. Initialization runs once, from the
 * most-derived public constructor: its _VCL_InitializeDefaults opens the native class by name,
 * then calls up the chain with Opened set to true, so the lower layers only create their pins and
 * event dispatcher.
 */
using System;
using System.Collections.Generic;
using Vcl;
using System.Runtime.InteropServices;
using OpenWire;

using OpenWire.Proxy;

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Native getter and setter for the low-pass Frequency; each takes the native instance handle
	/// as its first argument.
	/// </summary>
	internal class LowPass
	{
		/// <summary>
		/// SetLastError lets a caller read the native error code through Marshal.GetLastWin32Error
		/// right after the call.
		/// </summary>
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public extern static double SLLowPass_o_TSLLowPass_o_GetProperty_o_Frequency(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public extern static void SLLowPass_o_TSLLowPass_o_SetProperty_o_Frequency(IntPtr _Instance,double _Value);
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Owns the SynchronizeType setting shared by the analysis components below, held locally while
	/// values are pending and otherwise read from and written to the native instance.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Base abstract class for analysis components." )]
	public class BasicAnalysis : Vcl.VclComponent
	{
		/// <summary>
		/// Runs once for the type and registers the native class name against this type's full name
		/// in the global map; each class below does the same for its own pair of names.
		/// </summary>
		static BasicAnalysis()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLBasicAnalysis", "Ixvotix.SignalLab.BasicAnalysis" );
		}

		public  static void ____ForceInit____()
		{
		}

		/// <summary>
		/// True only while this class has a pending-value storage object.
		/// </summary>
		public override bool Get_Has_Storage() { return !( __VCL_TMP_Storage__ == null ); }

		/// <summary>
		/// If no storage exists yet, it snapshots the current values into a new one.
		/// SynchronizeType is copied only when a native handle exists, because without one the
		/// getter could only return the default. Storage that already exists is kept, so values
		/// still pending are not replaced by a snapshot.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != IntPtr.Zero )
				{
					Storage.SynchronizeType.Set( SynchronizeType );
				}
				__VCL_TMP_Storage__ = Storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		/// <summary>
		/// Does nothing at this layer until a native handle exists; until then the pending storage
		/// stays in place and only the base runs.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			IntPtr TmpInstance = Get_Own_Handle();
			if( TmpInstance != IntPtr.Zero )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
					// The field must be cleared before the assignment below. The setter writes
					// into storage whenever storage is non-null, so leaving it set would put the
					// value back into storage instead of into the native instance.
					__VCL_TMP_Storage__ = null;
					// Only values that were actually assigned are pushed, so a property that was
					// never set keeps the native instance's own value.
					if( Storage.SynchronizeType.IsAssigned() )SynchronizeType =  Storage.SynchronizeType.Get();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// Pending values for this class. While it is null, reads and writes go to the native
		/// instance, or reads yield the default when there is no handle either.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue( typeof(SynchronizeType), "TimeInterval" )]
		[System.ComponentModel.Description( "Type of thread buffer synchronization." )]
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		public virtual Ixvotix.SignalLab.SynchronizeType SynchronizeType
		{
			get
			{
				return __VCL_Getter_SynchronizeType( SignalLab.SynchronizeType.TimeInterval );
			}
			set
			{
				// Without a handle, the first write creates storage. Once storage exists, writes
				// go there even if a handle has appeared since, until VCL_PopulateFromStorage or
				// VCL_DestroyIntStorge clears it.
				if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.SynchronizeType.Set( value );
				else LocalImports.BasicAnalysis.SLBasicAnalysis_o_TSLBasicAnalysis_o_SetProperty_o_SynchronizeType(Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Resolves in this order: the stored value, then the native getter when a handle exists,
		/// then the given default. For example, with no storage and no handle, SynchronizeType
		/// reads as TimeInterval.
		/// </summary>
		protected Ixvotix.SignalLab.SynchronizeType __VCL_Getter_SynchronizeType( Ixvotix.SignalLab.SynchronizeType _default_value_ )
		{ 
			if( __VCL_TMP_Storage__ != null )return __VCL_TMP_Storage__.SynchronizeType.Get();
			if( Get_Own_Handle() != IntPtr.Zero )return LocalImports.BasicAnalysis.SLBasicAnalysis_o_TSLBasicAnalysis_o_GetProperty_o_SynchronizeType(Get_Own_Handle() ); return _default_value_;
		}


		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.DefaultValue( null )]
		[System.ComponentModel.Browsable(false)]
		public override Vcl.VclBinaryData InternalData
		{
			get { return base.InternalData; }
			set { __VCL_SetBinaryDataProperty( value ); }
		}


		/// <summary>
		/// Packs this class's enum value ahead of those from the base. If the base returns {2, 5},
		/// the result is {(int)SynchronizeType, 2, 5}. If the base returns null and SynchronizeType
		/// is TimeInterval, null is returned; with any other value, a one-element array is
		/// returned.
		/// </summary>
		public override int[] GetEnumsData()
		{
			int[] Items = base.GetEnumsData();
			int ThisItemCount = 1;
			if( Items != null ) ThisItemCount += Items.Length;
			int[] Result = new int[ThisItemCount ];
			bool IsDefault = true;


			// Slot 0 belongs to this class, and SetEnumsData reads that same slot first, so the
			// two methods must keep the same order.
			Result[ 0 ] = ( int )SynchronizeType;
			if( SynchronizeType != Ixvotix.SignalLab.SynchronizeType.TimeInterval ) IsDefault = false;
			if( Items == null ) { if( IsDefault ) return null; }
			else
				for( int i = 0; i < Items.Length; ++i ) Result[ i + 1 ] = Items[ i ];
			
				return Result;
		}
		
		/// <summary>
		/// Consumes one value at start_index and hands start_index + 1 to the base, mirroring
		/// GetEnumsData. With enums {1, 2, 5} and start 0, SynchronizeType becomes value 1 and the
		/// base starts at index 1. An index past the end leaves this value and all base values
		/// unchanged. enums must not be null.
		/// </summary>
		public override void SetEnumsData( int[] enums, int start_index )
		{
			if( start_index >= enums.Length )
				return;
		
			SynchronizeType = ( Ixvotix.SignalLab.SynchronizeType ) enums[ start_index ];
		
			base.SetEnumsData( enums, start_index + 1 );
		}


		/// <summary>
		/// Drops this class's pending values without pushing them, then lets the base do the same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}



		#region VCL Exported Constructors
		/// <summary>
		/// The base receives from_default true, and initialization runs here without a form
		/// section.
		/// </summary>
		public BasicAnalysis() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false /* AFormInitSection */, false );
		}

		/// <summary>
		/// m_InUpdate is raised around initialization. In Mean and Median the third OpenVcl
		/// argument is then true only when m_FromDesignMode is set, and MakeVCLInstance does
		/// nothing while the counter is non-zero.
		/// </summary>
		public BasicAnalysis( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public BasicAnalysis( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( container != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public BasicAnalysis( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}


		/// <summary>
		/// Raises m_InLayerUpdate instead of m_InUpdate around initialization.
		/// </summary>
		public BasicAnalysis( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InLayerUpdate--;
		}
		
		/// <summary>
		/// Performs no initialization, so a derived public constructor that chains here runs
		/// initialization once, through its own _VCL_InitializeDefaults.
		/// </summary>
		protected BasicAnalysis( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		#endregion VCL Exported Constructors

		/// <summary>
		/// One VclTmpStorage slot per stored property; IsAssigned tells which slots were set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage< Ixvotix.SignalLab.SynchronizeType > SynchronizeType;
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Adds an input sink pin, which is created and registered during initialization and deleted
	/// from registration on disposal.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Base abstract class for typed analysis components." )]
	public class TypedBasicAnalysis< __T0__ > : Ixvotix.SignalLab.BasicAnalysis {
		static TypedBasicAnalysis()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLTypedBasicAnalysis", "Ixvotix.SignalLab.TypedBasicAnalysis" );
		}

		public  static new void ____ForceInit____()
		{
		}

		private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		[System.ComponentModel.Description( "The Real(double) input pin of the RMS Meter." )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Category( "OpenWire" )]
		public virtual OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				// Replaces the pin: a new SinkPin is built from the given value and registered,
				// and the previous pin is disposed.
				OpenWire.Proxy.SinkPin Temp = InputPin;
				Vcl.VclProperty.DisposeElement( ref __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				Pin.OWPinRegister( __m_VCL_InputPin );
				Temp.Dispose();
			}
		}

		/// <summary>
		/// Registers this layer's pin before the pins of the base layers; _VCL_UnRegisterPins
		/// deletes them in the same order.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_InputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
			base._VCL_UnRegisterPins();
		}

		#region VCL Exported Constructors
		public TypedBasicAnalysis() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false /* AFormInitSection */, false );
		}

		public TypedBasicAnalysis( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public TypedBasicAnalysis( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( container != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public TypedBasicAnalysis( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}


		public TypedBasicAnalysis( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InLayerUpdate--;
		}
		
		protected TypedBasicAnalysis( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		#endregion VCL Exported Constructors

		/// <summary>
		/// Runs the inherited initialization first with Opened set to true, so no lower layer opens
		/// the native class again. It then replaces any existing input pin with a fresh one and
		/// registers it.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );
			Vcl.VclProperty.DisposeElement( ref __m_VCL_InputPin );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			Pin.OWPinRegister( __m_VCL_InputPin );
		}

		/// <summary>
		/// The finalizer passes false, which in BasicRealAnalysis skips the event cleanup; the pins
		/// are still deleted.
		/// </summary>
		~TypedBasicAnalysis()
		{
			Dispose( false );
		}

		/// <summary>
		/// Deletes the pin from registration before disposing it, then continues with the base
		/// cleanup.
		/// </summary>
		protected override void __INT_Disposed( bool disposing )
		{
			Pin.OWPinDeleted( __m_VCL_InputPin );
			__m_VCL_InputPin.Dispose();
			Vcl.VclProperty.DisposeElement( ref __m_VCL_InputPin );

			base.__INT_Disposed( disposing );
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Adds the ValueChange event and an output pin. Handlers are kept in a managed delegate and
	/// are passed to the native side through a dispatcher object.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Base abstract class for real data analysis components." )]
	public class BasicRealAnalysis :  Ixvotix.SignalLab.TypedBasicAnalysis< double >
	{
		static BasicRealAnalysis()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLBasicRealAnalysis", "Ixvotix.SignalLab.BasicRealAnalysis" );
		}

		public  static new void ____ForceInit____()
		{
		}

		/// <summary>
		/// Value holds the combined handler delegate and Dispatch holds the dispatcher. Dispatch is
		/// set in _VCL_InitializeDefaults and must exist before any add or remove, since both cast
		/// it.
		/// </summary>
		private Vcl.VclEventStorage< RealNotifyEvent, LocalImports.BasicRealAnalysis.__t_VCL_OnValueChange > __m_VCL_OnValueChange;

		/// <summary>
		/// Once a handle exists, it passes the handle and the current combined delegate to the
		/// dispatcher's CheckReff, then runs the base.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			IntPtr TmpInstance = Get_Own_Handle();
			if( TmpInstance != IntPtr.Zero )
			{
			((Vcl._VCLBasicEventHandler_< RealNotifyEvent >)__m_VCL_OnValueChange.Dispatch).CheckReff( TmpInstance, __m_VCL_OnValueChange.Value );
			}
			base.VCL_PopulateFromStorage();
		}
		[System.ComponentModel.Description( "Occurs when a new value has been calculated and is available." )]
		public event  RealNotifyEvent ValueChange {
			// The storage field is taken by ref so that the assignment to Value updates the field
			// itself. AddReff then receives the handle, which is IntPtr.Zero before the native
			// instance exists, together with the new combined delegate.
			add {
			ref Vcl.VclEventStorage< RealNotifyEvent, LocalImports.BasicRealAnalysis.__t_VCL_OnValueChange > Temp = ref __m_VCL_OnValueChange;
				Temp.Value = ( RealNotifyEvent )Delegate.Combine( Temp.Value, value );
				((Vcl._VCLBasicEventHandler_< RealNotifyEvent >)__m_VCL_OnValueChange.Dispatch).AddReff( Get_Own_Handle(), __m_VCL_OnValueChange.Value );
			}
			// Delegate.Remove leaves Value unchanged for a handler that was never added. Removing
			// the last handler makes Value null, and RemoveReff receives that null.
			remove {
			ref Vcl.VclEventStorage< RealNotifyEvent, LocalImports.BasicRealAnalysis.__t_VCL_OnValueChange > Temp = ref __m_VCL_OnValueChange;
				Temp.Value = ( RealNotifyEvent )Delegate.Remove( Temp.Value, value );
				((Vcl._VCLBasicEventHandler_< RealNotifyEvent >)__m_VCL_OnValueChange.Dispatch).RemoveReff( Get_Own_Handle(), __m_VCL_OnValueChange.Value );
			}
		}
		/// <summary>
		/// Output pin of this layer, created and registered in _VCL_InitializeDefaults and replaced
		/// as a whole by the setter.
		/// </summary>
		private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[System.ComponentModel.Category( "OpenWire" )]
		[System.ComponentModel.Browsable( true )]
		[System.ComponentModel.Description( "Single Sample Real(double) data Output Pin." )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		public virtual OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				// As with InputPin, the setter creates and registers a new SourcePin from the
				// given value, then disposes the previous one.
				OpenWire.Proxy.SourcePin Temp = OutputPin;
				Vcl.VclProperty.DisposeElement( ref __m_VCL_OutputPin );
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				Pin.OWPinRegister( __m_VCL_OutputPin );
				Temp.Dispose();
			}
		}

		/// <summary>
		/// Registers this layer's output pin before the base layers register the input pin.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_OutputPin );
			base._VCL_UnRegisterPins();
		}

		#region VCL Exported Constructors
		public BasicRealAnalysis() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false /* AFormInitSection */, false );
		}

		public BasicRealAnalysis( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public BasicRealAnalysis( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( container != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public BasicRealAnalysis( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}


		public BasicRealAnalysis( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InLayerUpdate--;
		}
		
		protected BasicRealAnalysis( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		#endregion VCL Exported Constructors

		/// <summary>
		/// Runs the inherited layers first with Opened set to true. It then creates the event
		/// dispatcher bound to this component and a fresh output pin, which it registers.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );
			__m_VCL_OnValueChange.Dispatch = new LocalImports.BasicRealAnalysis.__t_VCL_OnValueChange( this );
			Vcl.VclProperty.DisposeElement( ref __m_VCL_OutputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
			Pin.OWPinRegister( __m_VCL_OutputPin );
		}

		~BasicRealAnalysis()
		{
			Dispose( false );
		}

		/// <summary>
		/// The dispatcher is cleared and disposed only when disposing is true. The output pin is
		/// deleted from registration and disposed on both paths, before the base cleanup handles
		/// the input pin.
		/// </summary>
		protected override void __INT_Disposed( bool disposing )
		{
			if( disposing )
			{
			IntPtr TmpInstance = Get_Own_Handle();
			((Vcl._VCLBasicEventHandler_< RealNotifyEvent >)__m_VCL_OnValueChange.Dispatch).ClearReff( TmpInstance );
			__m_VCL_OnValueChange.Dispatch.Dispose();
			__m_VCL_OnValueChange.Dispatch = null;
			}
			Pin.OWPinDeleted( __m_VCL_OutputPin );
			__m_VCL_OutputPin.Dispose();
			Vcl.VclProperty.DisposeElement( ref __m_VCL_OutputPin );

			base.__INT_Disposed( disposing );
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Concrete component that opens the native class "TSLMean"; every property, pin and event
	/// comes from the inherited layers.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[System.Drawing.ToolboxBitmap( typeof( LPResFinder ), "Ixvotix.SignalLab.Mean.bmp" )]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	[System.ComponentModel.Description( "Performs a Median Filter." )]
	public class Mean : Ixvotix.SignalLab.BasicRealAnalysis {
		static Mean()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLMean", "Ixvotix.SignalLab.Mean" );
		}

		public  static new void ____ForceInit____()
		{
		}

		/// <summary>
		/// While m_InUpdate is zero, it opens the native instance through _VCL_InitializeDefaults.
		/// Unless called from an add-range, it then drops the pending storage of the overriding
		/// classes without pushing it. While an update is in progress, it does nothing.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
				{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) VCL_DestroyIntStorge();
				}
		}

		#region VCL Exported Constructors
		public Mean() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false /* AFormInitSection */, false );
		}

		public Mean( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public Mean( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( container != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public Mean( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}


		public Mean( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InLayerUpdate--;
		}
		
		protected Mean( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		#endregion VCL Exported Constructors

		private 	static IntPtr _LoadVCLLibrary_() { return Package.Get_Package(); }

		/// <summary>
		/// Most-derived initializer: it opens the native class only when Opened is false, then runs
		/// the inherited layers with Opened set to true, so the pins and dispatcher are created
		/// after the open. In the container constructor m_InUpdate is 1, so the third OpenVcl
		/// argument is false unless m_FromDesignMode is set.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			if( !Opened )OpenVcl( "TSLMean", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 )), false );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	}
}

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Adds a Mask property on top of CommonRealFilter, using the same pending-storage routing as
	/// BasicAnalysis, and opens the native class "TSLMedian".
	/// </summary>
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap( typeof( LPResFinder ), "Ixvotix.SignalLab.Median.bmp" )]
	[System.ComponentModel.Designer( "Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design" )]
	[System.ComponentModel.Description( "Performs a Median Filter." )]
	public class Median : Ixvotix.SignalLab.CommonRealFilter {
		static Median()
		{
			Vcl.TGlobalMap.RegisterVclName( "TSLMedian", "Ixvotix.SignalLab.Median" );
		}

		public  static new void ____ForceInit____()
		{
		}

		/// <summary>
		/// Reports only Median's own storage; BasicAnalysis keeps its own separate storage field.
		/// </summary>
		public override bool Get_Has_Storage() { return !( __VCL_TMP_Storage__ == null ); }

		/// <summary>
		/// Snapshots Mask into new storage only when a handle exists, and keeps any storage that
		/// already exists.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != IntPtr.Zero )
				{
					Storage.Mask.Set( Mask );
				}
				__VCL_TMP_Storage__ = Storage;
			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			IntPtr TmpInstance = Get_Own_Handle();
			if( TmpInstance != IntPtr.Zero )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
					// Cleared before the assignment so that the Mask setter calls the native
					// setter instead of writing back into storage.
					__VCL_TMP_Storage__ = null;
					if( Storage.Mask.IsAssigned() )Mask =  Storage.Mask.Get();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		[System.ComponentModel.Description( "The Median Mask Size." )]
		[System.ComponentModel.Editor( "Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DefaultValue( 3 )]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable(true)]
		public virtual int Mask
		{
			get
			{
				// The default 3 matches the DefaultValue attribute, so a Mask read with no handle
				// and no storage counts as unchanged in the designer.
				return __VCL_Getter_Mask( 3 );
			}
			set
			{
				// Follows the same routing as SynchronizeType: writes go to storage while it
				// exists, and to the native setter only when storage is null and a handle exists.
				if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.Mask.Set( value );
				else LocalImports.Median.SLMedian_o_TSLMedian_o_SetProperty_o_Mask(Get_Own_Handle(), value );
			}
		}

		/// <summary>
		/// Returns the stored Mask first, then the native value when a handle exists, otherwise the
		/// given default.
		/// </summary>
		protected int __VCL_Getter_Mask( int _default_value_ )
		{ 
			if( __VCL_TMP_Storage__ != null )return __VCL_TMP_Storage__.Mask.Get();
			if( Get_Own_Handle() != IntPtr.Zero )return LocalImports.Median.SLMedian_o_TSLMedian_o_GetProperty_o_Mask(Get_Own_Handle() ); return _default_value_;
		}


		/// <summary>
		/// Discards a pending Mask without pushing it, then lets the inherited layers drop theirs.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Same rule as in Mean: it opens and initializes only while no update is in progress, and
		/// keeps pending storage when called from an add-range.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
				{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange ) VCL_DestroyIntStorge();
				}
		}

		#region VCL Exported Constructors
		public Median() : base( null, null, true )
		{
			_VCL_InitializeDefaults( false /* AFormInitSection */, false );
		}

		public Median( System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public Median( System.ComponentModel.IContainer container ) : base( container, null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( ( container != null ) /* AFormInitSection */, false );
			m_InUpdate--;
		}
		public Median( bool FormInitSection ) : base( null, null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}


		public Median( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( ( root != null ) /* AFormInitSection */, false );
			m_InLayerUpdate--;
		}
		
		protected Median( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
		{
		}
		#endregion VCL Exported Constructors

		private 	static IntPtr _LoadVCLLibrary_() { return Package.Get_Package(); }

		/// <summary>
		/// Opens "TSLMedian" only when Opened is false, then runs the inherited initialization with
		/// Opened set to true.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			if( !Opened )OpenVcl( "TSLMedian", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 )), false );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage< int > Mask;
		}
	}
}
namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Native getter and setter for Mask, called with the instance handle; Median calls them only
	/// when its storage is null and a handle exists.
	/// </summary>
	internal class Median
	{
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public extern static int SLMedian_o_TSLMedian_o_GetProperty_o_Mask(IntPtr _Instance);
		[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
		public extern static void SLMedian_o_TSLMedian_o_SetProperty_o_Mask(IntPtr _Instance,int _Value);
	}
}
