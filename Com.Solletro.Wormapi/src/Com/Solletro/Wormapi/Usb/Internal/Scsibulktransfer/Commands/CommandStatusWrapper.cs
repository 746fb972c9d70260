/*
 * Binds a Java status wrapper class whose instances are built from a java.nio.ByteBuffer and
 * expose an int tag and a status taken from a nested Java enum. Managed calls to the constructor,
 * Tag and GetStatus are forwarded through the cached _members table to the Java methods, and
 * returned object references are wrapped as managed peers. The static n_ methods carry the reverse
 * path. When Java invokes getTag or getStatus on an object whose managed type overrides them, the
 * delegates built by the Get...Handler methods resolve the managed peer and call the override. The
 * nested Status class binds the Java enum and reads each constant from its static field on demand.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is generated; this managed class maps onto
    /// the existing Java type named here.
    /// </summary>
    [global::Android.Runtime.Register("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper", DoNotGenerateAcw = true)]
    public class CommandStatusWrapper : global::Java.Lang.Object
    {
        /// <summary>
        /// Per-type cache of the Java class and of the method lookups keyed by the signature
        /// strings used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper", typeof(CommandStatusWrapper));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; the runtime calls this when a Java reference of this type
        /// crosses into managed code.
        /// </summary>
        protected CommandStatusWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Marshalling delegate for getTag, created on first request by GetGetTagHandler and then
        /// reused.
        /// </summary>
        static Delegate cb_getTag;

        /// <summary>
        /// Java-to-managed entry point for getTag. DoNotTransfer leaves the incoming reference
        /// owned by the caller. The lookup finds or creates the managed peer, and reading Tag then
        /// dispatches to any managed override.
        /// </summary>
        static int n_GetTag(IntPtr jnienv, IntPtr native__this) 
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Tag;
        }

        /// <summary>
        /// Same lazy caching as cb_getTag, here for getStatus.
        /// </summary>
        static Delegate cb_getStatus;
        static IntPtr n_GetStatus(IntPtr jnienv, IntPtr native__this) 
        { 
            global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed Status result is turned into a new local JNI reference, which Java
            // receives as the return value.
            return JNIEnv.ToLocalJniHandle( __this.GetStatus ()); 
        }

        /// <summary>
        /// The third Register argument names the handler factory the runtime uses when a managed
        /// subclass overrides this method.
        /// </summary>
        [Register ("getStatus", "()Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;", "GetGetStatusHandler")]
        public virtual unsafe global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status GetStatus() 
        {
            // Key into _members: the method name, a dot, then the JNI signature. It must match the
            // Java method's name and signature exactly.
            const string __id = "getStatus.()Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";
            // InvokeVirtualObjectMethod returns a local reference, and TransferLocalRef hands it
            // to the Status peer rather than leaving it open. The ! only silences the nullable
            // warning and adds no check.
            try { var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null); return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!; } finally { }
        }

        static Delegate GetGetTagHandler() {
            // Builds the delegate on the first request only; later requests return the cached one.
            if (cb_getTag == null)
                cb_getTag = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTag);
            return cb_getTag;
        }

        static Delegate GetGetStatusHandler() {
            // Same pattern as the getTag handler, with the marshal delegate type for an object
            // return.
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetStatus);
            return cb_getStatus;
        }

        /// <summary>
        /// No handler is named, so Java has no callback into managed code for this constructor.
        /// </summary>
        [Register (".ctor", "(Ljava/nio/ByteBuffer;)V", "")]
        public unsafe CommandStatusWrapper (global::Java.Nio.ByteBuffer? buffer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means Java created this object and is now activating
            // its managed peer, so no second Java instance is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One JNI argument slot on the stack for the buffer; a null buffer is passed to
                // Java as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
                // StartCreateInstance creates or allocates the Java object for the runtime type of
                // this instance. SetHandle binds this peer to it and takes over the local
                // reference, and FinishCreateInstance then completes construction. The handle must
                // be bound between the two calls so that the finishing step acts on this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/nio/ByteBuffer;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                // Keeps the managed buffer wrapper alive until the JNI call has returned, so its
                // handle stays valid while Java uses it.
                GC.KeepAlive (buffer);
            }
        }

        /// <summary>
        /// Each read calls Java's getTag; the value is not cached on the managed side.
        /// </summary>
        public virtual unsafe int Tag {
            // Register sits on the getter because the Java method is getTag; GetGetTagHandler
            // supplies the callback used for overrides.
            [Register ("getTag", "()I", "GetGetTagHandler")]
            get {
                const string __id = "getTag.()I";
                try {
                    // Null is passed as the argument list because getTag takes no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='CommandStatusWrapper']/class[@name='Status']"
        [Register ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status", DoNotGenerateAcw=true)]
        public sealed class Status : global::Java.Lang.Enum
        {
            /// <summary>
            /// Separate cache for the nested enum class; its name uses $, as the JVM does for
            /// nested classes.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status", typeof (Status));

            /// <summary>
            /// Maps a constant's name to the Java enum instance by calling the enum's static
            /// valueOf.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;", "")]
            public static unsafe global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status ValueOf (string name)
            {
                // Converts the managed string into a new local Java string reference, which the
                // finally block releases whatever the outcome.
                IntPtr native_name = JNIEnv.NewString (name);
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_name);
                    // This is a static call, so no instance is passed; the local reference it
                    // returns is adopted by the wrapper below.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // Deleting the per-call string reference here keeps repeated calls, such as
                    // those in a loop, from filling the JNI local reference table.
                    JNIEnv.DeleteLocalRef (native_name);
                }
            }

            /// <summary>
            /// Returns the constants the Java enum declares, in the order its values() method gives
            /// them.
            /// </summary>
            [Register ("values", "()[Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;", "")]
            public static unsafe global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status[] Values()
            {
                const string __id = "values.()[Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);

                    // GetArray turns the Java array into a managed Status[], and TransferLocalRef
                    // lets that conversion release the array's local reference.
                    return (global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status));
                } finally {
                }
            }

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// This constructor is internal, so code outside this assembly gets Status values only
            /// through the static properties, ValueOf or Values.
            /// </summary>
            internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='CommandStatusWrapper']/class[@name='Status']/field[@name='CommandFailed']"
            [Register ("CommandFailed")]
            public static global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status CommandFailed {
                get {
                    const string __id = "CommandFailed.Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";

                    // Each access reads the Java static field through JNI; nothing is cached here.
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // The local reference is adopted by the returned peer, just as for method
                    // results.
                    return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='CommandStatusWrapper']/class[@name='Status']/field[@name='CommandPassed']"
            [Register ("CommandPassed")]
            public static global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status CommandPassed {
                get {
                    const string __id = "CommandPassed.Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";

                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='CommandStatusWrapper']/class[@name='Status']/field[@name='PhaseError']"
            [Register ("PhaseError")]
            public static global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status PhaseError {
                get {
                    const string __id = "PhaseError.Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";

                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='CommandStatusWrapper']/class[@name='Status']/field[@name='Unknown']"
            [Register ("Unknown")]
            public static global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status Unknown {
                get {
                    const string __id = "Unknown.Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status;";

                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.CommandStatusWrapper.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }
        }
    }
}
