using Android.Runtime;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer {

	/// <java-name>
	/// com/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice
	/// </java-name>
	[global::Android.Runtime.Register ("com/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice", "", "Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.IBulkTransferDeviceInvoker")]
	public interface IBulkTransferDevice : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// readFromDevice
		/// </java-name>
		[global::Android.Runtime.Register ("readFromDevice", "(Ljava/nio/ByteBuffer;)I", "GetReadFromDevice_Ljava_nio_ByteBuffer_Handler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.IBulkTransferDeviceInvoker, BeldaTor")]
		int ReadFromDevice (global::Java.Nio.ByteBuffer p0);


		/// <java-name>
		/// resetDevice
		/// </java-name>
		[global::Android.Runtime.Register ("resetDevice", "()V", "GetResetDeviceHandler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.IBulkTransferDeviceInvoker, BeldaTor")]
		void ResetDevice ();


		/// <java-name>
		/// writeToDevice
		/// </java-name>
		[global::Android.Runtime.Register ("writeToDevice", "(Ljava/nio/ByteBuffer;)I", "GetWriteToDevice_Ljava_nio_ByteBuffer_Handler:Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.IBulkTransferDeviceInvoker, BeldaTor")]
		int WriteToDevice (global::Java.Nio.ByteBuffer p0);

	}

}
