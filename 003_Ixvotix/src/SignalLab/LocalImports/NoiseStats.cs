/*
 * Declares the VSSignalLabPkgD16.bpl entry points for a TSLNoiseStats object: paired getters and
 * setters that take the object's native handle, plus two handler classes that connect managed
 * callbacks to its OnBinMaskOpportunity and OnStatsAvailable events. BinMask crosses as a raw
 * pointer, FourierNormalization and SynchronizeType values cross as those managed enum types, and
 * Masked is read and written one index X at a time. Each handler class only connects its base
 * class to the native set and clear functions for one event.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix.SignalLab.LocalImports
{
  /// <summary>
  /// Groups the static native calls; each takes the native instance handle as _Instance.
  /// </summary>
  internal class NoiseStats
  {
    /// <summary>
    /// BinMask crosses as a bare IntPtr with no marshalling of its contents, so getting or setting
    /// it moves only the pointer.
    /// </summary>
    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern IntPtr SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_BinMask( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_BinMask( IntPtr _Instance, IntPtr _Value );

    /// <summary>
    /// The return value is marshalled as the managed FourierNormalization enum, so its underlying
    /// type and values have to agree with the native enum.
    /// </summary>
    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern SignalLab.FourierNormalization SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_Normalization( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_Normalization( IntPtr _Instance, SignalLab.FourierNormalization _Value );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern double SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_MinDataVal( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_MinDataVal( IntPtr _Instance, double _Value );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern double SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_MaxDataVal( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_MaxDataVal( IntPtr _Instance, double _Value );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern double SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_WindowThreshold( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_WindowThreshold( IntPtr _Instance, double _Value );

    /// <summary>
    /// Counts and bin widths cross as UInt32, so negative values cannot be passed.
    /// </summary>
    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern UInt32 SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_NumHarmonics( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_NumHarmonics( IntPtr _Instance, UInt32 _Value );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern UInt32 SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_DCBinWidth( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_DCBinWidth( IntPtr _Instance, UInt32 _Value );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern UInt32 SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_HarmonicBinWidth( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_HarmonicBinWidth( IntPtr _Instance, UInt32 _Value );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern SignalLab.SynchronizeType SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_SynchronizeType( IntPtr _Instance );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_SynchronizeType( IntPtr _Instance, SignalLab.SynchronizeType _Value );

    /// <summary>
    /// Masked is indexed by X, one call per index; bool uses the default P/Invoke marshalling as a
    /// 4-byte value.
    /// </summary>
    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern bool SLNoiseStats_o_TSLNoiseStats_o_GetProperty_o_Masked( IntPtr _Instance, UInt32 X );

    [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
    public static extern void SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_Masked( IntPtr _Instance, UInt32 X, bool _Value );

    /// <summary>
    /// Hooks the native OnBinMaskOpportunity event: RegisterDelegate hands the callback function
    /// and the instance pointer to the native setter, and ClearDelegate removes it from the native
    /// handle.
    /// </summary>
    internal class __t_VCL_OnBinMaskOpportunity : SignalLab._TSLBinMaskOpportunityEvent_EventHandler_
    {
      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      private static extern IntPtr SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_OnBinMaskOpportunity( IntPtr _Instance, CallbackDelegateType CallbackFunc, IntPtr CallbackInstance );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      private static extern void SLNoiseStats_o_TSLNoiseStats_o_ClearProperty_o_OnBinMaskOpportunity( IntPtr _Instance );

      public __t_VCL_OnBinMaskOpportunity( Object aOwner ) : base( aOwner )
      {
      }

      protected override void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance )
      {
        // The IntPtr returned by the native setter is not used.
        SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_OnBinMaskOpportunity( aVCLHandle, aDelegate, aInstance );
      }

      /// <summary>
      /// Overrides the base class's hook for detaching the event from a native handle.
      /// </summary>
      protected override void ClearDelegate( IntPtr aVCLHandle )
      {
        SLNoiseStats_o_TSLNoiseStats_o_ClearProperty_o_OnBinMaskOpportunity( aVCLHandle );
      }
    }

    /// <summary>
    /// Same pattern as the bin-mask handler, for the OnStatsAvailable event, on the noise-stats
    /// notify handler base.
    /// </summary>
    internal class __t_VCL_OnStatsAvailable : SignalLab._TSLNoiseStatsNotifyEvent_EventHandler_
    {
      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      private static extern IntPtr SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_OnStatsAvailable( IntPtr _Instance, CallbackDelegateType CallbackFunc, IntPtr CallbackInstance );

      [DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true ) ]
      private static extern void SLNoiseStats_o_TSLNoiseStats_o_ClearProperty_o_OnStatsAvailable( IntPtr _Instance );

      public __t_VCL_OnStatsAvailable( Object aOwner ) : base( aOwner )
      {
      }

      protected override void RegisterDelegate( IntPtr aVCLHandle, CallbackDelegateType aDelegate, IntPtr aInstance )
      {
        // The return value of the native setter is discarded here too.
        SLNoiseStats_o_TSLNoiseStats_o_SetProperty_o_OnStatsAvailable( aVCLHandle, aDelegate, aInstance );
      }

      protected override void ClearDelegate( IntPtr aVCLHandle )
      {
        SLNoiseStats_o_TSLNoiseStats_o_ClearProperty_o_OnStatsAvailable( aVCLHandle );
      }
    }
  }
}
