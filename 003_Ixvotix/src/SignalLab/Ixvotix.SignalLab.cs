/*
 * Gives managed code a read-only view of a native trigger-result object. Each property getter
 * passes the wrapper's own handle to a matching native entry point and returns the result
 * unchanged. The static constructor registers the native class name against this managed type with
 * TGlobalMap, and ____ForceInit____ lets callers make that registration run on demand. The
 * constructors add nothing of their own and only forward the container, property name, handle or
 * source object to VclProperty. There is no local storage or default fallback, so every read goes
 * to native code with whatever Get_Own_Handle returns.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Ixvotix;
using Ixvotix.BasicLab;
using Ixvotix.SignalLab;

namespace Ixvotix.SignalLab
{
    #region SnippetTriggerData

    /// <summary>
    /// ToolboxItem(false) keeps the type out of the designer toolbox, and every property is
    /// non-browsable and hidden from designer serialization, so instances only report values and
    /// carry no design-time settings.
    /// </summary>
    [global::System.ComponentModel.ToolboxItem(false)]
    [global::System.ComponentModel.Description( @"Trigger data class." )]
    public class SnippetTriggerData : global::Vcl.VclProperty
    {
        /// <summary>
        /// Runs once, before the first instance or static member is used, and pairs the native
        /// class name with this managed type name in the Vcl layer's global map.
        /// </summary>
        static SnippetTriggerData()
        {
            global::Vcl.TGlobalMap.RegisterVclName( "TSLSnippetTriggerData", "Ixvotix.SignalLab.SnippetTriggerData" );
        }

        /// <summary>
        /// Has no body: touching any static member makes the runtime run the static constructor
        /// first, so a call here guarantees the registration has happened. The new modifier hides
        /// the base member of the same name.
        /// </summary>
        public static new void ____ForceInit____()
        {
        }

		#region Properties

        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        [global::System.ComponentModel.Description( @"Returns the trigger edge." )]
        [global::System.ComponentModel.Browsable( false )]
        public virtual global::Ixvotix.SignalLab.TriggerEdge Edge
        {
            get
            {
                // Nothing is cached on the managed side, so each read is a fresh native call and
                // reading several properties means several crossings.
                return Ixvotix.SignalLab.LocalImports.SnippetTriggerData.SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_Edge( Get_Own_Handle());
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        [global::System.ComponentModel.Browsable( false )]
        [global::System.ComponentModel.Description( @"Returns the trigger level." )]
        public virtual double Level
        {
            get
            {
                return Ixvotix.SignalLab.LocalImports.SnippetTriggerData.SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_Level( Get_Own_Handle());
            }
        }

        [global::System.ComponentModel.Description( @"Returns the number of samples in the buffer." )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        [global::System.ComponentModel.Browsable( false )]
        public virtual int SampleInBuffer
        {
            get
            {
                return Ixvotix.SignalLab.LocalImports.SnippetTriggerData.SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_SampleInBuffer( Get_Own_Handle());
            }
        }

        [global::System.ComponentModel.Description( @"Returns the samples before the trigger position." )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        [global::System.ComponentModel.Browsable( false )]
        public virtual int SamplesBefore
        {
            get
            {
                return Ixvotix.SignalLab.LocalImports.SnippetTriggerData.SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_SamplesBefore( Get_Own_Handle());
            }
        }

        [global::System.ComponentModel.Browsable( false )]
        [global::System.ComponentModel.Description( @"Returns the trigger position." )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public virtual long TriggerPosition
        {
            get
            {
                // Typed long, unlike the int sample counts, so positions past the int range come
                // through without truncation.
                return Ixvotix.SignalLab.LocalImports.SnippetTriggerData.SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_TriggerPosition( Get_Own_Handle());
            }
        }

        [global::System.ComponentModel.Browsable( false )]
        [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        [global::System.ComponentModel.Description( @"Returns if the trigger was triggered externally." )]
        public virtual bool WasTriggeredExternally
        {
            get
            {
                // The import returns bool, which P/Invoke marshals by default as a 4-byte Win32
                // BOOL, so any nonzero native value reads as true.
                return Ixvotix.SignalLab.LocalImports.SnippetTriggerData.SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_WasTriggeredExternally( Get_Own_Handle());
            }
        }

		#endregion Properties
        #region Construction

        public SnippetTriggerData() : base()
        {
        }

		public SnippetTriggerData( global::Vcl.IVclContainer container )
			: base( container )
		{
		}

        public SnippetTriggerData( global::Vcl.IVclContainer container, string property_name )
            : base( container, property_name )
        {
        }

        /// <summary>
        /// The source object is handed only to the base constructor; this class copies nothing
        /// itself because it has no fields of its own.
        /// </summary>
        public SnippetTriggerData( global::Vcl.IVclContainer container, string property_name, global::Ixvotix.SignalLab.SnippetTriggerData other )
            : base( container, property_name, other )
        {
        }

        /// <summary>
        /// Binds the wrapper to an existing native object through handle, which is the handle every
        /// getter above passes straight to native code.
        /// </summary>
        public SnippetTriggerData( global::Vcl.IVclContainer container, global::System.IntPtr handle )
            : base( container, handle )
        {
        }

        public SnippetTriggerData( global::Vcl.IVclContainer container, global::System.IntPtr handle, global::Ixvotix.SignalLab.SnippetTriggerData other )
            : base( container, handle, other )
        {
        }

        public SnippetTriggerData( global::System.IntPtr handle ) : base( handle )
        {
        }

        #endregion Construction
    }
    #endregion SnippetTriggerData
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Holds one P/Invoke declaration per property, each taking the native instance pointer as its
    /// only argument. SetLastError = true makes the marshaler save the thread's last Win32 error
    /// after every call, and Marshal.GetLastWin32Error can read it back.
    /// </summary>
    internal class SnippetTriggerData
    {
        /// <summary>
        /// The enum return arrives as the raw underlying integer with no range check, so a native
        /// value outside TriggerEdge's members still comes through as that number.
        /// </summary>
        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_Edge", SetLastError = true )]
        internal static extern global::Ixvotix.SignalLab.TriggerEdge SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_Edge( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_Level", SetLastError = true )]
        internal static extern double SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_Level( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_SampleInBuffer", SetLastError = true )]
        internal static extern int SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_SampleInBuffer( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_SamplesBefore", SetLastError = true )]
        internal static extern int SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_SamplesBefore( global::System.IntPtr _Instance );

        /// <summary>
        /// Declared with a 64-bit return to match the long TriggerPosition property; the two must
        /// change together, or the value is read with the wrong width.
        /// </summary>
        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_TriggerPosition", SetLastError = true )]
        internal static extern long SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_TriggerPosition( global::System.IntPtr _Instance );

        [DllImport( "VSSignalLabPkgD16.bpl", EntryPoint = "SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_WasTriggeredExternally", SetLastError = true )]
        internal static extern bool SLSnippetTrigger_o_TSLSnippetTriggerData_o_GetProperty_o_WasTriggeredExternally( global::System.IntPtr _Instance );
    }
}
