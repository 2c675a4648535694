/*
 * Declares a one-method callback binder: OnChange receives a single string from Java and returns
 * nothing, and it is bound through IHealthDataObserverInvoker.
 */
using System;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.Quavilor.Android.Sdk.Healthdata {


	/// <summary>
	/// Extends IInterface, so an implementation must also supply AsBinder before it can be handed
	/// to the Java side as a binder.
	/// </summary>
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/healthdata/IHealthDataObserver", "", "Com.Quavilor.Android.Sdk.Healthdata.IHealthDataObserverInvoker")]
	public interface IHealthDataObserver : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IHealthDataObserver']/method[@name='onChange' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onChange", "(Ljava/lang/String;)V", "GetOnChange_Ljava_lang_String_Handler:Com.Quavilor.Android.Sdk.Healthdata.IHealthDataObserverInvoker, Quavilor.SHealth")]
		void OnChange (string p0);

	}
}
