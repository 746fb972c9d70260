using System;
using Android.Runtime;

namespace Com.Solletro.Wormapi
{
	/// <summary>
	/// Java docs for <c>com.solletro.wormapi.WormAPIConstants</c>.
	/// <para></para> <para> Other Java Documentation: <a href="https://developer.android.com/reference/com/solletro/wormapi/WormAPIConstants.html" title="Java Documentation">&lt;/c&gt;com.solletro.wormapi.WormAPIConstants&lt;/c&gt;</a></para><para>
	/// <para> From the Java documentation:</para>
	/// <para>Simple class file to hold various constants throughout the API.</para>
	/// </para>
	/// </summary>
	// The [Register] attribute specifically links the Java name with the C# name
	//     so that the generator can pick this up and not have to guess.
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormAPIConstants", DoNotGenerateAcw=true)]
	public abstract class WormAPIConstants : global::Java.Lang.Object {
		/// <c>int WormAPIConstants.SWIG_IMPLEMENTATION</c>
		/// <java-name> SWIG_IMPLEMENTATION </java-name>
		[Register ("SWIG_IMPLEMENTATION")]
		public const int SwigImplementation = (int) 1;

		/// <c>int WormAPIConstants.WORM_EXPORT_TAR_INCREMENTAL_STATE_SIZE</c>
		/// <java-name> WORM_EXPORT_TAR_INCREMENTAL_STATE_SIZE </java-name>
		[Register ("WORM_EXPORT_TAR_INCREMENTAL_STATE_SIZE")]
		public const int WormExportTarIncrementalStateSize = (int) 16;

		/// <c>int WormAPIConstants.WORM_TSE_FW_UPDATE_MAX_CHUNK_SIZE</c>
		/// <java-name> WORM_TSE_FW_UPDATE_MAX_CHUNK_SIZE </java-name>
		[Register ("WORM_TSE_FW_UPDATE_MAX_CHUNK_SIZE")]
		public const int WormTseFwUpdateMaxChunkSize = (int) 496;

		/// <summary>
		/// The internal constructor keeps other assemblies from deriving from this type; it exists
		/// only to carry the constants.
		/// </summary>
		internal WormAPIConstants ()
		{
		}
	}

	/// <summary>
	/// Java docs for <c>com.solletro.wormapi.WormAPIConstants</c>.
	/// <para></para> <para> Other Java Documentation: <a href="https://developer.android.com/reference/com/solletro/wormapi/WormAPIConstants.html" title="Java Documentation">&lt;/c&gt;com.solletro.wormapi.WormAPIConstants&lt;/c&gt;</a></para><para>
	/// <para> From the Java documentation:</para>
	/// <para>Simple class file to hold various constants throughout the API.</para>
	/// </para>
	/// </summary>
	[global::System.Obsolete ("Use the \'WormAPIConstants\' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormAPIConstants", DoNotGenerateAcw=true)]
	public abstract class WormAPIConstantsConsts : global::Com.Solletro.Wormapi.WormAPIConstants {

		/// <summary>
		/// The private constructor means nothing can derive from or create this type, and the
		/// Obsolete error flag makes any reference to it fail to compile.
		/// </summary>
		private WormAPIConstantsConsts ()
		{
		}
	}
}
