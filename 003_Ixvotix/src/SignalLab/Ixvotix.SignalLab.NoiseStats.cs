/*
 * Wraps a native noise-statistics object as a designer component whose settings live in one of two
 * places: a buffer object while no native handle exists, and native get/set calls once it does.
 * Constructors call _VCL_InitializeDefaults, which opens the native object, creates the two event
 * dispatchers and the BinMask child. VCL_PopulateStorage copies live values into the buffer, and
 * VCL_PopulateFromStorage writes them back and re-registers event handlers on the handle.
 * GetEnumsData and SetEnumsData persist the two enum settings ahead of the base class's enums in
 * one flat int array. Disposal unregisters handlers and disposes BinMask before the base cleans
 * up.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using Vcl;
using Ixvotix.SignalLab.LocalImports;
namespace Ixvotix.SignalLab
{
[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.NoiseStats.bmp")]
[Description("Calculates the noise stats of a signal.")]
[ToolboxItem(true)]
[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
[TypeConverter( typeof( VCLCopmonentConverter ) )]
public partial class NoiseStats : FourierBase
{
	/// <summary>
	/// Runs once, before the type is first used, and pairs the native class name with this .NET
	/// type name through TGlobalMap.
	/// </summary>
	static NoiseStats()
	{
		TGlobalMap.RegisterVclName( "TSLNoiseStats", "Ixvotix.SignalLab.NoiseStats" );
	}

#region Workarounds
/// <summary>
/// Empty on purpose. Any call to a static member makes C# run the static constructor first, so
/// calling this forces the name registration.
/// </summary>
public static void ____ForceInit____()
{
}
#endregion Workarounds

// Temp Storage
	class __T_VCL_TMP_STORAGE__
	{
		/// <summary>
		/// One slot per native-backed property. VCL_PopulateFromStorage replays only the slots
		/// marked assigned, so a slot never set leaves the native value as it is.
		/// </summary>
		public VclTmpStorage<FourierNormalization> Normalization;
		public VclTmpStorage<double> MinDataVal;
		public VclTmpStorage<double> MaxDataVal;
		public VclTmpStorage<double> WindowThreshold;
		public VclTmpStorage<uint> NumHarmonics;
		public VclTmpStorage<uint> DCBinWidth;
		public VclTmpStorage<uint> HarmonicBinWidth;
		public VclTmpStorage<SynchronizeType> SynchronizeType;
	}

	/// <summary>
	/// While this is non-null every property getter and setter uses it, even if a handle exists.
	/// While it is null they call the native object directly.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	/// <summary>
	/// True only while buffered values are waiting to be written back to a handle.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		if( __VCL_TMP_Storage__ == null )
			return false;

		return true;
	}

	/// <summary>
	/// An existing buffer is kept as it is, so a second call does not overwrite values buffered
	/// earlier.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storageItem = new __T_VCL_TMP_STORAGE__();

		// Values are read while the field is still null, so each getter reads the native object.
		// If the buffer were assigned first, the getters would read the empty buffer instead. With
		// no handle the buffer starts empty, and later setters fill it.
		if( Get_Own_Handle() != IntPtr.Zero )
		{
			storageItem.Normalization.Set( Normalization );
			storageItem.MinDataVal.Set( MinDataVal );
			storageItem.MaxDataVal.Set( MaxDataVal );
			storageItem.WindowThreshold.Set( WindowThreshold );
			storageItem.NumHarmonics.Set( NumHarmonics );
			storageItem.DCBinWidth.Set( DCBinWidth );
			storageItem.HarmonicBinWidth.Set( HarmonicBinWidth );
			storageItem.SynchronizeType.Set( SynchronizeType );
		}


			__VCL_TMP_Storage__ = storageItem;
		}


		// The base class buffers its own properties after this class has finished.
		base.VCL_PopulateStorage( InvalidateHandle );

	}

	/// <summary>
	/// Does nothing to this class's values without a handle, but still lets the base class run its
	/// own replay.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		IntPtr instance = Get_Own_Handle();
		if( instance != IntPtr.Zero )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storageItem = __VCL_TMP_Storage__;
				// The field is cleared before replaying because each setter stores into the buffer
				// while it is non-null. Clearing it first makes every assignment below go to the
				// native setter.
				__VCL_TMP_Storage__ = null;

		// An unassigned slot is skipped, so a property never touched while buffered keeps its
		// native default.
		if( storageItem.Normalization.IsAssigned() )
			Normalization = storageItem.Normalization.Get();

		if( storageItem.MinDataVal.IsAssigned() )
			MinDataVal = storageItem.MinDataVal.Get();

		if( storageItem.MaxDataVal.IsAssigned() )
			MaxDataVal = storageItem.MaxDataVal.Get();

		if( storageItem.WindowThreshold.IsAssigned() )
			WindowThreshold = storageItem.WindowThreshold.Get();

		if( storageItem.NumHarmonics.IsAssigned() )
			NumHarmonics = storageItem.NumHarmonics.Get();

		if( storageItem.DCBinWidth.IsAssigned() )
			DCBinWidth = storageItem.DCBinWidth.Get();

		if( storageItem.HarmonicBinWidth.IsAssigned() )
			HarmonicBinWidth = storageItem.HarmonicBinWidth.Get();

		if( storageItem.SynchronizeType.IsAssigned() )
			SynchronizeType = storageItem.SynchronizeType.Get();

			}

		// Whether or not a buffer existed, the current combined delegate lists are registered
		// again against the present handle, so handlers added before the handle existed are
		// attached.
		__m_VCL_OnBinMaskOpportunity.Dispatch.CheckReff( instance, __m_VCL_OnBinMaskOpportunity.Value );
		__m_VCL_OnStatsAvailable.Dispatch.CheckReff( instance, __m_VCL_OnStatsAvailable.Value );
		}

		// Runs after this class's values are written back, whether or not a handle exists.
		base.VCL_PopulateFromStorage();
	}

#region Events

	/// <summary>
	/// Pairs the managed delegate list (Value) with a dispatcher object (Dispatch) that is told of
	/// each change together with the native handle.
	/// </summary>
	VclEventStorage< Ixvotix.SignalLab.BinMaskOpportunityEvent , Ixvotix.SignalLab.LocalImports.NoiseStats.__t_VCL_OnBinMaskOpportunity > __m_VCL_OnBinMaskOpportunity;

	[Description("Occurs after the initial FFT and location of the fundamental frequency and harmonics.")]
    public event Ixvotix.SignalLab.BinMaskOpportunityEvent BinMaskOpportunity
    {
		add
		{
			// The whole combined list, not just the new handler, is passed to AddReff along with
			// the current handle.
			__m_VCL_OnBinMaskOpportunity.Value = (BinMaskOpportunityEvent)Delegate.Combine( __m_VCL_OnBinMaskOpportunity.Value, value );
			__m_VCL_OnBinMaskOpportunity.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnBinMaskOpportunity.Value );
		}

		remove
		{
			// Delegate.Remove returns null once the last handler is removed, so RemoveReff can
			// receive a null list.
			__m_VCL_OnBinMaskOpportunity.Value = (BinMaskOpportunityEvent)Delegate.Remove( __m_VCL_OnBinMaskOpportunity.Value, value );
			__m_VCL_OnBinMaskOpportunity.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnBinMaskOpportunity.Value );
		}
    }

	/// <summary>
	/// Same Value/Dispatch pairing as the other event, for the notice raised after the statistics
	/// are computed.
	/// </summary>
	VclEventStorage< Ixvotix.SignalLab.NoiseStatsNotifyEvent , Ixvotix.SignalLab.LocalImports.NoiseStats.__t_VCL_OnStatsAvailable > __m_VCL_OnStatsAvailable;

	[Description("Occurs after all TSLNoiseStats calculations are performed.")]
    public event Ixvotix.SignalLab.NoiseStatsNotifyEvent StatsAvailable
    {
		add
		{
			__m_VCL_OnStatsAvailable.Value = (NoiseStatsNotifyEvent)Delegate.Combine( __m_VCL_OnStatsAvailable.Value, value );
			__m_VCL_OnStatsAvailable.Dispatch.AddReff( Get_Own_Handle(), __m_VCL_OnStatsAvailable.Value );
		}

		remove
		{
			__m_VCL_OnStatsAvailable.Value = (NoiseStatsNotifyEvent)Delegate.Remove( __m_VCL_OnStatsAvailable.Value, value );
			__m_VCL_OnStatsAvailable.Dispatch.RemoveReff( Get_Own_Handle(), __m_VCL_OnStatsAvailable.Value );
		}
    }
#endregion Events


	/// <summary>
	/// Child object owned by this component. It is replaced on each default initialization and
	/// disposed in __INT_Disposed.
	/// </summary>
	Ixvotix.SignalLab.BinMask __m_VCL_BinMask;
	[Browsable(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Array of Count integers holding the values of bins to be masked from statistic calculations.")]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	public virtual Ixvotix.SignalLab.BinMask BinMask
	{
		get
		{
			return __m_VCL_BinMask;
		}

		set
		{
			// The assigned object is not stored itself. A new BinMask bound to this component
			// under the name "BinMask" is built from it, so the getter afterwards returns the new
			// object. The old one is detached and then disposed only after its replacement exists.
			IDisposable oldValue = __m_VCL_BinMask;
			Remove_VCL_Child( __m_VCL_BinMask );
			__m_VCL_BinMask = new Ixvotix.SignalLab.BinMask( this, "BinMask", value );
			VclProperty.DisposeElement(ref oldValue);
		}
	}

	/// <summary>
	/// Hidden from designer property serialization. Its value is saved through GetEnumsData
	/// instead, at index 0 of that array.
	/// </summary>
	[DefaultValue(FourierNormalization.Scale)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Browsable(true)]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("The normalization type for the FFT operation.")]
	public virtual FourierNormalization Normalization
	{
		get
		{
			return __VCL_Getter_Normalization( FourierNormalization.Scale );
		}

		set
		{
			// With no handle and no buffer, a buffer is created so the value survives until
			// VCL_PopulateFromStorage writes it to a handle.
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Once a buffer exists, writes stay in it even when a handle is present, until the
			// buffer is replayed or dropped.
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Normalization.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_Normalization( Get_Own_Handle(), value );
		}
	}

	/// <summary>
	/// Looks for the value in this order: buffer, then live handle, then the caller's default. The
	/// default is returned only when there is neither a buffer nor a handle.
	/// </summary>
	protected FourierNormalization __VCL_Getter_Normalization( FourierNormalization _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Normalization.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_Normalization( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// The DefaultValue attribute matches the -32767 fallback the getter uses, so the designer
	/// treats that value as unchanged.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(-32767)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("The minimal value expected in the data stream.")]
	public virtual double MinDataVal
	{
		get
		{
			return __VCL_Getter_MinDataVal( -32767 );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.MinDataVal.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_MinDataVal( Get_Own_Handle(), value );
		}
	}

	/// <summary>
	/// Same order of lookup as the Normalization getter: buffer, handle, then default.
	/// </summary>
	protected double __VCL_Getter_MinDataVal( double _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.MinDataVal.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_MinDataVal( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// The 32767 fallback matches the DefaultValue attribute. Together with MinDataVal it gives a
	/// default range of -32767 to 32767.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(32767)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("The maximal value expected in the data stream.")]
	public virtual double MaxDataVal
	{
		get
		{
			return __VCL_Getter_MaxDataVal( 32767 );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.MaxDataVal.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_MaxDataVal( Get_Own_Handle(), value );
		}
	}

	protected double __VCL_Getter_MaxDataVal( double _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.MaxDataVal.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_MaxDataVal( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// Defaults to 0 both in the attribute and in the getter fallback.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(0)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("Threshold for bins with (frequency-domain) window magnitudes.")]
	public virtual double WindowThreshold
	{
		get
		{
			return __VCL_Getter_WindowThreshold( 0 );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.WindowThreshold.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_WindowThreshold( Get_Own_Handle(), value );
		}
	}

	protected double __VCL_Getter_WindowThreshold( double _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.WindowThreshold.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_WindowThreshold( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// The getter fallback of 5 matches the DefaultValue attribute. Being a uint, it cannot be set
	/// negative.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(5)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("The NumHarmonics harmonic frequencies used in the calculation of SINAD and THD")]
	public virtual uint NumHarmonics
	{
		get
		{
			return __VCL_Getter_NumHarmonics( 5 );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.NumHarmonics.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_NumHarmonics( Get_Own_Handle(), value );
		}
	}

	protected uint __VCL_Getter_NumHarmonics( uint _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.NumHarmonics.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_NumHarmonics( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// Defaults to 3 bins, both in the getter fallback and in the designer default.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(3)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("Size of a bin window (number of bins) to be treated as a single bin for the DC component of the signal.")]
	public virtual uint DCBinWidth
	{
		get
		{
			return __VCL_Getter_DCBinWidth( 3 );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.DCBinWidth.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_DCBinWidth( Get_Own_Handle(), value );
		}
	}

	protected uint __VCL_Getter_DCBinWidth( uint _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.DCBinWidth.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_DCBinWidth( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// Follows the same buffer-or-handle routing as DCBinWidth, with the same default of 3.
	/// </summary>
	[DefaultValue(3)]
	[Browsable(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("Size of a bin window (number of bins) to be treated as a single bin for determining the fundamental and harmonic contributions.")]
	public virtual uint HarmonicBinWidth
	{
		get
		{
			return __VCL_Getter_HarmonicBinWidth( 3 );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.HarmonicBinWidth.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_HarmonicBinWidth( Get_Own_Handle(), value );
		}
	}

	protected uint __VCL_Getter_HarmonicBinWidth( uint _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.HarmonicBinWidth.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_HarmonicBinWidth( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// Hidden from property serialization like Normalization. It is persisted at index 1 of
	/// GetEnumsData.
	/// </summary>
	[DefaultValue(Ixvotix.SignalLab.SynchronizeType.NotSynchronized)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Browsable(true)]
	[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof( System.Drawing.Design.UITypeEditor ) )]
	[Description("Type of thread buffer synchronization.")]
	public virtual Ixvotix.SignalLab.SynchronizeType SynchronizeType
	{
		get
		{
			return __VCL_Getter_SynchronizeType( Ixvotix.SignalLab.SynchronizeType.NotSynchronized );
		}

		set
		{
			if( ( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.SynchronizeType.Set( value );
				return;
			}

			Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_SynchronizeType( Get_Own_Handle(), value );
		}
	}

	protected Ixvotix.SignalLab.SynchronizeType __VCL_Getter_SynchronizeType( Ixvotix.SignalLab.SynchronizeType _default_value_ )
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.SynchronizeType.Get();


		if( Get_Own_Handle() != IntPtr.Zero )
			return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_SynchronizeType( Get_Own_Handle() );

		return _default_value_;
	}

	/// <summary>
	/// Indexed by bin number X. Unlike the properties above there is no buffer, and every read goes
	/// straight to the native call with the current handle.
	/// </summary>
	[Description("Array of Boolean, with each element corresponding to the initial FFT output bin.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Browsable(false)]
	public virtual bool get_Masked( UInt32 X )
	{
		return Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_Masked( Get_Own_Handle(), X );
	}

	/// <summary>
	/// Writes the flag for bin X directly through the native call, again without buffering.
	/// </summary>
	public void set_Masked( UInt32 X, bool value )
	{
		Ixvotix.SignalLab.LocalImports.NoiseStats.SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_Masked( Get_Own_Handle(), X, value );
	}

	[Browsable(false)]
	[DefaultValue(null)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return base.InternalData;
		}

		set
		{
			// Setting binary data goes through the shared __VCL_SetBinaryDataProperty helper,
			// while reads come from the base property.
			__VCL_SetBinaryDataProperty( value );
		}
	}

	/// <summary>
	/// Layout is [Normalization, SynchronizeType, base enums...]. With no base enums and both
	/// values at their defaults, the result is null. With base enums of length 3 the result has
	/// length 5, with the base values at indices 2 to 4, even if everything is default.
	/// </summary>
	public override int[] GetEnumsData()
	{
		int[] baseEnums = base.GetEnumsData();

		int len = 2;
		if( baseEnums != null )
			len += baseEnums.Length;

		int[] items = new int[ len ];

		bool isEmpty = true;

		items[ 0 ] = (int)Normalization;
		if( Normalization != FourierNormalization.Scale)
			isEmpty = false;

		items[ 1 ] = (int)SynchronizeType;
		if( SynchronizeType != Ixvotix.SignalLab.SynchronizeType.NotSynchronized)
			isEmpty = false;


		if( baseEnums == null )
		{
			if( isEmpty )
				return null;
		}
		else
			for( int i = 0; i < baseEnums.Length; ++i )
				items[ 2 + i ] = baseEnums[ i ];

		return items;
	}

	/// <summary>
	/// enums must be non-null, because its Length is read first. For example, with length 1 and
	/// start_index 0 only Normalization is set and the base is never called. With length 4, both
	/// values are set and the base continues from index 2.
	/// </summary>
	public override void SetEnumsData( int[] enums, int start_index )
	{
		if( start_index >= enums.Length )
			return;

		Normalization = (FourierNormalization)enums[ start_index ];

		if( ( start_index + 1 ) >= enums.Length )
			return;

		SynchronizeType = (Ixvotix.SignalLab.SynchronizeType)enums[ start_index + 1 ];
		base.SetEnumsData( enums, start_index + 2 );
	}

	/// <summary>
	/// Discards buffered values without writing them to the handle, then cascades to the BinMask
	/// child and to the base class.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		__VCL_TMP_Storage__ = null;

		((VclProperty)__m_VCL_BinMask).VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Does nothing while m_InUpdate is non-zero. Otherwise it reopens with defaults, and unless
	/// called from AddRange it also drops all buffered values.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if(m_InUpdate == 0)
		{
			_VCL_InitializeDefaults(false, false);

			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// Passes true as from_default to the base, unlike the other public constructors, and opens the
	/// native object right away.
	/// </summary>
	public NoiseStats() : base( null, null, true )
	{
		_VCL_InitializeDefaults(false, false);
	}

    public NoiseStats( System.ComponentModel.IComponent root ) : base( null, root,   false )
	{
		// Raising m_InUpdate during init makes the (m_InUpdate == 0) term in the OpenVcl call
		// false when the counter started at zero, so only m_FromDesignMode decides that flag.
		m_InUpdate ++;

		_VCL_InitializeDefaults(root != null, false);

		m_InUpdate --;
	}

    public NoiseStats( System.ComponentModel.IContainer container ) : base( container, null, false )
	{
		// Same counter bracketing as the root constructor, with the container's presence passed as
		// FormInitSection.
		m_InUpdate ++;

		_VCL_InitializeDefaults(container != null, false);

		m_InUpdate --;
	}

	public NoiseStats( bool FormInitSection ) : base( null, null, false )
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}

	public NoiseStats( System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false )
	{
		// Raises m_InLayerUpdate rather than m_InUpdate, so the OpenVcl flag still sees m_InUpdate
		// unchanged.
		m_InLayerUpdate ++;

		_VCL_InitializeDefaults(root != null, false);

		m_InLayerUpdate --;
	}

	/// <summary>
	/// Runs no _VCL_InitializeDefaults, so this constructor creates no event dispatchers and no
	/// BinMask child.
	/// </summary>
	protected NoiseStats( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base( container, root, from_default )
	{
	}

// _VCL_Initialize
	static private IntPtr _LoadVCLLibrary_()
	{
		// Called only for its effect, since _VCL_InitializeDefaults discards the returned handle.
		return Package.Get_Package();
	}

	/// <summary>
	/// Opened set to true skips OpenVcl. This class opens the object itself and then passes true to
	/// the base so the object is not opened twice.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		_LoadVCLLibrary_();

		if( !Opened )
			OpenVcl( "TSLNoiseStats", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );

		base._VCL_InitializeDefaults(FormInitSection, true);

		// Dispatchers are created after the base init. The event accessors and __INT_Disposed call
		// methods on Dispatch, so they rely on this step.
		__m_VCL_OnBinMaskOpportunity.Dispatch = new Ixvotix.SignalLab.LocalImports.NoiseStats.__t_VCL_OnBinMaskOpportunity( this );
		__m_VCL_OnStatsAvailable.Dispatch = new Ixvotix.SignalLab.LocalImports.NoiseStats.__t_VCL_OnStatsAvailable( this );
		// Uses the same replace-then-dispose order as the BinMask setter, so a repeated init
		// through MakeVCLInstance does not leave the previous child attached.
		IDisposable oldValue_BinMask = __m_VCL_BinMask;
	Remove_VCL_Child( __m_VCL_BinMask );
	__m_VCL_BinMask = new Ixvotix.SignalLab.BinMask( this, "BinMask" );
	VclProperty.DisposeElement(ref oldValue_BinMask);

	}

}
}


#region VCL Related

namespace Ixvotix.SignalLab
{
	public partial class NoiseStats : FourierBase
	{
		~NoiseStats()
		{
			// Called from the finalizer with false, so the dispatcher cleanup below is skipped and
			// only BinMask and the base are disposed.
			Dispose( false );

			return;
		}

		protected override void __INT_Disposed( bool disposing )
		{
			if( disposing )
			{
				// The handle is read once so both dispatchers unregister against the same instance
				// before they are disposed and set to null.
				IntPtr instance = Get_Own_Handle();
				__m_VCL_OnBinMaskOpportunity.Dispatch.ClearReff( instance );
				__m_VCL_OnBinMaskOpportunity.Dispatch.Dispose();
				__m_VCL_OnBinMaskOpportunity.Dispatch = null;

				__m_VCL_OnStatsAvailable.Dispatch.ClearReff( instance );
				__m_VCL_OnStatsAvailable.Dispatch.Dispose();
				__m_VCL_OnStatsAvailable.Dispatch = null;
			}

			// BinMask is disposed on both the Dispose and the finalizer path, before the base
			// class runs its own disposal.
			VclProperty.DisposeElement(ref __m_VCL_BinMask);

			base.__INT_Disposed( disposing );
		}
	}
}


#endregion VCL Related
