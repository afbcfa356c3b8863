/*
 * Wraps a native comb filter object as a .NET designer component whose Coefficient, Delay and Feed
 * properties go through P/Invoke to the native instance once a handle exists. Before a handle
 * exists, setters buffer values in a private temporary storage object, and getters read that
 * buffer first, then the native object, then a fixed default. VCL_PopulateStorage and
 * VCL_PopulateFromStorage move values between the buffer and the native object. GetEnumsData and
 * SetEnumsData carry Feed in a shared int array whose later slots belong to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Registered under the native name TSLCombFilter; property values live either in the native
	/// instance or in __VCL_TMP_Storage__, and the class keeps no other copy of them.
	/// </summary>
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.CombFilter.bmp")]
	[ToolboxItem(true)]
	[Description("Performs a Comb filter over the input signal.")]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	public class CombFilter : Ixvotix.SignalLab.CommonRealFilter
	{
		/// <summary>
		/// The DefaultValue of 0.9 matches the value passed to __VCL_Getter_Coefficient, which is
		/// what the getter returns when there is neither a buffer nor a handle.
		/// </summary>
		[Description("Specifies the multiplication coefficient for the Comb filter.")]
        [Browsable(true)]
        [DefaultValue(0.9)]
        [Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual double Coefficient
		{
			get
			{
				return __VCL_Getter_Coefficient(0.9);
			}
			set
			{
				// A buffer is created only when no native handle exists, but once a buffer exists,
				// writes stay in it even after a handle is obtained, until VCL_PopulateFromStorage
				// flushes it.
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Coefficient.Set( value );
					return;
				}

				// Reached only with a live handle and no buffer, so the value goes straight to the
				// native object.
				LocalImports.CombFilter.SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Coefficient(Get_Own_Handle(),value);
			}
		}
		/// <summary>
		/// Resolution order is buffered value, then native value, then the caller's default; for
		/// example, a component with no handle and no buffer reports 0.9.
		/// </summary>
		protected double __VCL_Getter_Coefficient( double _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Coefficient.Get();

			if( Get_Own_Handle() != IntPtr.Zero )
				return LocalImports.CombFilter.SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Coefficient(Get_Own_Handle());

			return _default_value_;
		}
		[Description("Specifies the delay in samples.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
        [DefaultValue(1000)]
        [Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual UInt32 Delay
		{
			get
			{
				return __VCL_Getter_Delay(1000);
			}
			set
			{
				// Same routing as the Coefficient setter; Delay is a UInt32 sample count, so
				// negative values cannot be passed in.
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Delay.Set( value );
					return;
				}

				LocalImports.CombFilter.SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Delay(Get_Own_Handle(),value);
			}
		}
		protected UInt32 __VCL_Getter_Delay( UInt32 _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Delay.Get();

			if( Get_Own_Handle() != IntPtr.Zero )
				return LocalImports.CombFilter.SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Delay(Get_Own_Handle());

			return _default_value_;
		}
		/// <summary>
		/// Hidden from designer serialization; Feed is instead written into the array built by
		/// GetEnumsData and read back by SetEnumsData.
		/// </summary>
		[Description("Specifies the type of feed ( Forward or Back ).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
        [DefaultValue(CombFeed.Forward)]
        [Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public virtual CombFeed Feed
		{
			get
			{
				return __VCL_Getter_Feed(CombFeed.Forward);
			}
			set
			{
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Feed.Set( value );
					return;
				}

				LocalImports.CombFilter.SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Feed(Get_Own_Handle(),value);
			}
		}
		protected CombFeed __VCL_Getter_Feed( CombFeed _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Feed.Get();

			if( Get_Own_Handle() != IntPtr.Zero )
				return LocalImports.CombFilter.SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Feed(Get_Own_Handle());

			return _default_value_;
		}

		/// <summary>
		/// One slot per property; VCL_PopulateFromStorage copies back only slots that report
		/// IsAssigned.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double> Coefficient;
			public Vcl.VclTmpStorage<UInt32> Delay;
			public Vcl.VclTmpStorage<CombFeed> Feed;
		}

		/// <summary>
		/// Non-null means values are buffered rather than forwarded to the native object;
		/// Get_Has_Storage reports exactly this.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		static CombFilter()
		{
			// Maps the native class name to this .NET type name; the static constructor runs once,
			// before the type is first used.
			Vcl.TGlobalMap.RegisterVclName("TSLCombFilter", "Ixvotix.SignalLab.CombFilter");
		}

		/// <summary>
		/// Calling this empty static method runs the static constructor, and so the name
		/// registration, if it has not run yet.
		/// </summary>
		public new static void ____ForceInit____(){}
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				var AStorage = new __T_VCL_TMP_STORAGE__();
				// The new buffer is assigned to the field only after seeding, because the getters
				// read the buffer first and would otherwise return its empty slots instead of the
				// native values.
				if( Get_Own_Handle() != IntPtr.Zero )
				{
                    AStorage.Coefficient.Set( Coefficient );
                    AStorage.Delay.Set( Delay );
                    AStorage.Feed.Set( Feed );
				}

				__VCL_TMP_Storage__ = AStorage;
			}
			
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			var AHandle = Get_Own_Handle();
			if( ( AHandle != IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
			{
				var AStorage = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so that each setter finds no buffer
				// and forwards its value to the native object; with the field still set, the
				// setters would only write back into the buffer.
				__VCL_TMP_Storage__ = null;
				if( AStorage.Coefficient.IsAssigned() )
                    Coefficient = AStorage.Coefficient.Get();
                
				if( AStorage.Delay.IsAssigned() )
                    Delay = AStorage.Delay.Get();
                
				if( AStorage.Feed.IsAssigned() )
                    Feed = AStorage.Feed.Get();
                
			}

			base.VCL_PopulateFromStorage();
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue((string)null)]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				return base.InternalData;
			}
			set
			{
				// The getter returns the base value directly, while the setter goes through
				// __VCL_SetBinaryDataProperty.
				__VCL_SetBinaryDataProperty( value );
			}
		}
		public override int[] GetEnumsData()
		{
			int[] ASubData = base.GetEnumsData();
			// One slot for Feed plus the base class's slots; for example, if the base returns [3,
			// 1], the result is [(int)Feed, 3, 1].
			int ALength = 1;
			if( ASubData != null )
				ALength += ASubData.Length;

			int[] res = new int[ALength];
			bool AIsDefault = true;
			res[0] = (int)Feed;
			if( Feed != CombFeed.Forward )
				AIsDefault = false;

// Null is returned only when the base has no data and Feed is Forward; a non-null base array is
// always returned extended, even when Feed is at its default.
if( ASubData == null )
{
				if( AIsDefault )
					return null;
}
else				
				for( int i = 0; i < ASubData.Length; ++i )
					res[i + 1] = ASubData[i];

			return res;
		}
		public override void SetEnumsData(int[] enums, int start_index)
		{
			// Stops without calling the base when no slot is left at start_index.
			if( start_index >= enums.Length )
				return;

			Feed = (CombFeed)enums[start_index];
			
			// The base reads the slots after Feed, in the same order that GetEnumsData writes
			// them.
			base.SetEnumsData(enums, start_index + 1 );
		}
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Does nothing inside an update; otherwise it opens the native instance and, unless
			// called from an add-range, discards any buffered values without writing them to the
			// native object.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
        public CombFilter(): base( null, (IComponent)null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
        public CombFilter( IComponent root ): base( null, root, false )
		{
			// With m_InUpdate raised, OpenVcl's third argument becomes m_FromDesignMode instead of
			// true.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		public CombFilter( IContainer container ): base( container, (IComponent)null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}
		public CombFilter( bool FormInitSection ): base( null, (IComponent)null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public CombFilter( IComponent root, bool FormInitSection ): base( null, root, false )
		{
			// This variant raises m_InLayerUpdate rather than m_InUpdate and passes root != null
			// as the form-init flag.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}
		protected CombFilter( IContainer container, IComponent root, bool from_default ): base( container, root, from_default )
		{
		}
		static IntPtr _LoadVCLLibrary_()
		{
            return Ixvotix.SignalLab.Package.Get_Package();
        }
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Its return value is discarded.
			_LoadVCLLibrary_();
			if( !Opened )
				base.OpenVcl( "TSLCombFilter", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );

			// Passes true for Opened, the same flag that makes this method skip OpenVcl.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	}
}
namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// P/Invoke entry points into VSSignalLabPkgD16.bpl, each taking the native instance handle;
    /// SetLastError = true makes the runtime capture the last error after each call.
    /// </summary>
    class CombFilter
    {
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Coefficient", SetLastError = true)]
		public static extern System.Double SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Coefficient(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Coefficient", SetLastError = true)]
		public static extern void SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Coefficient(System.IntPtr _Instance, System.Double _Value);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Delay", SetLastError = true)]
		public static extern UInt32 SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Delay(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Delay", SetLastError = true)]
		public static extern void SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Delay(System.IntPtr _Instance, UInt32 _Value);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Feed", SetLastError = true)]
		public static extern Ixvotix.SignalLab.CombFeed SLCombFilter_o_TSLCombFilter_o_GetProperty_o_Feed(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Feed", SetLastError = true)]
		public static extern void SLCombFilter_o_TSLCombFilter_o_SetProperty_o_Feed(System.IntPtr _Instance, Ixvotix.SignalLab.CombFeed _Value);
	}
}
