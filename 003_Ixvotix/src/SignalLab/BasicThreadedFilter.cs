// 003's own base classes of the threaded filters (missing from the generated files).
using System.ComponentModel;
using OpenWire;
using Vcl;
namespace Ixvotix.SignalLab
{
	/// <summary>
	/// Adds nothing but its native name registration; its constructor is protected, so it is only
	/// built through subclasses.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the filters that process in their own thread.")]
	public class BasicThreadedFilter : Vcl.VclComponent
	{
		static BasicThreadedFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicThreadedFilter", "Ixvotix.SignalLab.BasicThreadedFilter");
		}
		/// <summary>
		/// Calling this empty method makes the runtime run the static constructor, and with it the
		/// name registration.
		/// </summary>
		public new static void ____ForceInit____()
		{
		}
		protected BasicThreadedFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}

	/// <summary>
	/// Same shape as BasicThreadedFilter, registered under TSLBasicThreadedEnableFilter.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base abstract class for the threaded filters that can be enabled.")]
	public class BasicThreadedEnableFilter : BasicThreadedFilter
	{
		static BasicThreadedEnableFilter()
		{
			Vcl.TGlobalMap.RegisterVclName("TSLBasicThreadedEnableFilter", "Ixvotix.SignalLab.BasicThreadedEnableFilter");
		}
		public new static void ____ForceInit____()
		{
		}
		protected BasicThreadedEnableFilter(IContainer container, IComponent root, bool from_default) : base( container, root, from_default )
		{
		}
	}
}
