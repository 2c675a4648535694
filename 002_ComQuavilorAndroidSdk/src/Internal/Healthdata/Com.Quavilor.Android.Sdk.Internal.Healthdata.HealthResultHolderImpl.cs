/*
 * Wraps a Java result holder that receives a health result from a remote call and gives it to
 * callers, who can call Await, poll IsReady and IsCanceled, register a listener, or cancel.
 * Managed code gets instances from the static CreateAndSetResult factory or from Java, because the
 * only constructor wraps an existing reference. Plain members call Java nonvirtually.
 * CancelResult, ClearStatus and OnReceiveHealthResult are overridable: each pairs a virtual
 * managed method with a static n_ entry point and a lazily cached delegate, which lets Java reach
 * an override in a managed subclass. Results cross as Java.Lang.Object because the Java type
 * parameter is erased.
 */
using System;
using Java.Interop;using Android.Runtime;

namespace Com.Quavilor.Android.Sdk.Internal.Healthdata
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']"
	[global::Android.Runtime.Register("com/quavilor/android/sdk/internal/healthdata/HealthResultHolderImpl", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult"})]
	public partial class HealthResultHolderImpl : global::Java.Lang.Object, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.IRemoteResultListener
	{

		internal static new IntPtr class_ref {
			get {
				// Returns the holder class's JNI handle from the cached member table, hiding the
				// base class_ref.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Supplies this class's member table, which the runtime uses for lookups and for
			// callback registration.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Tells the base object that this binding corresponds to the Java holder class;
			// ThresholdType below gives the matching managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Protected, so only subclasses and the runtime can wrap an existing Java reference; no
		// constructor in this class creates a new Java object.
		protected HealthResultHolderImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='isCanceled' and count(parameter)=0]"
		public unsafe bool IsCanceled {
			[global::Android.Runtime.Register ("isCanceled", "()Z", "")]
			get {
				// Reads the Java cancel state with a nonvirtual call, bypassing any override.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isCanceled.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='isReady' and count(parameter)=0]"
		public unsafe bool IsReady {
			[global::Android.Runtime.Register ("isReady", "()Z", "")]
			get {
				// Each read is a fresh JNI call to isReady, so the value can change between reads.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isReady.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='await' and count(parameter)=0]"
		[global::Android.Runtime.Register ("await", "()Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;", "")]
		public unsafe global::Java.Lang.Object? Await ()
		{
			// Calls Java await and wraps the result as Java.Lang.Object because the type parameter
			// T is erased; callers cast it to the concrete result type.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceMethods.InvokeNonvirtualObjectMethod ("await.()Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='cancel' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancel", "()V", "")]
		public unsafe void Cancel ()
		{
			// Forwards to Java cancel. Unlike CancelResult, this entry point cannot be overridden
			// from managed code.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("cancel.()V", this, null);
		}

		// Cached delegate for the cancelResult callback, created on first request and reused
		// afterwards.
		static Delegate? cb_cancelResult;
		static Delegate GetCancelResultHandler ()
		{
			// Creates the delegate only once. JNINativeWrapper adds the runtime's exception
			// handling around n_CancelResult before it is handed to JNI.
			if (cb_cancelResult == null)
				cb_cancelResult = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_CancelResult));
			return cb_cancelResult;
		}

		static void n_CancelResult (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java receiver without taking ownership of the
			// reference, which belongs to the incoming call, then dispatches to CancelResult,
			// which a subclass may override.
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelResult ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='cancelResult' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelResult", "()V", "GetCancelResultHandler")]
		protected virtual unsafe void CancelResult ()
		{
			// Default behaviour runs the Java cancelResult through the virtual-invoke path that
			// matches this overridable declaration; an override that calls base reaches this line.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cancelResult.()V", this, null);
		}

		// Lazy delegate cache for clearStatus, built the same way as cb_cancelResult.
		static Delegate? cb_clearStatus;
		static Delegate GetClearStatusHandler ()
		{
			if (cb_clearStatus == null)
				cb_clearStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ClearStatus));
			return cb_clearStatus;
		}

		static void n_ClearStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Sends a Java clearStatus call to the managed ClearStatus, which a subclass may
			// override.
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearStatus ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='clearStatus' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearStatus", "()V", "GetClearStatusHandler")]
		protected virtual unsafe void ClearStatus ()
		{
			// Default behaviour runs the Java clearStatus implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearStatus.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='createAndSetResult' and count(parameter)=2 and parameter[1][@type='com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult'] and parameter[2][@type='android.os.Looper']]"
		[global::Android.Runtime.Register ("createAndSetResult", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;Landroid/os/Looper;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultHolderImpl;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult"})]
		public static unsafe global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl? CreateAndSetResult (global::Java.Lang.Object? p0, global::Android.OS.Looper? p1)
		{
			// ToLocalJniHandle makes a new local reference for the result, which the finally block
			// deletes; a null result becomes a zero handle.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The looper is passed by its existing handle, so no reference has to be freed for
				// it.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createAndSetResult.(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;Landroid/os/Looper;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultHolderImpl;", __args);
				// Ownership of the returned holder reference passes to the wrapper, which is the
				// existing managed peer if one is already bound to that Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Cache for the onReceiveHealthResult callback delegate; its name spells out the Java
		// parameter types (int, BaseResult).
		static Delegate? cb_onReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_;
		static Delegate GetOnReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_Handler ()
		{
			// The PPIL_V marshal type matches the native shape of the call: JNI environment,
			// receiver, int, object reference, and a void return.
			if (cb_onReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ == null)
				cb_onReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_V (n_OnReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_));
			return cb_onReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_;
		}

		static void n_OnReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultHolderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the result reference without taking ownership, because it belongs to the
			// incoming call. The int status is passed through unchanged.
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReceiveHealthResult (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='onReceiveHealthResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult']]"
		[global::Android.Runtime.Register ("onReceiveHealthResult", "(ILcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V", "GetOnReceiveHealthResult_ILcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_Handler")]
		public virtual unsafe void OnReceiveHealthResult (int p0, global::Java.Lang.Object? p1)
		{
			// Local reference for the result, deleted in the finally block once the Java call has
			// returned.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Passes the status code and the result to the Java implementation through the
				// virtual-invoke path.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceiveHealthResult.(ILcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='setResult' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.healthdata.HealthResultHolder.BaseResult']]"
		[global::Android.Runtime.Register ("setResult", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V", "")]
		public unsafe void SetResult (global::Java.Lang.Object? p0)
		{
			// Converts the result to a new local reference; a null result reaches Java as null.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Nonvirtual call into Java setResult. The local reference is freed, and the
				// managed result kept alive, until the call returns.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setResult.(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='HealthResultHolderImpl']/method[@name='setResultListener' and count(parameter)=1 and parameter[1][@type='com.quavilor.android.sdk.healthdata.HealthResultHolder.ResultListener']]"
		[global::Android.Runtime.Register ("setResultListener", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener;)V", "")]
		public unsafe void SetResultListener (global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to read its handle, so an
				// implementation not derived from that type throws InvalidCastException; null is
				// passed as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setResultListener.(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// JNI member table bound to the Java holder class and used by every call, callback and
		// static factory in this class.
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quavilor/android/sdk/internal/healthdata/HealthResultHolderImpl", typeof (HealthResultHolderImpl));
	}
}
