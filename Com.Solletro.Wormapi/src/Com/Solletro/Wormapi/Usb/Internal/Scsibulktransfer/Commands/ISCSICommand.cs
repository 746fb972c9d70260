/*
 * Declares the managed view of the Java interface SCSICommand, so that .NET for Android code can
 * call or implement it through JNI. Each member's Register attribute pairs the Java method name
 * and JNI signature with a connector handler in ISCSICommandInvoker from the BeldaTor assembly.
 * Because the interface extends IJavaObject, every implementer carries a Java object handle.
 */
using Android.Runtime;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands {

	/// <java-name>
	/// com/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand
	/// </java-name>
	[global::Android.Runtime.Register ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand", "", "Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommandInvoker")]
	public interface ISCSICommand : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// JNI signature ()I: the Java getter takes no arguments and returns a Java int, seen here
		/// as a C# int.
		/// </summary>
		int CommandLength {
			/// <java-name>
			/// getCommandLength
			/// </java-name>
			[global::Android.Runtime.Register ("getCommandLength", "()I", "GetGetCommandLengthHandler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommandInvoker, BeldaTor")] get;
		}

		/// <summary>
		/// JNI signature ()Z marks a Java boolean return, exposed as a C# bool.
		/// </summary>
		bool IsTransferToDevice {
			/// <java-name>
			/// isTransferToDevice
			/// </java-name>
			[global::Android.Runtime.Register ("isTransferToDevice", "()Z", "GetIsTransferToDeviceHandler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommandInvoker, BeldaTor")] get;
		}

		/// <summary>
		/// Returns a Java object reference typed Ljava/nio/ByteBuffer;, surfaced as the managed
		/// ByteBuffer binding type.
		/// </summary>
		global::Java.Nio.ByteBuffer TransferData {
			/// <java-name>
			/// getTransferData
			/// </java-name>
			[global::Android.Runtime.Register ("getTransferData", "()Ljava/nio/ByteBuffer;", "GetGetTransferDataHandler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommandInvoker, BeldaTor")] get;
		}

		/// <java-name>
		/// writeCommand
		/// </java-name>
		[global::Android.Runtime.Register ("writeCommand", "(Ljava/nio/ByteBuffer;)V", "GetWriteCommand_Ljava_nio_ByteBuffer_Handler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommandInvoker, BeldaTor")]
		void WriteCommand (global::Java.Nio.ByteBuffer p0);

	}

}
