#nullable enable

using System;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Conditional on a symbol that is never defined, so the compiler drops every use of this
	/// attribute and it never reaches the built assembly.
	/// </summary>
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (
		global::System.AttributeTargets.Assembly |
		global::System.AttributeTargets.Module |
		global::System.AttributeTargets.Class |
		global::System.AttributeTargets.Struct |
		global::System.AttributeTargets.Constructor |
		global::System.AttributeTargets.Method |
		global::System.AttributeTargets.Property |
		global::System.AttributeTargets.Event,
		AllowMultiple = true, Inherited = false)]
	sealed class SupportedOSPlatformAttribute
		: global::System.Attribute
	{
		/// <summary>
		/// The platform name is accepted but never stored.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
