/*
 * Exposes to managed code the bulk-only SCSI constants of a Java class: two wrapper signatures,
 * two wrapper sizes and two upper bounds. They are C# compile-time constants, so callers build
 * them in and reading them never crosses into Java. The two bounds are typed long because
 * 4294967295 does not fit in a C# int. The rest of the type is peer plumbing that lets the runtime
 * wrap an existing Java instance of the class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']"
    [Register("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/BulkOnlySCSIConstants", DoNotGenerateAcw = true)]
    public class BulkOnlySCSIConstants : Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']/field[@name='CBW_SIGNATURE']"
        [Register("CBW_SIGNATURE")]
        public const int CbwSignature = 1128420181;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']/field[@name='COMMAND_BLOCK_WRAPPER_SIZE']"
        [Register("COMMAND_BLOCK_WRAPPER_SIZE")]
        public const int CommandBlockWrapperSize = 31;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']/field[@name='COMMAND_STATUS_WRAPPER_SIZE']"
        [Register("COMMAND_STATUS_WRAPPER_SIZE")]
        public const int CommandStatusWrapperSize = 13;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']/field[@name='CSW_SIGNATURE']"
        [Register("CSW_SIGNATURE")]
        public const int CswSignature = 1396855637;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']/field[@name='MAX_INT']"
        [Register("MAX_INT")]
        public const long MaxInt = (long)4294967295L;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='BulkOnlySCSIConstants']/field[@name='MAX_SHORT']"
        [Register("MAX_SHORT")]
        public const long MaxShort = (long)65535L;

        /// <summary>
        /// Looks up the Java class by its JNI name and caches it, along with any member lookups;
        /// every peer property below reads through this one object.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/BulkOnlySCSIConstants", typeof(BulkOnlySCSIConstants));

        internal static IntPtr class_ref {
            // Raw JNI handle of the bound Java class, resolved through _members rather than looked
            // up again on each call.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hidden from the debugger and from IntelliSense; the runtime reads it to find the cached
        /// JNI members for this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
        /// which managed type this binding stands for.
        /// </summary>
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
        /// The runtime uses this to wrap an already existing Java object; transfer says whether
        /// this peer takes over the JNI reference. It is the only constructor declared, so managed
        /// code gets instances only this way.
        /// </summary>
        protected BulkOnlySCSIConstants(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
