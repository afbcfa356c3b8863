/*
 * Wraps the native subtraction component as a .NET designer component with two OpenWire input
 * pins, one positive and one negative. Construction calls _VCL_InitializeDefaults, which opens the
 * native TSLSubtract object, initializes the base, and then creates and registers both pins;
 * MakeVCLInstance can run that sequence again later. The pin setters, pin registration and
 * disposal all act on the same two fields, and __INT_Disposed removes both from OpenWire before
 * disposing them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using OpenWire;
using Vcl;
using Ixvotix.SignalLab.LocalImports;

namespace Ixvotix.SignalLab
{
	[Description("Combines two input real signals by performing Subtract operation.")]
	[ToolboxBitmap(typeof(LPResFinder), "Ixvotix.SignalLab.Subtract.bmp")]
	[Designer("Ixvotix.Design.SignalLab.LocalComponentDesigner, Ixvotix.SignalLab.Design")]
	[TypeConverter(typeof(VCLCopmonentConverter))]
	[ToolboxItem( true )]
	public class Subtract : RealMultiInput
	{
		/// <summary>
		/// Runs once, before the type is first used, and records the native class name against this
		/// type's full name in TGlobalMap.
		/// </summary>
		static Subtract()
		{
			TGlobalMap.RegisterVclName("TSLSubtract", "Ixvotix.SignalLab.Subtract");
		}

		/// <summary>
		/// Has no body; calling it makes the runtime run the static constructor above if it has not
		/// run yet.
		/// </summary>
		public static void ____ForceInit____()
		{
		}

		OpenWire.Proxy.SinkPin __m_VCL_PositiveInputPin;
		[Description("The positive input pin for the subtraction.")]
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual OpenWire.Proxy.SinkPin PositiveInputPin 
		{
			// Builds a fresh SinkPin from the assigned one and registers it; the old pin, captured
			// through the getter beforehand, is disposed last.
			set
			{
				OpenWire.Proxy.SinkPin TempValue = PositiveInputPin;
				VclProperty.DisposeElement( ref __m_VCL_PositiveInputPin );
				__m_VCL_PositiveInputPin = new OpenWire.Proxy.SinkPin( this, "PositiveInputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PositiveInputPin );
				TempValue.Dispose();
			}
						get
			{
				return __m_VCL_PositiveInputPin;
			}
		}

				OpenWire.Proxy.SinkPin __m_VCL_NegativeInputPin;
		[Description("The negative input pin for the subtraction.")]
		[Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual OpenWire.Proxy.SinkPin NegativeInputPin 
		{
			// Same replace, register and dispose sequence as PositiveInputPin.
			set
			{
				OpenWire.Proxy.SinkPin TempValue = NegativeInputPin;
				VclProperty.DisposeElement( ref __m_VCL_NegativeInputPin );
				__m_VCL_NegativeInputPin = new OpenWire.Proxy.SinkPin( this, "NegativeInputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_NegativeInputPin );
				TempValue.Dispose();
			}
						get
			{
				return __m_VCL_NegativeInputPin;
			}
		}

		/// <summary>
		/// Registers both pins before the base registers its own; unregistering follows the same
		/// order.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PositiveInputPin );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_NegativeInputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_PositiveInputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_NegativeInputPin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// Does nothing while m_InUpdate is greater than 0. For example, inside
		/// Subtract(IContainer) the counter is 1, so this call has no effect until the counter
		/// drops back to 0.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
				{
					VCL_DestroyIntStorge();
				}
			}
		}

		public Subtract() : base( null, null, true )
		{
			_VCL_InitializeDefaults(  false, false );
		}

		/// <summary>
		/// Raising m_InUpdate makes OpenVcl's third argument reduce to m_FromDesignMode during this
		/// call; FormInitSection is true for any non-null root.
		/// </summary>
		public Subtract( global::System.ComponentModel.IComponent root ) : base( null, root, false )
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(  root != null, false );
			m_InUpdate --;
		}

		public Subtract( global::System.ComponentModel.IContainer container ) : base(container, null, false)
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults(  container != null, false );
			m_InUpdate --;
		}

		public Subtract( bool FormInitSection ) : base( null, null, false  )
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}

		/// <summary>
		/// Raises m_InLayerUpdate instead of m_InUpdate, so OpenVcl's third argument stays true
		/// when m_InUpdate is 0.
		/// </summary>
		public Subtract( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( null, root, false  )
		{
			m_InLayerUpdate ++;
			_VCL_InitializeDefaults(  root != null, false );
			m_InLayerUpdate --;
		}

		/// <summary>
		/// Only forwards to the base; the pin fields stay unset until _VCL_InitializeDefaults runs.
		/// </summary>
		protected Subtract(global::System.ComponentModel.IContainer container, global::System.ComponentModel.IComponent root, bool from_default) : base( container, root, from_default  )
		{
		}

		static IntPtr _LoadVCLLibrary_()
		{
			return Ixvotix.SignalLab.Package.Get_Package();
		}

		/// <summary>
		/// Base initialization follows the native open and comes before pin creation. Each pin
		/// field is disposed before it is replaced, so running this again from MakeVCLInstance
		/// swaps in new pins.
		/// </summary>
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			IntPtr Temp = _LoadVCLLibrary_();
			if( !Opened )
				OpenVcl( "TSLSubtract", FormInitSection, m_FromDesignMode || m_InUpdate == 0, false  );
			base._VCL_InitializeDefaults( FormInitSection, true );


			VclProperty.DisposeElement( ref __m_VCL_PositiveInputPin );
			__m_VCL_PositiveInputPin = new OpenWire.Proxy.SinkPin( this, "PositiveInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_PositiveInputPin );

			VclProperty.DisposeElement( ref __m_VCL_NegativeInputPin );
			__m_VCL_NegativeInputPin = new OpenWire.Proxy.SinkPin( this, "NegativeInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_NegativeInputPin );

		}

	/// <summary>
	/// Calls Dispose(false); the pin cleanup in __INT_Disposed runs either way, since none of it is
	/// conditioned on disposing.
	/// </summary>
	~Subtract()
	{
		Dispose( false );
	}

	protected override void __INT_Disposed(	bool disposing )
	{
		// First child then parent
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_PositiveInputPin );
		// Each pin leaves the OpenWire registry before it is disposed, and the base cleanup runs
		// only after both pins are handled.
		__m_VCL_PositiveInputPin.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_NegativeInputPin );
		__m_VCL_NegativeInputPin.Dispose();
		VclProperty.DisposeElement( ref __m_VCL_PositiveInputPin );
		VclProperty.DisposeElement( ref __m_VCL_NegativeInputPin );
		base.__INT_Disposed( disposing );
	}
	}

}

namespace Ixvotix.SignalLab.LocalImports
{
	/// <summary>
	/// Static P/Invoke bindings to the native package's get and set entry points for the two
	/// subtraction input pins.
	/// </summary>
	class Subtract
	{
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSubtract_o_TSLSubtract_o_GetProperty_o_PositiveInputPin", SetLastError=true)]
		public static extern global::System.IntPtr SLSubtract_o_TSLSubtract_o_GetProperty_o_PositiveInputPin(global::System.IntPtr _Instance);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSubtract_o_TSLSubtract_o_SetProperty_o_PositiveInputPin", SetLastError=true)]
		public static extern void SLSubtract_o_TSLSubtract_o_SetProperty_o_PositiveInputPin(global::System.IntPtr _Instance, global::System.IntPtr _Value);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSubtract_o_TSLSubtract_o_GetProperty_o_NegativeInputPin", SetLastError=true)]
		public static extern global::System.IntPtr SLSubtract_o_TSLSubtract_o_GetProperty_o_NegativeInputPin(global::System.IntPtr _Instance);
		[global::System.Runtime.InteropServices.DllImport("VSSignalLabPkgD16.bpl", EntryPoint="SLSubtract_o_TSLSubtract_o_SetProperty_o_NegativeInputPin", SetLastError=true)]
		public static extern void SLSubtract_o_TSLSubtract_o_SetProperty_o_NegativeInputPin(global::System.IntPtr _Instance, global::System.IntPtr _Value);
		public Subtract(){}
	}
}
