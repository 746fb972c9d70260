namespace Java.Interop {

	/// <summary>
	/// This class is automatically generated and contains a list of the assemblies and Java packages
	/// that should be registered with Java.Interop.TypeManager.
	/// This allows Java.Interop.TypeManager to not have to perform assembly/package scanning.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Registers each assembly and their Java packages with Java.Interop.TypeManager.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Both arrays are empty, so no package mappings are registered here and lookups fall
			// back to the type manager's other registration paths.
			TypeManager.RegisterPackages (
					new string[]{
					},
					new System.Converter<string, System.Type>[]{
					}
			);
		}

		/// <summary>
		/// Looks up the corresponding managed Type for a specific Java type name through all package mappings.
		/// </summary>
		/// <param name="mappings">
		/// Set of discovered type mappings between Java package/type names and managed Types.
		/// </param>
		/// <param name="javaType">
		/// The Java type name to get the corresponding managed Type for.
		/// </param>
		/// <returns>
		/// The managed Type that corresponds to the specified Java type name.
		/// </returns>
		private static System.Type Lookup (string[] mappings, string javaType)
		{
			// A null result means no mapping matched this Java name; it is passed straight back
			// rather than calling Type.GetType.
			string	assemblyQualifiedTypeName	= TypeManager.LookupTypeMapping (mappings, javaType);
			if (assemblyQualifiedTypeName == null) {
				return null;
			}
			// Type.GetType also returns null when the named assembly or type cannot be loaded, so
			// callers must handle null either way.
			return global::System.Type.GetType (assemblyQualifiedTypeName);
		}
	}
}
