/*
 * Wraps a native conjugate filter as a designer component with one bool property, Flip, which goes
 * through P/Invoke once a native handle exists. Without a handle, Flip is buffered in a private
 * storage object; the getter reads the buffer first, then the native object, then false.
 * VCL_PopulateStorage seeds the buffer from the native object, and VCL_PopulateFromStorage writes
 * an assigned buffered value back once a handle exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Registered under the native name TSLConjugate.
	/// </summary>
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Description("Performs Conjugater conversion.")]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.Conjugate.bmp")]
	public class Conjugate : Ixvotix.SignalLab.CommonComplexFilter
	{
		[Description("Reverse order.")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual bool Flip
		{
			get
			{
				return __VCL_Getter_Flip(false);
			}
			set
			{
				// A buffer is created only without a handle, but once it exists, writes stay in it
				// until VCL_PopulateFromStorage flushes them.
				if( Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Flip.Set( value );
					return;
				}

				LocalImports.Conjugate.SLConjugate_o_TSLConjugate_o_SetProperty_o_Flip(Get_Own_Handle(),value);
			}
		}
		/// <summary>
		/// For example, with no buffer and no handle, the getter returns the passed default of
		/// false.
		/// </summary>
		protected bool __VCL_Getter_Flip( bool _default_value_ )
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Flip.Get();

			if( Get_Own_Handle() != IntPtr.Zero )
				return LocalImports.Conjugate.SLConjugate_o_TSLConjugate_o_GetProperty_o_Flip(Get_Own_Handle());

			return _default_value_;
		}

		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Flip;
		}

		/// <summary>
		/// Non-null means Flip is buffered rather than held by the native object.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		static Conjugate()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLConjugate", "Ixvotix.SignalLab.Conjugate");
		}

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
				// The buffer is assigned to the field only after seeding, so that the Flip getter
				// still reads the native value here.
				if( Get_Own_Handle() != IntPtr.Zero )
				{
                    AStorage.Flip.Set( Flip );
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
				// Cleared before the assignment so that the setter forwards Flip to the native
				// object instead of writing it back into the buffer.
				__VCL_TMP_Storage__ = null;
				if( AStorage.Flip.IsAssigned() )
                    Flip = AStorage.Flip.Get();
                
			}

			base.VCL_PopulateFromStorage();
		}

		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}
		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Outside an update, this opens the native instance and, unless called from an
			// add-range, discards any buffered Flip without writing it to the native object.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
        public Conjugate(): base( null, (IComponent)null, true )
		{
			_VCL_InitializeDefaults( false, false );
		}
        public Conjugate( IComponent root ): base( null, root, false )
		{
			// Raising m_InUpdate makes OpenVcl's third argument depend only on m_FromDesignMode.
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		public Conjugate( IContainer container ): base( container, (IComponent)null, false )
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}
		public Conjugate( bool FormInitSection ): base( null, (IComponent)null, false )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		public Conjugate( IComponent root, bool FormInitSection ): base( null, root, false )
		{
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InLayerUpdate--;
		}
		protected Conjugate( IContainer container, IComponent root, bool from_default ): base( container, root, from_default )
		{
		}
		static IntPtr _LoadVCLLibrary_()
		{
            return Ixvotix.SignalLab.Package.Get_Package();
        }
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			if( !Opened )
				base.OpenVcl( "TSLConjugate", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ), false );

			// Passes true for Opened, the flag that makes this method skip OpenVcl.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	}
}
namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Without MarshalAs, P/Invoke marshals System.Boolean as a 4-byte Win32 BOOL by default.
    /// </summary>
    class Conjugate
    {
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLConjugate_o_TSLConjugate_o_GetProperty_o_Flip", SetLastError = true)]
		public static extern System.Boolean SLConjugate_o_TSLConjugate_o_GetProperty_o_Flip(System.IntPtr _Instance);
		[System.Runtime.InteropServices.DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLConjugate_o_TSLConjugate_o_SetProperty_o_Flip", SetLastError = true)]
		public static extern void SLConjugate_o_TSLConjugate_o_SetProperty_o_Flip(System.IntPtr _Instance, System.Boolean _Value);

    }
}
