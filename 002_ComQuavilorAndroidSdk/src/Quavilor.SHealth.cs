/*
 * Declares the managed interfaces bound to three Java interfaces of the SDK: one for SDK version,
 * initialization and feature checks, one for data requests, and one for registering data
 * observers. Each method or property getter carries a Register attribute with three values: the
 * Java method name, its JNI signature, and a connector naming a handler getter on an invoker class
 * in the Quavilor.SHealth assembly. The data request operations come in two forms: one takes a
 * request object and returns a HealthResultReceiver, and a "2" form takes a string, a receiver and
 * the request and returns nothing. The data resolver and data watcher interfaces extend
 * Android.OS.IInterface, while the SDK interface extends IJavaObject.
 */
namespace Com.Quavilor.Android.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavilor.android.sdk']/interface[@name='SsdkInterface']"
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/SsdkInterface", "", "Com.Quavilor.Android.Sdk.ISsdkInterfaceInvoker")]
	public interface ISsdkInterface : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk']/interface[@name='SsdkInterface']/method[@name='getVersionName' and count(parameter)=0]"
		string VersionName {
			// The connector names the handler getter, its invoker type and the Quavilor.SHealth
			// assembly. Renaming any of the three without updating this string breaks the binding.
			[global::Android.Runtime.Register ("getVersionName", "()Ljava/lang/String;", "GetGetVersionNameHandler:Com.Quavilor.Android.Sdk.ISsdkInterfaceInvoker, Quavilor.SHealth")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk']/interface[@name='SsdkInterface']/method[@name='getVersionCode' and count(parameter)=0]"
		int VersionCode {
			// "()I" declares no parameters and an int return. The Java getter getVersionCode
			// appears as the C# property VersionCode, with the attribute placed on the get
			// accessor. The handler name is "Get" plus the capitalized Java name plus "Handler";
			// methods with arguments add parameter codes, as in GetIsFeatureEnabled_IHandler for
			// "(I)Z".
			[global::Android.Runtime.Register ("getVersionCode", "()I", "GetGetVersionCodeHandler:Com.Quavilor.Android.Sdk.ISsdkInterfaceInvoker, Quavilor.SHealth")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk']/interface[@name='SsdkInterface']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler:Com.Quavilor.Android.Sdk.ISsdkInterfaceInvoker, Quavilor.SHealth")]
		void Initialize (global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk']/interface[@name='SsdkInterface']/method[@name='isFeatureEnabled' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isFeatureEnabled", "(I)Z", "GetIsFeatureEnabled_IHandler:Com.Quavilor.Android.Sdk.ISsdkInterfaceInvoker, Quavilor.SHealth")]
		bool IsFeatureEnabled (int p0);

	}

}

namespace Com.Quavilor.Android.Sdk.Healthdata {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']"
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/healthdata/IDataResolver", "", "Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker")]
	public interface IDataResolver : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='aggregateData2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.internal.healthdata.HealthResultReceiver'] and parameter[3][@type='com.quavilor.android.sdk.internal.healthdata.AggregateRequestImpl']]"
		[global::Android.Runtime.Register ("aggregateData2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;Lcom/quavilor/android/sdk/internal/healthdata/AggregateRequestImpl;)V", "GetAggregateData2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Lcom_quavilor_android_sdk_internal_healthdata_AggregateRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		void AggregateData2 (string p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver p1, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.AggregateRequestImpl p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='aggregateData' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.internal.healthdata.AggregateRequestImpl']]"
		[global::Android.Runtime.Register ("aggregateData", "(Lcom/quavilor/android/sdk/internal/healthdata/AggregateRequestImpl;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetAggregateData_Lcom_quavilor_android_sdk_internal_healthdata_AggregateRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver AggregateData (global::Com.Quavilor.Android.Sdk.Internal.Healthdata.AggregateRequestImpl p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='deleteData2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.internal.healthdata.HealthResultReceiver'] and parameter[3][@type='com.quavilor.android.sdk.internal.healthdata.DeleteRequestImpl']]"
		[global::Android.Runtime.Register ("deleteData2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;Lcom/quavilor/android/sdk/internal/healthdata/DeleteRequestImpl;)V", "GetDeleteData2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Lcom_quavilor_android_sdk_internal_healthdata_DeleteRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		void DeleteData2 (string p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver p1, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.DeleteRequestImpl p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.internal.healthdata.DeleteRequestImpl']]"
		[global::Android.Runtime.Register ("deleteData", "(Lcom/quavilor/android/sdk/internal/healthdata/DeleteRequestImpl;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetDeleteData_Lcom_quavilor_android_sdk_internal_healthdata_DeleteRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver DeleteData (global::Com.Quavilor.Android.Sdk.Internal.Healthdata.DeleteRequestImpl p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='insertData2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.internal.healthdata.HealthResultReceiver'] and parameter[3][@type='com.quavilor.android.sdk.internal.healthdata.InsertRequestImpl']]"
		[global::Android.Runtime.Register ("insertData2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;Lcom/quavilor/android/sdk/internal/healthdata/InsertRequestImpl;)V", "GetInsertData2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Lcom_quavilor_android_sdk_internal_healthdata_InsertRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		void InsertData2 (string p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver p1, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.InsertRequestImpl p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='insertData' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.internal.healthdata.InsertRequestImpl']]"
		[global::Android.Runtime.Register ("insertData", "(Lcom/quavilor/android/sdk/internal/healthdata/InsertRequestImpl;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetInsertData_Lcom_quavilor_android_sdk_internal_healthdata_InsertRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver InsertData (global::Com.Quavilor.Android.Sdk.Internal.Healthdata.InsertRequestImpl p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='readData2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.internal.healthdata.HealthResultReceiver'] and parameter[3][@type='com.quavilor.android.sdk.internal.healthdata.ReadRequestImpl']]"
		[global::Android.Runtime.Register ("readData2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;Lcom/quavilor/android/sdk/internal/healthdata/ReadRequestImpl;)V", "GetReadData2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Lcom_quavilor_android_sdk_internal_healthdata_ReadRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		void ReadData2 (string p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver p1, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.ReadRequestImpl p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='readData' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.internal.healthdata.ReadRequestImpl']]"
		[global::Android.Runtime.Register ("readData", "(Lcom/quavilor/android/sdk/internal/healthdata/ReadRequestImpl;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetReadData_Lcom_quavilor_android_sdk_internal_healthdata_ReadRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver ReadData (global::Com.Quavilor.Android.Sdk.Internal.Healthdata.ReadRequestImpl p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='updateData2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.internal.healthdata.HealthResultReceiver'] and parameter[3][@type='com.quavilor.android.sdk.internal.healthdata.UpdateRequestImpl']]"
		[global::Android.Runtime.Register ("updateData2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;Lcom/quavilor/android/sdk/internal/healthdata/UpdateRequestImpl;)V", "GetUpdateData2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Lcom_quavilor_android_sdk_internal_healthdata_UpdateRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		void UpdateData2 (string p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver p1, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.UpdateRequestImpl p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataResolver']/method[@name='updateData' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.internal.healthdata.UpdateRequestImpl']]"
		[global::Android.Runtime.Register ("updateData", "(Lcom/quavilor/android/sdk/internal/healthdata/UpdateRequestImpl;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetUpdateData_Lcom_quavilor_android_sdk_internal_healthdata_UpdateRequestImpl_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataResolverInvoker, Quavilor.SHealth")]
		global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver UpdateData (global::Com.Quavilor.Android.Sdk.Internal.Healthdata.UpdateRequestImpl p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataWatcher']"
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/healthdata/IDataWatcher", "", "Com.Quavilor.Android.Sdk.Healthdata.IDataWatcherInvoker")]
	public interface IDataWatcher : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataWatcher']/method[@name='registerDataObserver2' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.quavilor.android.sdk.healthdata.IHealthDataObserver']]"
		[global::Android.Runtime.Register ("registerDataObserver2", "(Ljava/lang/String;Ljava/lang/String;Lcom/quavilor/android/sdk/healthdata/IHealthDataObserver;)V", "GetRegisterDataObserver2_Ljava_lang_String_Ljava_lang_String_Lcom_quavilor_android_sdk_healthdata_IHealthDataObserver_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataWatcherInvoker, Quavilor.SHealth")]
		void RegisterDataObserver2 (string p0, string p1, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthDataObserver p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataWatcher']/method[@name='registerDataObserver' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.healthdata.IHealthDataObserver']]"
		[global::Android.Runtime.Register ("registerDataObserver", "(Ljava/lang/String;Lcom/quavilor/android/sdk/healthdata/IHealthDataObserver;)V", "GetRegisterDataObserver_Ljava_lang_String_Lcom_quavilor_android_sdk_healthdata_IHealthDataObserver_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataWatcherInvoker, Quavilor.SHealth")]
		void RegisterDataObserver (string p0, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthDataObserver p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataWatcher']/method[@name='unregisterDataObserver2' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.healthdata.IHealthDataObserver']]"
		[global::Android.Runtime.Register ("unregisterDataObserver2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/healthdata/IHealthDataObserver;)V", "GetUnregisterDataObserver2_Ljava_lang_String_Lcom_quavilor_android_sdk_healthdata_IHealthDataObserver_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataWatcherInvoker, Quavilor.SHealth")]
		void UnregisterDataObserver2 (string p0, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthDataObserver p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='IDataWatcher']/method[@name='unregisterDataObserver' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.healthdata.IHealthDataObserver']]"
		[global::Android.Runtime.Register ("unregisterDataObserver", "(Lcom/quavilor/android/sdk/healthdata/IHealthDataObserver;)V", "GetUnregisterDataObserver_Lcom_quavilor_android_sdk_healthdata_IHealthDataObserver_Handler:Com.Quavilor.Android.Sdk.Healthdata.IDataWatcherInvoker, Quavilor.SHealth")]
		void UnregisterDataObserver (global::Com.Quavilor.Android.Sdk.Healthdata.IHealthDataObserver p0);

	}

}
