/*
 * Declares a binder callback with one method, Send, which takes an int and a Bundle and returns
 * nothing, matching the JNI signature (ILandroid/os/Bundle;)V.
 */
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.Quavilor.Android.Sdk.Internal.Healthdata {
	/// <summary>
	/// Java objects of this type are wrapped in IHealthResultReceiverInvoker. This is the receiver
	/// type that ICallbackRegister.SetCallback accepts.
	/// </summary>
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/internal/healthdata/IHealthResultReceiver", "", "Com.Quavilor.Android.Sdk.Internal.Healthdata.IHealthResultReceiverInvoker")]
	public interface IHealthResultReceiver : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/interface[@name='IHealthResultReceiver']/method[@name='send' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("send", "(ILandroid/os/Bundle;)V", "GetSend_ILandroid_os_Bundle_Handler:Com.Quavilor.Android.Sdk.Internal.Healthdata.IHealthResultReceiverInvoker, Quavilor.SHealth")]
		void Send (int p0, global::Android.OS.Bundle p1);

	}
}
