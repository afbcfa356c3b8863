// Stand-in for the Vcl runtime's storage: a property's value kept until its native object
// exists (VclTmpStorage), and an event's handlers with their native dispatcher (VclEventStorage).
namespace Vcl
{
	public struct VclTmpStorage<T>
	{
		T m_Value;
		bool m_Assigned;

		public void Set( T value )
		{
			m_Value = value;
			m_Assigned = true;
		}

		public T Get()
		{
			return m_Value;
		}

		public bool IsAssigned()
		{
			return m_Assigned;
		}
	}

	public struct VclEventStorage<TEvent, TDispatch>
	{
		public TEvent Value;
		public TDispatch Dispatch;
	}
}
