/*
 * Exposes the static methods of the Java class com/solletro/wormapi/WormStoreAndroidCompat to C#.
 * Each wrapper packs its arguments into a stack-allocated JNI argument array, with null references
 * sent as a zero handle, and calls the Java method that _members finds by its "name.signature"
 * string. The factory methods give the returned local reference to a managed wrapper, which takes
 * ownership of it; the keep-alive methods return nothing. Every reference argument is held by
 * GC.KeepAlive until the call returns, and the Java strings made for the LAN factory are deleted
 * afterwards. The only shared state is the static member cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreAndroidCompat']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormStoreAndroidCompat", DoNotGenerateAcw=true)]
	public class WormStoreAndroidCompat : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class and method lookups for this Java class. Every call below finds its
		/// method through this object by a "name.signature" string, so a string that does not match
		/// the Java declaration fails only when that call runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormStoreAndroidCompat", typeof (WormStoreAndroidCompat));

		/// <summary>
		/// Raw JNI class handle taken from the cached peer type, for code that needs the class
		/// reference itself rather than the member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's cache makes member lookups made through the Java.Lang.Object
			// base resolve against WormStoreAndroidCompat.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// managed type this wrapper stands for. Both come from _members, so they stay
			// consistent with the class name given to it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object handle that already exists;
		/// transfer states which kind of reference, if any, the new wrapper takes ownership of.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "handle and transfer are required to match Activation Requirements.")]
		protected WormStoreAndroidCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreAndroidCompat']/constructor[@name='WormStoreAndroidCompat' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WormStoreAndroidCompat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the base constructor already bound this peer to a Java
			// object, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Start creates the Java object for the runtime type of this instance, so a managed
			// subclass gets its own Java class. SetHandle then makes this wrapper own the returned
			// local reference, and FinishCreateInstance completes construction only after the
			// handle is set.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// activateKeepAlive takes one Context and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("activateKeepAlive", "(Landroid/content/Context;)V", "")]
		public static unsafe void ActivateKeepAlive (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches the Java method as Java null; what happens then depends
				// on that method.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("activateKeepAlive.(Landroid/content/Context;)V", __args);
			} finally {
				// Keeps the managed context wrapper reachable until the Java call has returned, so
				// a collection cannot release its handle in the middle of the call.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreAndroidCompat']/method[@name='createWormStore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("createWormStore", "(Landroid/content/Context;)Lcom/solletro/wormapi/WormStore;", "")]
		public static unsafe global::Com.Solletro.Wormapi.WormStore? CreateWormStore (global::Android.Content.Context? context)
		{
			// Same argument packing as ActivateKeepAlive, but the Java method returns an object
			// reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createWormStore.(Landroid/content/Context;)Lcom/solletro/wormapi/WormStore;", __args);
				// GetObject takes over the returned local reference and yields a WormStore
				// wrapper; a Java null result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreAndroidCompat']/method[@name='createWormStore' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.io.File']]"
		[global::Android.Runtime.Register ("createWormStore", "(Landroid/content/Context;Ljava/io/File;)Lcom/solletro/wormapi/WormStore;", "")]
		public static unsafe global::Com.Solletro.Wormapi.WormStore? CreateWormStore (global::Android.Content.Context? context, global::Java.IO.File? directory)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// directory follows the same rule as context: null is sent as a zero handle.
				__args [1] = new JniArgumentValue (directory == null ? IntPtr.Zero : ((global::Java.Lang.Object) directory).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createWormStore.(Landroid/content/Context;Ljava/io/File;)Lcom/solletro/wormapi/WormStore;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both reference arguments are held until the Java call is done.
				GC.KeepAlive (context);
				GC.KeepAlive (directory);
			}
		}

		/// <summary>
		/// Same factory pattern, but the two strings must first be turned into Java objects.
		/// </summary>
		[global::Android.Runtime.Register ("createWormStoreLan", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/solletro/wormapi/WormStoreLan;", "")]
		public static unsafe global::Com.Solletro.Wormapi.WormStoreLan? CreateWormStoreLan (global::Android.Content.Context? context, string? url, string? apiToken)
		{
			// Each string becomes a Java string local reference before the try block, and null
			// gives a zero handle. The finally block deletes both references once the call has
			// returned.
			var native_url = JNIEnv.NewString (url);
			var native_apiToken = JNIEnv.NewString (apiToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (native_apiToken);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createWormStoreLan.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/solletro/wormapi/WormStoreLan;", __args);
				// The result is wrapped as WormStoreLan, the declared Java return type, rather
				// than the base WormStore.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStoreLan> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_apiToken);
				GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("deactivateKeepAlive", "()V", "")]
		public static unsafe void DeactivateKeepAlive ()
		{
			// With no arguments, a null argument pointer is passed and nothing needs to be kept
			// alive.
			_members.StaticMethods.InvokeVoidMethod ("deactivateKeepAlive.()V", null);
		}

		[global::Android.Runtime.Register ("startKeepAliveService", "(Landroid/content/Context;)V", "")]
		public static unsafe void StartKeepAliveService (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("startKeepAliveService.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Overload that also passes a notification id and a Notification object to the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("startKeepAliveService", "(Landroid/content/Context;ILandroid/app/Notification;)V", "")]
		public static unsafe void StartKeepAliveService (global::Android.Content.Context? context, int notificationId, global::Android.App.Notification? notification)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// notificationId is a Java int passed by value, so unlike context and notification
				// it needs no GC.KeepAlive.
				__args [1] = new JniArgumentValue (notificationId);
				__args [2] = new JniArgumentValue (notification == null ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
				_members.StaticMethods.InvokeVoidMethod ("startKeepAliveService.(Landroid/content/Context;ILandroid/app/Notification;)V", __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (notification);
			}
		}

		[global::Android.Runtime.Register ("stopKeepAliveService", "(Landroid/content/Context;)V", "")]
		public static unsafe void StopKeepAliveService (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// stopKeepAliveService takes the same single context argument as the one-argument
				// start overload.
				_members.StaticMethods.InvokeVoidMethod ("stopKeepAliveService.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

	}
}
