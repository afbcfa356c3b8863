/*
 * Wraps a native TSLApplyComplexConst component as a .NET component with the properties RealValue,
 * ImagValue and ApplyOperation. Each property reads and writes through the native handle when one
 * exists. While the handle is zero, or while a temporary storage object is attached, values go to
 * that storage instead. VCL_PopulateStorage snapshots the live native values into storage, and
 * VCL_PopulateFromStorage detaches the storage and replays it into a native instance, so the two
 * work as a pair around a period without a handle. GetEnumsData and SetEnumsData carry
 * ApplyOperation as the first int, ahead of the base class's entries.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Vcl;

namespace Ixvotix.SignalLab
{
// CLASS ApplyComplexConst X
public partial class ApplyComplexConst
{
/// <summary>
/// Holds property values while there is no native handle to write them to. Each slot reports
/// through IsAssigned whether it was set, so only values that were set get replayed.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public VclTmpStorage<double> RealValue;
	public VclTmpStorage<double> ImagValue;
	public VclTmpStorage<ComplexApplyOperation> ApplyOperation;
}
public override bool Get_Has_Storage() { return (object)(__VCL_TMP_Storage__) != null; }
/// <summary>
/// Creates storage only when none is attached and never replaces existing storage. With a live
/// handle it copies the current native values in; without one it starts empty, so later sets fill
/// it.
/// </summary>
public override void VCL_PopulateStorage(bool InvalidateHandle)
{
	if((object)(__VCL_TMP_Storage__) == null)
	{
		__T_VCL_TMP_STORAGE__ store = new __T_VCL_TMP_STORAGE__();
		if(Get_Own_Handle() != IntPtr.Zero)
		{
			store.RealValue.Set(RealValue);
			store.ImagValue.Set(ImagValue);
			store.ApplyOperation.Set(ApplyOperation);
		}
		__VCL_TMP_Storage__ = store;
	}
	base.VCL_PopulateStorage(InvalidateHandle);
}
public override void VCL_PopulateFromStorage()
{
	IntPtr instance = Get_Own_Handle();
	if((instance != IntPtr.Zero) && ((object)(__VCL_TMP_Storage__) != null))
	{
		__T_VCL_TMP_STORAGE__ store = __VCL_TMP_Storage__;
		// Storage is cleared before the replay so that the setters below see null storage and a
		// nonzero handle. They then call the native setters instead of writing back into the same
		// storage.
		__VCL_TMP_Storage__ = null;
		// A property that was never set while stored is skipped and keeps the value the native
		// instance already holds.
		if(store.RealValue.IsAssigned())
			RealValue = store.RealValue.Get();
		if(store.ImagValue.IsAssigned())
			ImagValue = store.ImagValue.Get();
		if(store.ApplyOperation.IsAssigned())
			ApplyOperation = store.ApplyOperation.Get();
	}
	base.VCL_PopulateFromStorage();
}
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[DefaultValue(0)]
[Description("Real part of a complex constant to apply to each buffer.")]
[Browsable(true)]
[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor))]
public virtual double RealValue
{
	get { return __VCL_Getter_RealValue(0D); }
	set
	{
		// With no handle and no storage, the first set creates storage. Once storage exists it
		// captures every write, even if a handle is present, until VCL_PopulateFromStorage or
		// VCL_DestroyIntStorge detaches it.
		if(Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null)
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if((object)(__VCL_TMP_Storage__) != null)
		{
			__VCL_TMP_Storage__.RealValue.Set(value);
			return;
		}
		LocalImports.ApplyComplexConst.SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_RealValue(Get_Own_Handle(), value);
	}
}
/// <summary>
/// Looks up the value in order: storage, then the native handle, then the caller's default. The
/// default applies only when both storage and handle are absent.
/// </summary>
protected double __VCL_Getter_RealValue(double _default_value_)
{
	if((object)(__VCL_TMP_Storage__) != null)
		return __VCL_TMP_Storage__.RealValue.Get();
	if(Get_Own_Handle() != IntPtr.Zero)
		return LocalImports.ApplyComplexConst.SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_RealValue(Get_Own_Handle());
	return _default_value_;
}
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[DefaultValue(0)]
[Description("Imaginary part of a complex constant to apply to each buffer.")]
[Browsable(true)]
[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor))]
public virtual double ImagValue
{
	get { return __VCL_Getter_ImagValue(0D); }
	set
	{
		if(Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null)
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if((object)(__VCL_TMP_Storage__) != null)
		{
			__VCL_TMP_Storage__.ImagValue.Set(value);
			return;
		}
		LocalImports.ApplyComplexConst.SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_ImagValue(Get_Own_Handle(), value);
	}
}
protected double __VCL_Getter_ImagValue(double _default_value_)
{
	if((object)(__VCL_TMP_Storage__) != null)
		return __VCL_TMP_Storage__.ImagValue.Get();
	if(Get_Own_Handle() != IntPtr.Zero)
		return LocalImports.ApplyComplexConst.SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_ImagValue(Get_Own_Handle());
	return _default_value_;
}
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
[DefaultValue(ComplexApplyOperation.Add)]
[Description("Type of Apply operation to be performed.")]
[Browsable(true)]
[Editor("Ixvotix.Design.SignalLab.LocalPropertyEditor, Ixvotix.SignalLab.Design", typeof(UITypeEditor))]
public virtual ComplexApplyOperation ApplyOperation
{
	get { return __VCL_Getter_ApplyOperation(ComplexApplyOperation.Add); }
	set
	{
		if(Get_Own_Handle() == IntPtr.Zero && __VCL_TMP_Storage__ == null)
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if((object)(__VCL_TMP_Storage__) != null)
		{
			__VCL_TMP_Storage__.ApplyOperation.Set(value);
			return;
		}
		LocalImports.ApplyComplexConst.SLApplyComplexConst_o_TSLApplyComplexConst_o_SetProperty_o_ApplyOperation(Get_Own_Handle(), value);
	}
}
protected ComplexApplyOperation __VCL_Getter_ApplyOperation(ComplexApplyOperation _default_value_)
{
	if((object)(__VCL_TMP_Storage__) != null)
		return __VCL_TMP_Storage__.ApplyOperation.Get();
	if(Get_Own_Handle() != IntPtr.Zero)
		return LocalImports.ApplyComplexConst.SLApplyComplexConst_o_TSLApplyComplexConst_o_GetProperty_o_ApplyOperation(Get_Own_Handle());
	return _default_value_;
}
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[DefaultValue(null)]
[Browsable(false)]
public override Vcl.VclBinaryData InternalData { get { return base.InternalData; } set { __VCL_SetBinaryDataProperty(value); } }
/// <summary>
/// Index 0 holds ApplyOperation and the base entries follow, shifted by one. For example,
/// ApplyOperation casting to 2 with a base list of [5, 7] gives [2, 5, 7]. With no base list and
/// ApplyOperation at Add, it returns null instead of a one-element array.
/// </summary>
public override int[] GetEnumsData()
{
	int[] base_list = base.GetEnumsData();
	int count = ((base_list == null) ? 0 : base_list.Length) + 1;
	int[] res = new int[count];
	bool IsEmpty = true;
	res[0] = (int)ApplyOperation; if((int)ApplyOperation != (int)ComplexApplyOperation.Add)IsEmpty = false;
	if(base_list == null)
	{
		if(IsEmpty)return null;
	}
	else
	{
		for(int i = 0; i < base_list.Length; ++i)
			res[(i) + (1)] = base_list[i];
	}
	return res;
}
/// <summary>
/// Reads ApplyOperation from enums[start_index] and hands the next index to the base class, in the
/// same order GetEnumsData writes them. If start_index is past the end, neither this class nor the
/// base changes anything. enums must be non-null, because its Length is read first.
/// </summary>
public override void SetEnumsData(int[] enums, int start_index)
{
	if(start_index >= enums.Length)
		return ;
	ApplyOperation = (ComplexApplyOperation)enums[start_index];
	base.SetEnumsData(enums, start_index + 1);
}
public override void VCL_DestroyIntStorge() { __VCL_TMP_Storage__ = null; base.VCL_DestroyIntStorge(); }
private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
/// <summary>
/// Does nothing while m_InUpdate is nonzero. Otherwise it opens the native instance and, unless
/// FromAddRange is set, drops any storage without replaying it.
/// </summary>
public override void MakeVCLInstance(bool FromAddRange) 
{
	if(m_InUpdate == 0) 
	{
		_VCL_InitializeDefaults(false, false);
		if(!(FromAddRange))
			VCL_DestroyIntStorge();
	}
}
public ApplyComplexConst() : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, true)
{ _VCL_InitializeDefaults(false, false); }
/// <summary>
/// The root and container constructors raise m_InUpdate around initialization. This makes OpenVcl's
/// third argument true only when m_FromDesignMode is set.
/// </summary>
public ApplyComplexConst(System.ComponentModel.IComponent root) : base((System.ComponentModel.IContainer)null, root, false)
{ ++m_InUpdate; _VCL_InitializeDefaults((root != null), false); --m_InUpdate; }
public ApplyComplexConst(System.ComponentModel.IContainer container) : base(container, (System.ComponentModel.IComponent)null, false)
{ ++m_InUpdate; _VCL_InitializeDefaults((container != null), false); --m_InUpdate; }
public ApplyComplexConst(bool FormInitSection) : base((System.ComponentModel.IContainer)null, (System.ComponentModel.IComponent)null, false)
{ _VCL_InitializeDefaults(FormInitSection, false); }
/// <summary>
/// This constructor raises m_InLayerUpdate instead of m_InUpdate, so it does not affect the OpenVcl
/// flag that is computed from m_InUpdate.
/// </summary>
public ApplyComplexConst(System.ComponentModel.IComponent root, bool FormInitSection) : base((System.ComponentModel.IContainer)null, root, false)
{ ++m_InLayerUpdate; _VCL_InitializeDefaults((root != null), false); --m_InLayerUpdate; }
protected ApplyComplexConst(System.ComponentModel.IContainer container, System.ComponentModel.IComponent root, bool from_default) : base(container, root, from_default) {}
static private IntPtr _LoadVCLLibrary_() { return Package.Get_Package(); }
/// <summary>
/// Loads the package, opens the native class by name unless Opened is already true, then calls the
/// base initializer with Opened set to true.
/// </summary>
protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
{
	_LoadVCLLibrary_();
	if(Opened != true) OpenVcl("TSLApplyComplexConst", FormInitSection, ((m_FromDesignMode != false) || (m_InUpdate == 0)), false);
	base._VCL_InitializeDefaults(FormInitSection, true);
}
}
// END CLASS ApplyComplexConst X
}
