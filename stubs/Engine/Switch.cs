// Stand-in for the native signal package's switch (see README.md).
using Ixvotix.Imports;

namespace Vcl.Engine
{
	// Passes each buffer from InputPin to OutputPin while Enabled. With ResetOnEnable, being enabled
	// again sends the Stop/Start command of its description down the chain with the first buffer
	// that passes: the components downstream start afresh.
	[Processes( "TSLSwitch" )]
	class Switch : Processor
	{
		bool m_Enabled = true;

		protected internal override void Process( string pin, SLBuffer buffer )
		{
			bool enabled = Bool( "Enabled" );
			if( enabled && !m_Enabled && Bool( "ResetOnEnable" ) )
				Engine.Restart( Component, "OutputPin" );

			m_Enabled = enabled;
			if( enabled )
				Send( "OutputPin", buffer );
		}
	}
}
