// Stand-in for the Vcl runtime's link to the native package: the store of native objects, properties
// and event callbacks that the package's replacement (VSSignalLabPkgD16.bpl, built from
// stubs/VSSignalLabPkgD16) exports for the managed side.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo( "Tests" )]

namespace Vcl
{
	internal static class SLHost
	{
		const string Lib = "VSSignalLabPkgD16.bpl";

		[UnmanagedFunctionPointer( CallingConvention.Cdecl )]
		public delegate void MethodHook( IntPtr obj, [MarshalAs( UnmanagedType.LPStr )] string method, IntPtr arg );

		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern IntPtr SLHost_Create( string className );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		static extern IntPtr SLHost_ClassName( IntPtr obj );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_Free( IntPtr obj );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern int SLHost_IsSet( IntPtr obj, string prop );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_SetInt( IntPtr obj, string prop, long v );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern long SLHost_GetInt( IntPtr obj, string prop );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_SetDouble( IntPtr obj, string prop, double v );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern double SLHost_GetDouble( IntPtr obj, string prop );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_SetString( IntPtr obj, string prop, [MarshalAs( UnmanagedType.LPWStr )] string v );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		static extern IntPtr SLHost_GetString( IntPtr obj, string prop );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_FreeString( IntPtr s );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern int SLHost_GetCount( IntPtr obj, string list );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern double SLHost_GetItem( IntPtr obj, string list, int row, int col );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_SetItem( IntPtr obj, string list, int row, int col, double v );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_ClearList( IntPtr obj, string list );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern int SLHost_GetEvent( IntPtr obj, string eventName, out IntPtr callback, out IntPtr instance );
		[DllImport( Lib, CallingConvention = CallingConvention.Cdecl )]
		public static extern void SLHost_SetMethodHook( MethodHook hook );

		public static string ClassName( IntPtr obj )
		{
			return Marshal.PtrToStringAnsi( SLHost_ClassName( obj ) );
		}

		public static string GetString( IntPtr obj, string prop )
		{
			return Imports.VCL_GetStringFromInstance_Release( SLHost_GetString( obj, prop ) );
		}

		// A new native object of the class, its properties seeded with the [DefaultValue]s of the
		// .NET type that stands for it, so that a getter answers the documented default before
		// anything is set.
		public static IntPtr Create( string className, Type type )
		{
			IntPtr handle = SLHost_Create( className );
			if( handle == IntPtr.Zero )
				return handle;

			foreach( PropertyInfo prop in type.GetProperties( BindingFlags.Public | BindingFlags.Instance ) )
			{
				if( prop.GetIndexParameters().Length != 0 )
					continue;

				var attr = (DefaultValueAttribute)Attribute.GetCustomAttribute( prop, typeof( DefaultValueAttribute ) );
				if( attr == null || attr.Value == null )
					continue;

				Type propType = prop.PropertyType;
				object value = attr.Value;
				if( propType == typeof( string ) )
					SLHost_SetString( handle, prop.Name, value.ToString() );

				else if( propType == typeof( double ) || propType == typeof( float ) )
					SLHost_SetDouble( handle, prop.Name, Convert.ToDouble( value ) );

				else if( propType.IsEnum )
					SLHost_SetInt( handle, prop.Name, Convert.ToInt64( value is string ? Enum.Parse( propType, (string)value ) : value ) );

				else if( propType.IsPrimitive )
					SLHost_SetInt( handle, prop.Name, Convert.ToInt64( value ) );
			}

			return handle;
		}
	}
}
