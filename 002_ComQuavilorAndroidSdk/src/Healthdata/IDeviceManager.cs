/*
 * Declares, for C# callers, a Java binder interface that manages HealthDevice records. Callers can
 * read the local device and the full registered list, look devices up by string arguments, rename
 * one through a call that returns a Java boolean, and register a HealthDevice, which hands back a
 * string. GetDeviceUuidsBy takes a string and an int and returns a list of strings. Each member's
 * Register attribute binds it to a Java method by exact name and JNI signature, and names a static
 * handler on IDeviceManagerInvoker in the Quavilor.SHealth assembly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.Quavilor.Android.Sdk.Healthdata {


	/// <summary>
	/// Binds the interface to the Java type com/quavilor/android/sdk/healthdata/IDeviceManager. The
	/// third argument names IDeviceManagerInvoker, the type the runtime uses to wrap a Java object
	/// of this interface when it reaches managed code. Because the interface extends IInterface, an
	/// implementer must also provide AsBinder.
	/// </summary>
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/healthdata/IDeviceManager", "", "Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker")]
	public interface IDeviceManager : global::Android.OS.IInterface {

		/// <summary>
		/// This property is read-only because Java declares only getAllRegisteredDevices, so there
		/// is no setter to bind. The java.util.List it returns is exposed here as an IList of
		/// HealthDevice.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Quavilor.Android.Sdk.Healthdata.HealthDevice> AllRegisteredDevices {
			// The signature ()Ljava/util/List; means no arguments and a List result. The text
			// after the colon names the handler that is looked up on the invoker when Java calls a
			// managed implementation.
			[global::Android.Runtime.Register ("getAllRegisteredDevices", "()Ljava/util/List;", "GetGetAllRegisteredDevicesHandler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
			get;
		}

		/// <summary>
		/// Also read-only, backed by getLocalDevice, which returns a single HealthDevice rather
		/// than a list.
		/// </summary>
		global::Com.Quavilor.Android.Sdk.Healthdata.HealthDevice LocalDevice {
			// A Java getter with no parameters becomes a C# property. The attribute sits on the
			// getter, so the binding still targets getLocalDevice by that exact name and
			// signature, whatever the property is called.
			[global::Android.Runtime.Register ("getLocalDevice", "()Lcom/quavilor/android/sdk/healthdata/HealthDevice;", "GetGetLocalDeviceHandler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDeviceManager']/method[@name='changeDeviceName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("changeDeviceName", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetChangeDeviceName_Ljava_lang_String_Ljava_lang_String_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
		bool ChangeDeviceName (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDeviceManager']/method[@name='getDeviceByUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getDeviceByUuid", "(Ljava/lang/String;)Lcom/quavilor/android/sdk/healthdata/HealthDevice;", "GetGetDeviceByUuid_Ljava_lang_String_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Healthdata.HealthDevice GetDeviceByUuid (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDeviceManager']/method[@name='getDeviceUuidsBy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getDeviceUuidsBy", "(Ljava/lang/String;I)Ljava/util/List;", "GetGetDeviceUuidsBy_Ljava_lang_String_IHandler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
		global::System.Collections.Generic.IList<string> GetDeviceUuidsBy (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDeviceManager']/method[@name='getRegisteredDevice' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getRegisteredDevice", "(Ljava/lang/String;)Lcom/quavilor/android/sdk/healthdata/HealthDevice;", "GetGetRegisteredDevice_Ljava_lang_String_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Healthdata.HealthDevice GetRegisteredDevice (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDeviceManager']/method[@name='getRegisteredDeviceByUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getRegisteredDeviceByUuid", "(Ljava/lang/String;)Lcom/quavilor/android/sdk/healthdata/HealthDevice;", "GetGetRegisteredDeviceByUuid_Ljava_lang_String_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Healthdata.HealthDevice GetRegisteredDeviceByUuid (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDeviceManager']/method[@name='registerDevice' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.healthdata.HealthDevice']]"
		[global::Android.Runtime.Register ("registerDevice", "(Lcom/quavilor/android/sdk/healthdata/HealthDevice;)Ljava/lang/String;", "GetRegisterDevice_Lcom_quavilor_android_sdk_healthdata_HealthDevice_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDeviceManagerInvoker, Quavilor.SHealth")]
		string RegisterDevice (global::Com.Quavilor.Android.Sdk.Healthdata.HealthDevice p0);

	}
}
