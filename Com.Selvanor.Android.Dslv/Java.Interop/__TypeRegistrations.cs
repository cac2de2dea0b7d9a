/*
 * Registers an empty package list with TypeManager; Lookup maps a Java type name through a mapping
 * table to a .NET Type, or returns null when unmapped.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [0]);
		}
		
		static System.Type Lookup (string [] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return System.Type.GetType (t);
		}
	}
}
