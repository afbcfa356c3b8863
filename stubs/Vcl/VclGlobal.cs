// Stand-in for the Vcl runtime's global helpers: loading the native packages (Imports, Package),
// the map of native class names to .NET types (TGlobalMap) and the designer's component converter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Vcl
{
	public static class Imports
	{
		const int RTLD_NOW = 2;

		[DllImport( "libdl.so.2" )]
		static extern IntPtr dlopen( string fileName, int flags );

		// Loads a native package that lies beside the assembly (where it was built, also when it runs
		// from a shadow copy); IntPtr.Zero when it isn't there. Once loaded, the package's DllImports
		// resolve to it by its name.
		public static IntPtr VCL_LoadLibrary( Assembly assembly, string fileName )
		{
			string path = Path.Combine( Path.GetDirectoryName( new Uri( assembly.CodeBase ).LocalPath ), fileName );
			if( !File.Exists( path ) )
				return IntPtr.Zero;

			return dlopen( path, RTLD_NOW );
		}

		// Reads a string that the native package returned and releases its copy.
		public static string VCL_GetStringFromInstance_Release( IntPtr instance )
		{
			if( instance == IntPtr.Zero )
				return null;

			string result = Marshal.PtrToStringUni( instance );
			SLHost.SLHost_FreeString( instance );
			return result;
		}
	}

	// The Vcl runtime's own package: managed here, so there is nothing native to load.
	public static class Package
	{
		public static IntPtr Get_Package()
		{
			return IntPtr.Zero;
		}
	}

	public static class TGlobalMap
	{
		static readonly Dictionary<string, string> s_TypeNames = new Dictionary<string, string>();
		static readonly Dictionary<string, string> s_VclNames = new Dictionary<string, string>();

		public static void RegisterVclName( string vclName, string typeName )
		{
			lock( s_TypeNames )
			{
				s_TypeNames[ vclName ] = typeName;
				s_VclNames[ typeName ] = vclName;
			}
		}

		// The native class name registered for a .NET type (by its static constructor), or null.
		public static string GetVclName( Type type )
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( type.TypeHandle );
			lock( s_TypeNames )
			{
				string vclName;
				return s_VclNames.TryGetValue( type.FullName, out vclName ) ? vclName : null;
			}
		}

		// The .NET type registered for a native class name, or null.
		public static Type GetType( string vclName )
		{
			string typeName;
			lock( s_TypeNames )
				if( !s_TypeNames.TryGetValue( vclName, out typeName ) )
					return null;

			foreach( Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
			{
				Type type = assembly.GetType( typeName );
				if( type != null )
					return type;
			}

			return null;
		}
	}

	// The designer's converter for components: expands their properties in a property grid.
	public class VCLCopmonentConverter : System.ComponentModel.ExpandableObjectConverter
	{
	}
}
