/*
 * Declares two Java generic interfaces: a holder for a pending result and a listener for that
 * result. Java's type parameter T, constrained to HealthResultHolder.BaseResult, is erased in the
 * JNI signatures. As a result, Await returns and OnResult receives Java.Lang.Object, and callers
 * must cast to the concrete result type. A holder can be waited on with Await, cancelled with
 * Cancel, or given a listener through SetResultListener. Neither interface extends IInterface, so
 * both are plain Java object interfaces rather than binders.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Quavilor.Android.Sdk.Healthdata {


	[global::Android.Runtime.Register ("com/quavilor/android/sdk/healthdata/HealthResultHolder", "", "Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult"})]
	public interface IHealthResultHolder : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='HealthResultHolder']/method[@name='await' and count(parameter)=0]"
		[global::Android.Runtime.Register ("await", "()Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;", "GetAwaitHandler:Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderInvoker, Quavilor.SHealth")]
		global::Java.Lang.Object Await ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='HealthResultHolder']/method[@name='cancel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler:Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderInvoker, Quavilor.SHealth")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='HealthResultHolder']/method[@name='setResultListener' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.healthdata.HealthResultHolder.ResultListener']]"
		[global::Android.Runtime.Register ("setResultListener", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener;)V", "GetSetResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_Handler:Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderInvoker, Quavilor.SHealth")]
		void SetResultListener (global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener p0);

	}

	/// <summary>
	/// Registered as the nested Java type HealthResultHolder$ResultListener, where $ marks the
	/// nesting in the JNI name; the C# side flattens it into IHealthResultHolderResultListener.
	/// OnResult receives the erased result as Java.Lang.Object and returns nothing.
	/// </summary>
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener", "", "Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult"})]
	public interface IHealthResultHolderResultListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='HealthResultHolder.ResultListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult']]"
		[global::Android.Runtime.Register ("onResult", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V", "GetOnResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_Handler:Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListenerInvoker, Quavilor.SHealth")]
		void OnResult (global::Java.Lang.Object p0);

	}
}
