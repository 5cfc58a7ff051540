/*
 * Registers Java-to-.NET package type mappings at startup; both arrays are empty, so nothing is
 * registered.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{
				},
				new Converter<string, Type> [] {
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Gives null when no mapping exists or the mapped name cannot be resolved to a loaded
			// type.
			return type == null ? null : Type.GetType (type);
		}
	}
}
