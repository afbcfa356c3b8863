/*
 * Extends the bin-location results with the noise and distortion figures a native statistics
 * object computed, in dBFS, dB or bits. Every property hands the wrapped handle to one export
 * declared in LocalImports.NoiseStatResults and returns the value as is, with no caching or
 * arithmetic in managed code. Inherited bin getters use the base class's imports on the same
 * handle, so a harmonic's bin and amplitude come from one native object. A static constructor
 * registers the native class name, and ____ForceInit____ can force that registration early.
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
    /// <summary>
    /// Because it derives from HarmonicBinResults, an instance can be used wherever bin-location
    /// results are expected, and every bin getter works on it.
    /// </summary>
    [Description( "Supplied as a parameter class in the OnBinMaskOpportunity event." )]
    [ToolboxItem(false)]
    public class NoiseStatResults : HarmonicBinResults
    {
        /// <summary>
        /// Runs once, before the type is first used, so the name is registered before any instance
        /// wraps a handle.
        /// </summary>
        static NoiseStatResults()
        {
            TGlobalMap.RegisterVclName( "TSLNoiseStatResults", "Ixvotix.SignalLab.NoiseStatResults" );
        }

        /// <summary>
        /// Has no body; calling it triggers this class's static constructor.
        /// </summary>
        public static void ____ForceInit____()
        {
        }

        #region Properties
        [Browsable(false)]
        [Description( "Returns the amplitude of the “I+1”th harmonic of the fundamental (dBFS)." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double get_Harmonic( uint I )
        {
            return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_Harmonic( Get_Own_Handle(), I );
        }
        [Browsable(false)]
        [Description( "Returns the arithmetic mean of the incoming data." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double DataMean
        {
            // DataMean and DCDataOffset come from two separate exports; neither is computed from
            // the other on the managed side.
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_DataMean( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the offset of the incoming data." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double DCDataOffset
        {
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_DCDataOffset( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the average noise in the spectrum (dBFS)." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double AvgNoise
        {
            // Each of these figures is one native call per read, so reading several in a row
            // queries the object several times rather than taking one snapshot.
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_AvgNoise( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the amplitude of the Integrated Noise Floor is equivalent to Fundamental – SNR, dBFS." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double IntNoiseFloor
        {
            // Per its description, a Fundamental of -1 dBFS with an SNR of 70 dB reads about -71
            // dBFS; the value comes from native code, not from a subtraction here.
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_IntNoiseFloor( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the Effective Number of Bits (ENOB)." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double ENOB
        {
            // A double straight from native; no rounding to whole bits happens here.
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_ENOB( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the Signal-to-Noise-and-Distortion ratio." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double SINAD
        {
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SINAD( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the Total Harmonic Distortion." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double THD
        {
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_THD( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the Signal-to-Noise ratio." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double SNR
        {
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SNR( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the bin where SFDR was located." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual uint SFDRBin
        {
            // A uint bin index, while SFDR is the double ratio; they are read by separate calls
            // and tied together only by the shared handle.
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SFDRBin( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the Spurious Free Dynamic Range." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double SFDR
        {
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SFDR( Get_Own_Handle() ); }
        }
        [Browsable(false)]
        [Description( "Returns the amplitude of the fundamental frequency (dBFS)." )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double Fundamental
        {
            // Reported in dBFS like get_Harmonic and AvgNoise, so differences between them are in
            // dB: a fundamental at -1 and a harmonic at -81 lie 80 dB apart.
            get { return LocalImports.NoiseStatResults.SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_Fundamental( Get_Own_Handle() ); }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Empty, relying on the HarmonicBinResults default constructor; the others forward
        /// container, property name, handle and source object to the matching base constructor.
        /// </summary>
        public NoiseStatResults()
        {
        }

        public NoiseStatResults( IVclContainer container ) : base( container )
        {
        }

        public NoiseStatResults( IVclContainer container, string property_name ) : base( container, property_name )
        {
        }

        public NoiseStatResults( IVclContainer container, string property_name, NoiseStatResults other ) : base( container, property_name, other )
        {
        }

        public NoiseStatResults( IVclContainer container, IntPtr handle ) : base( container, handle )
        {
        }

        public NoiseStatResults( IVclContainer container, IntPtr handle, NoiseStatResults other ) : base( container, handle, other )
        {
        }

        public NoiseStatResults( IntPtr handle ) : base( handle )
        {
        }

        #endregion
    }
}

namespace Ixvotix.SignalLab.LocalImports
{
    /// <summary>
    /// Holds only the exports for this class's own properties; the inherited bin getters keep
    /// calling LocalImports.HarmonicBinResults.
    /// </summary>
    internal class NoiseStatResults
    {
        /// <summary>
        /// Binds by method name to the export in the package file; SetLastError lets callers read
        /// the native error code afterwards through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_Harmonic( IntPtr _Instance, uint I );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_DataMean( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_DCDataOffset( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_AvgNoise( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_IntNoiseFloor( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_ENOB( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SINAD( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_THD( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SNR( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern uint SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SFDRBin( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_SFDR( IntPtr _Instance );

        [DllImport("VSSignalLabPkgD16.bpl", SetLastError = true)]
        public static extern double SLNoiseStats_o_TSLNoiseStatResults_o_GetProperty_o_Fundamental( IntPtr _Instance );
    }
}
