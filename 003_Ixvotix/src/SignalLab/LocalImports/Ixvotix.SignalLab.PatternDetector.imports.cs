/*
 * Connects the PatternDetected event of the detector to native code. __t_VCL_OnPatternDetected
 * fills in the two hooks of its base event handler class. RegisterDelegate hands the native
 * instance handle, the callback delegate and an instance pointer to the native setter, and
 * ClearDelegate removes the callback for that handle. The base class decides when each hook runs,
 * and the pointer the setter returns is not used.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixvotix.SignalLab.LocalImports
{
	internal partial class PatternDetector
	{
		internal class __t_VCL_OnPatternDetected: _TSLPatternDetectedEvent_EventHandler_
		{
			public __t_VCL_OnPatternDetected( object aOwner ) : base( aOwner ){}

			[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true )]
			static extern private IntPtr SLPatternDetector_o_TSLPatternDetector_o_SetProperty_o_OnPatternDetected( IntPtr _Instance, _TSLPatternDetectedEvent_EventHandler_.CallbackDelegateType CallbackFunc, IntPtr CallbackInstance );

			[DllImport( "VSSignalLabPkgD16.bpl", SetLastError = true )]
			static extern private void SLPatternDetector_o_TSLPatternDetector_o_ClearProperty_o_OnPatternDetected( IntPtr _Instance );

			override protected void RegisterDelegate( IntPtr aVCLHandle, _TSLPatternDetectedEvent_EventHandler_.CallbackDelegateType aDelegate, IntPtr aInstance )
			{
				SLPatternDetector_o_TSLPatternDetector_o_SetProperty_o_OnPatternDetected( aVCLHandle, aDelegate, aInstance );
			}

			override protected void ClearDelegate( IntPtr aVCLHandle )
			{
				SLPatternDetector_o_TSLPatternDetector_o_ClearProperty_o_OnPatternDetected( aVCLHandle );
			}
    	}
	}
}
