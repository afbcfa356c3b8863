/*
 * Loads the SignalLab native package libraries once and caches the handle of the last one loaded.
 * The static constructor first forces initialisation of the BasicLab and SignalLabBasic packages.
 */
#pragma warning disable 1591

namespace Ixvotix.SignalLab
{
	public class Package
	{
		static System.IntPtr _LibraryHandle = System.IntPtr.Zero;
		
		static Package()
		{
		
			Ixvotix.BasicLab.Package.____ForceInit____();
	
			Ixvotix.SignalLabBasic.Package.____ForceInit____();
			Get_Package();
		}

		public static void ____ForceInit____()
		{
		}
		
		public static System.IntPtr Get_Package()
		{
			// A zero handle means nothing has been loaded yet. The two packages are loaded in this
			// order before the one whose handle is kept.
			if( _LibraryHandle == System.IntPtr.Zero )
			{
				System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
				Vcl.Imports.VCL_LoadLibrary( ass, "SignalLabPkgD16.bpl" );
				Vcl.Imports.VCL_LoadLibrary( ass, "SignalLabGenericPkgD16.bpl" );
				_LibraryHandle = Vcl.Imports.VCL_LoadLibrary( ass, "VSSignalLabPkgD16.bpl" );
			}

			return _LibraryHandle;
		}
		
	}
}
