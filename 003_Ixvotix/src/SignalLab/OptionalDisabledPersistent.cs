#pragma warning disable 1591

using System;
using System.ComponentModel;
using Vcl;

// 003's own base class of BinMask (missing from the generated files).
namespace Ixvotix.SignalLab
{
    [ToolboxItem(false)]
    [Description( "Base class for the settings that can be left out." )]
    public class OptionalDisabledPersistent : VclProperty
    {
        static OptionalDisabledPersistent()
        {
            TGlobalMap.RegisterVclName( "TSLOptionalDisabledPersistent", "Ixvotix.SignalLab.OptionalDisabledPersistent" );
        }

        public OptionalDisabledPersistent()
        {
        }

        public OptionalDisabledPersistent( IVclContainer container ) : base( container )
        {
        }

        public OptionalDisabledPersistent( IVclContainer container, string property_name ) : base( container, property_name )
        {
        }

        /// <summary>
        /// other is handed to the base as the object to copy from.
        /// </summary>
        public OptionalDisabledPersistent( IVclContainer container, string property_name, OptionalDisabledPersistent other ) : base( container, property_name, other )
        {
        }

        /// <summary>
        /// Passes a native handle to the base instead of a property name.
        /// </summary>
        public OptionalDisabledPersistent( IVclContainer container, IntPtr handle ) : base( container, handle )
        {
        }

        public OptionalDisabledPersistent( IVclContainer container, IntPtr handle, OptionalDisabledPersistent other ) : base( container, handle, other )
        {
        }

        public OptionalDisabledPersistent( IntPtr handle ) : base( handle )
        {
        }
    }
}
