/*
 * Lets managed code use the Java interface com.solletro.wormapi.WormStoreUsbFactory, which turns a
 * USB device and its UsbManager into a WormStore. Calls from C# go through
 * IWormStoreUsbFactoryInvoker. It checks the Java object's class, keeps a global reference to that
 * class, resolves the Java method ID once and invokes the method over JNI. Calls from Java into a
 * C# implementation come in through the static n_ handler that the Register connector on the
 * interface method points to.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.Solletro.Wormapi;
using Android.Hardware.Usb;
using Java.Interop;

namespace Com.Solletro.Wormapi {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solletro.wormapi']/interface[@name='WormStoreUsbFactory']"
	[Register ("com/solletro/wormapi/WormStoreUsbFactory", "", "Com.Solletro.Wormapi.IWormStoreUsbFactoryInvoker")]
	public interface IWormStoreUsbFactory : IJavaObject {

		/// <summary>
		/// The connector string names the static handler method and the type and assembly that hold
		/// it, so Java calls on a C# implementation are routed to n_CreateWormStoreUsb in the
		/// invoker.
		/// </summary>
		[Register ("createWormStoreUsb", "(Landroid/hardware/usb/UsbDevice;Landroid/hardware/usb/UsbManager;)Lcom/solletro/wormapi/WormStore;", "GetCreateWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_Handler:Com.Solletro.Wormapi.IWormStoreUsbFactoryInvoker, BeldaTor")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.CodeQuality.Analyzers.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Java name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1719:ParameterNamesShouldNotShadowTypeNames", MessageId = "1#", Justification = "Required to match generated Android managed type parameter name.")]
		global::Com.Solletro.Wormapi.WormStore CreateWormStoreUsb (global::Android.Hardware.Usb.UsbDevice p0, global::Android.Hardware.Usb.UsbManager p1);
	}
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solletro.wormapi']/interface[@name='WormStoreUsbFactory']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormStoreUsbFactory", DoNotGenerateAcw=true)]
	internal class IWormStoreUsbFactoryInvoker : global::Java.Lang.Object, IWormStoreUsbFactory {

		/// <summary>
		/// Class of the Java interface, looked up once per process and used only by Validate for
		/// the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solletro/wormapi/WormStoreUsbFactory");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object; this instance owns it and
		/// releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IWormStoreUsbFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IWormStoreUsbFactory> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solletro.wormapi.WormStoreUsbFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference before the base class drops the object handle;
			// resetting it to zero keeps a repeated Dispose from deleting it twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
            base.Dispose(disposing);
		}

		public IWormStoreUsbFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global one and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate on first request and caches it in the static field for
		/// later use.
		/// </summary>
		static Delegate GetCreateWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_Handler ()
		{
			if (cb_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_ == null)
				cb_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_);
			return cb_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_;
		}

		/// <summary>
		/// Entry point when Java calls createWormStoreUsb on a managed implementation. It wraps the
		/// handles without taking ownership, calls the C# method and hands back a new local
		/// reference to the result.
		/// </summary>
		static IntPtr n_CreateWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Solletro.Wormapi.IWormStoreUsbFactory __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.IWormStoreUsbFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbManager p1 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbManager> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateWormStoreUsb (p0, p1));
		}
#pragma warning restore 0169

		static IntPtr id_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_;
		public unsafe global::Com.Solletro.Wormapi.WormStore CreateWormStoreUsb (global::Android.Hardware.Usb.UsbDevice p0, global::Android.Hardware.Usb.UsbManager p1)
		{
			// The method ID is looked up by name and signature against class_ref on the first call
			// and reused by every later call.
			if (id_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_ == IntPtr.Zero)
				id_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_ = JNIEnv.GetMethodID (class_ref, "createWormStoreUsb", "(Landroid/hardware/usb/UsbDevice;Landroid/hardware/usb/UsbManager;)Lcom/solletro/wormapi/WormStore;");
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// TransferLocalRef gives the returned WormStore wrapper ownership of the local
			// reference from CallObjectMethod, so it is not left behind in the calling frame.
			global::Com.Solletro.Wormapi.WormStore __ret = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (JNIEnv.CallObjectMethod  (Handle, id_createWormStoreUsb_Landroid_hardware_usb_UsbDevice_Landroid_hardware_usb_UsbManager_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
