/*
 * Exposes, read-only, the FFT bin positions that a native noise-statistics object located for a
 * fundamental frequency and its harmonics. Each getter passes the wrapped handle to an export
 * declared in LocalImports.HarmonicBinResults and returns the result directly, so reads reflect
 * the native object at call time rather than a stored copy. NoiseStatResults derives from this
 * class and adds amplitude and ratio figures over the same handle.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.SignalLab
{
    [Description( "Supplied as a parameter in the OnBinMaskOpportunity event." )]
    [ToolboxItem(false)]
    public class HarmonicBinResults : VclProperty
    {
        /// <summary>
        /// Registers the native class name against this type once, before the type is first used.
        /// </summary>
        static HarmonicBinResults()
        {
            TGlobalMap.RegisterVclName( "TSLHarmonicBinResults", "Ixvotix.SignalLab.HarmonicBinResults" );
        }

        /// <summary>
        /// Has no body; calling it forces the static constructor above to run.
        /// </summary>
        public static void ____ForceInit____()
        {
        }

        #region Properties
        [Browsable(false)]
        [Description( "Returns the size of the array of located harmonics. (To set the value of harmonics to be located, use property SLNoiseStats.NumHarmonics.)" )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NumHarmonics
        {
            // Returns int while get_HarmonicBin takes a uint index, so a loop over the harmonics
            // needs a cast between the two.
            get { return LocalImports.HarmonicBinResults.SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_NumHarmonics( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the bin location in the FFT ouput of the “I+1”th harmonic of the fundamental frequency." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual uint get_HarmonicBin( uint I )
        {
            return LocalImports.HarmonicBinResults.SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_HarmonicBin( Get_Own_Handle(), I );
        }
        [Browsable(false)]
        [Description( "Returns the (floating point) bin location in the FFT output of the fundamental frequency." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double FundBinFractional
        {
            // The fractional and integer fundamental bins come from separate native calls; this
            // class does not round or convert one into the other.
            get { return LocalImports.HarmonicBinResults.SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_FundBinFractional( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the (unsigned integer) bin location in the FFT output of the fundamental frequency." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual uint FundBin
        {
            get { return LocalImports.HarmonicBinResults.SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_FundBin( Get_Own_Handle() ); }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Empty, relying on the base default constructor; the other constructors hand container,
        /// property name, handle and source object to the matching base constructor.
        /// </summary>
        public HarmonicBinResults()
        {
        }

        public HarmonicBinResults( IVclContainer container ) : base( container )
        {
        }

        public HarmonicBinResults( IVclContainer container, string property_name ) : base( container, property_name )
        {
        }

        public HarmonicBinResults( IVclContainer container, string property_name, HarmonicBinResults other ) : base( container, property_name, other )
        {
        }

        public HarmonicBinResults( IVclContainer container, IntPtr handle ) : base( container, handle )
        {
        }

        public HarmonicBinResults( IVclContainer container, IntPtr handle, HarmonicBinResults other ) : base( container, handle, other )
        {
        }

        public HarmonicBinResults( IntPtr handle ) : base( handle )
        {
        }

        #endregion
    }
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Same name as the public class, kept apart by the LocalImports namespace; each extern binds
    /// by method name to the export in the package file, and SetLastError keeps the native error
    /// code readable through Marshal.GetLastWin32Error.
    /// </summary>
    internal class HarmonicBinResults
    {
        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern int SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_NumHarmonics( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern uint SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_HarmonicBin( IntPtr _Instance, uint I );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_FundBinFractional( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern uint SLNoiseStats_o_TSLHarmonicBinResults_o_GetProperty_o_FundBin( IntPtr _Instance );
    }
}
