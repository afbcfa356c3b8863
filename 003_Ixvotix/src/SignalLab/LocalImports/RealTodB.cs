/*
 * Exposes a native dB conversion filter whose only own property is Mode, an LdBMode read and
 * written through the native getter and setter. While no native handle exists, Mode is buffered in
 * temporary storage, and VCL_PopulateFromStorage later passes it to the native instance. Mode is
 * hidden from designer serialization; its value is carried in the integer array that GetEnumsData
 * builds and SetEnumsData reads back. Each of those two methods handles its own entry first, then
 * passes the rest to the base class. No pins are created here; initialization only opens
 * TSLRealTodB.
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
	internal class RealTodB
	{
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern LdBMode SLRealTodB_o_TSLRealTodB_o_GetProperty_o_Mode(IntPtr _Instance);
	[DllImport("VSSignalLabPkgD16.bpl", SetLastError=true)]
	public static extern void SLRealTodB_o_TSLRealTodB_o_SetProperty_o_Mode(IntPtr _Instance, LdBMode _Value);
	}

} // Ixvotix.SignalLab.LocalImports
namespace Ixvotix.SignalLab
{
	[DesignerAttribute("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.RealTodB.bmp")]
	[Description("Converts real data to dB format.")]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[ToolboxItem(true)]
	public class RealTodB : Ixvotix.SignalLab.CommonRealFilter
	{
		class  __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<LdBMode> Mode = new VclTmpStorage<LdBMode>();

		}

		/// <summary>
		/// Non-null while Mode is buffered; while it exists, reads and writes go to storage instead
		/// of the handle.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}		

		/// <summary>
		/// Reads the current Mode before storage is assigned, so the getter still reaches the
		/// native instance.
		/// </summary>
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			if (__VCL_TMP_Storage__ == null)
			{
				var storage = new __T_VCL_TMP_STORAGE__();
				if(this.Get_Own_Handle() != IntPtr.Zero)
				{
					storage.Mode.Set(this.Mode);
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
					// Cleared first so that the Mode setter reaches the native instance instead of
					// refilling storage.
					__VCL_TMP_Storage__ = null;
					if(storage.Mode.IsAssigned()) this.Mode = storage.Mode.Get();
				}
			}
			base.VCL_PopulateFromStorage();
		}


		static RealTodB()
		{
			                                                                         Vcl.TGlobalMap.RegisterVclName("TSLRealTodB", "Ixvotix.SignalLab.RealTodB" );
		}
		
		public static void ____ForceInit____()
		{
		}
		////////////////////////    Properties    ////////////////////////
		[ Description("The way the dB will be calculated.") ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor)) ]
		[ Browsable(true) ]
		[ DefaultValue(LdBMode.Power) ]
		public virtual LdBMode Mode
		{
			get
			{
				// Power is returned only when there is neither storage nor a handle.
				return __VCL_Getter_Mode(LdBMode.Power);
			}
			set
			{
				// Example: setting Mode before a handle exists stores it, and
				// VCL_PopulateFromStorage later passes it to the native setter.
				if((Get_Own_Handle() == IntPtr.Zero) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				{
					(__VCL_TMP_Storage__.Mode).Set(value);
					return;
				}
				// Reached only when there is no storage, which means a handle existed at the first
				// check.
				Ixvotix.SignalLab.LocalImports.RealTodB.SLRealTodB_o_TSLRealTodB_o_SetProperty_o_Mode( Get_Own_Handle(), value);
			}
		}
		
		protected LdBMode __VCL_Getter_Mode(LdBMode _default_value_)
		{
			if(__VCL_TMP_Storage__ != null)
				return (__VCL_TMP_Storage__.Mode).Get();
			if(Get_Own_Handle() != IntPtr.Zero)
				return Ixvotix.SignalLab.LocalImports.RealTodB.SLRealTodB_o_TSLRealTodB_o_GetProperty_o_Mode(Get_Own_Handle());
			return _default_value_;
		}
		
		[ Browsable(false) ]
		[ DefaultValue(null) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				return base.InternalData;
			}
			set
			{
				// Only the setter goes through __VCL_SetBinaryDataProperty; the getter returns the
				// base value.
				__VCL_SetBinaryDataProperty( value);
			}
		}
		
		////////////////////////    Methods    ////////////////////////
		public override int[] GetEnumsData()
		{
			// Mode takes slot 0 and the base entries follow. Example: if the base returns {2, 5}
			// and Mode is 1, the result is {1, 2, 5}. If the base returns null and Mode is 3, the
			// result is {3}. If the base returns null and Mode is 0, the result is null.
			int[] RetValue = base.GetEnumsData();
			int count = 1;
			if(RetValue != null)
				count += RetValue.Length;
			int[] Result = new int[count];
			bool IsDefault = true;
			Result[0] = (int)(Mode);
			// Here "default" means the integer value 0, and the null result depends only on that
			// test.
			if((int)(Mode) != 0)
				IsDefault = false;
			if(RetValue == null)
			{
				if(IsDefault) return null;
			}
			else
			{
				for(int i = 0; i < RetValue.Length; i++)
					Result[i + 1] = RetValue[i];
			}
			return Result;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public override void SetEnumsData( int[] enums, int start_index )
		{
			// Entries are read in the order GetEnumsData writes them: this class reads
			// enums[start_index], and the base starts at the next index. An index past the end
			// leaves Mode and all base values unchanged.
			if(start_index >= enums.Length) return ;
			Mode = (LdBMode)(enums[start_index]);
			base.SetEnumsData(enums, start_index + 1);
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public override void VCL_DestroyIntStorge()
		{
			// Drops a buffered Mode without applying it.
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public override void MakeVCLInstance(bool FromAddRange)
		{
			// Skipped while m_InUpdate is non-zero. Otherwise the native instance is reopened and,
			// unless FromAddRange is set, storage is dropped.
			if(m_InUpdate == 0)
			{
				this._VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
					this.VCL_DestroyIntStorge();
			}
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////

		public RealTodB() : base(null, null, true)
		{
			_VCL_InitializeDefaults( false, false);
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealTodB( System.ComponentModel.IComponent root ) : base(null, root, false)
		{
			// Raising m_InUpdate makes OpenVcl's third argument false unless m_FromDesignMode is
			// set.
			m_InUpdate++;
			_VCL_InitializeDefaults( (root != null), false);
			m_InUpdate--;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealTodB( System.ComponentModel.IComponent root, bool FormInitSection ) : base(null, root, false)
		{
			// Only m_InLayerUpdate changes. FormInitSection comes from root != null, not from the
			// parameter.
			m_InLayerUpdate++;
			_VCL_InitializeDefaults( (root != null), false);
			m_InLayerUpdate--;
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealTodB( System.ComponentModel.IContainer container ) : base(container, null, false)
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( (container != null), false);
			m_InUpdate--;
		}

		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		public RealTodB( bool FormInitSection ) : base(null, null, false)
		{
			_VCL_InitializeDefaults( FormInitSection, false);
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		protected RealTodB( System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default ) : base(container, root, from_default)
		{
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		
		private static IntPtr _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}
		
		////////////////////////////////////////////////////////////////////////////////////////////////////
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			_LoadVCLLibrary_();
			// Every call shown passes Opened false, so TSLRealTodB is opened here and the base is
			// given true. No pins are built.
			if(!Opened)
				OpenVcl("TSLRealTodB", FormInitSection, m_FromDesignMode || (m_InUpdate == 0), false );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
	}

} // Ixvotix.SignalLab
