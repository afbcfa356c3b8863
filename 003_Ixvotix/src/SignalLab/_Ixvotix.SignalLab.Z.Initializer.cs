/*
 * Runs the static constructors of the types in this assembly by invoking each type's public
 * ____ForceInit____ through reflection. Any failure, for a single type or for GetTypes, is
 * swallowed.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	public static class ModuleInitializer
	{
		public static void Run()
		{
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
			try
			{
				System.Type[] TypesList = ass.GetTypes();
				foreach( System.Type P in TypesList )
				{
					try
					{
						System.Reflection.MethodInfo ForceInitMethod = P.GetMethod("____ForceInit____");
						if( ForceInitMethod != null )
							ForceInitMethod.Invoke(null, null);
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}
	}
}
