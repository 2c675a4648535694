/*
 * Declares a listener for Java's generic RemoteResultListener: OnReceiveHealthResult gets an int
 * and a result whose Java type T extends HealthResultHolder.BaseResult. Erasure leaves that result
 * as Java.Lang.Object in C#, so implementations must cast it themselves.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Quavilor.Android.Sdk.Internal.Healthdata {


	[global::Android.Runtime.Register ("com/quavilor/android/sdk/internal/healthdata/RemoteResultListener", "", "Com.Quavilor.Android.Sdk.Internal.Healthdata.IRemoteResultListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult"})]
	public interface IRemoteResultListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/interface[@name='RemoteResultListener']/method[@name='onReceiveHealthResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='T extends com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult']]"
		[global::Android.Runtime.Register ("onReceiveHealthResult", "(ILcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V", "GetOnReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_Handler:Com.Quavilor.Android.Sdk.Internal.Healthdata.IRemoteResultListenerInvoker, Quavilor.SHealth")]
		void OnReceiveHealthResult (int p0, global::Java.Lang.Object p1);

	}
}
