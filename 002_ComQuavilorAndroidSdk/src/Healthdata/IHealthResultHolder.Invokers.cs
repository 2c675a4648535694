/*
 * Wraps the Java HealthResultHolder interface and its nested ResultListener so that .NET code can
 * call them, and lets Java call into .NET objects that implement them. Each invoker holds a Java
 * object handle. Its constructor checks that the handle is an instance of the Java interface and
 * keeps a global reference to the object's runtime class. Each managed method then looks up its
 * Java method ID once and calls it through JNI. The static n_ methods handle calls in the other
 * direction: Java calls them, and they find the managed peer and forward the call. The implementor
 * is a Java-visible object whose OnResult raises a .NET EventHandler, so event subscribers can act
 * as a ResultListener.
 */
using Android.Runtime;
using Com.Quavilor.Android.Sdk.Healthdata;
using Java.Lang;
using System;

namespace Com.Quavilor.Android.Sdk.Healthdata
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='HealthResultHolder.ResultListener']"
	[global::Android.Runtime.Register("com/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener", DoNotGenerateAcw = true)]
	internal class IHealthResultHolderResultListenerInvoker : global::Java.Lang.Object, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener {
		/// <summary>
		/// Peer metadata for the Java ResultListener interface type, shared by every instance of
		/// this invoker; java_class_ref and JniPeerMembers both read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener", typeof (IHealthResultHolderResultListenerInvoker));

		/// <summary>
		/// Handle of the Java interface class itself, not of any object's concrete class; Validate
		/// tests incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete runtime class of the wrapped object captured by the
			// constructor, so it is IntPtr.Zero once Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance: set in
		/// the constructor, released in Dispose, and used as the class for every method ID lookup.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for the handle; transfer states whether the caller's JNI
		/// reference is handed over to that wrapper or left with the caller.
		/// </summary>
		public static IHealthResultHolderResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHealthResultHolderResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state exists; the message names the handle's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.quavilor.android.sdk.healthdata.HealthResultHolder.ResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is released before base disposal, and the field is zeroed so
			// that a second Dispose call does not delete it again.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHealthResultHolderResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only during the current JNI
			// call. Promoting it to a global reference keeps it usable on later calls. The local
			// one is then deleted so it does not occupy a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_;
		#pragma warning disable 0169
		static Delegate GetOnResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_Handler ()
		{
			// The delegate is created on the first request and reused after that; it wraps
			// n_OnResult with the one-reference, void-returning marshal shape.
			if (cb_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ == null)
				cb_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_);
			return cb_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_;
		}

		/// <summary>
		/// Java calls this entry point with its own references. DoNotTransfer leaves ownership of
		/// both with Java for the length of the call. The argument, declared as BaseResult on the
		/// Java side, reaches the managed listener as a plain Java.Lang.Object.
		/// </summary>
		static void n_OnResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_;
		public unsafe void OnResult (global::Java.Lang.Object p0)
		{
			// The method ID is cached per instance after the first call. It is resolved against
			// class_ref, so it finds onResult on the object's actual class.
			if (id_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ == IntPtr.Zero)
				id_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;)V");
			// A fresh local reference to p0 is made for the call and deleted right after
			// CallVoidMethod, so repeated calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			// One stack-allocated argument slot, matching the single parameter in the
			// "(L...BaseResult;)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_BaseResult_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	// event args
	public class HealthResultHolderResultEventArgs : global::System.EventArgs {
		/// <summary>
		/// Carries the raw Java result object handed to OnResult. P0 exposes it read-only; the
		/// value is not converted to any specific result type.
		/// </summary>
		public HealthResultHolderResultEventArgs (global::Java.Lang.Object p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Object p0;
		public global::Java.Lang.Object P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Registered under a mono/ Java name, so a Java-side class exists for this type, and Java code
	/// can receive an instance and call onResult on it.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/quavilor/android/sdk/healthdata/HealthResultHolder_ResultListenerImplementor")]
	internal sealed class IHealthResultHolderResultListenerImplementor : global::Java.Lang.Object, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener
	{
		/// <summary>
		/// Reported as the sender to every handler invocation; fixed at construction.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance creates the Java object through its no-argument "()V" constructor,
		/// and TransferLocalRef gives that reference to the base. FinishCreateInstance can only run
		/// afterwards, once Handle exists.
		/// </summary>
		public IHealthResultHolderResultListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/quavilor/android/sdk/healthdata/HealthResultHolder_ResultListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Public field rather than an event, so handlers can be combined into it or removed from
		/// it directly; null means no subscribers.
		/// </summary>
		public EventHandler<HealthResultHolderResultEventArgs> Handler;

		public void OnResult (global::Java.Lang.Object p0)
		{
			// Copying to a local first means a handler removed on another thread between the null
			// check and the call cannot cause a null invocation.
			EventHandler<HealthResultHolderResultEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new HealthResultHolderResultEventArgs (p0));
		}

		/// <summary>
		/// True once no handlers remain; the argument is dereferenced, so it must not be null.
		/// </summary>
		internal static bool __IsEmpty (IHealthResultHolderResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavilor.android.sdk.healthdata']/interface[@name='HealthResultHolder']"
	[global::Android.Runtime.Register("com/quavilor/android/sdk/healthdata/HealthResultHolder", DoNotGenerateAcw = true)]
	internal class IHealthResultHolderInvoker : global::Java.Lang.Object, global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder {
		/// <summary>
		/// The same peer layout as the listener invoker, applied to the HealthResultHolder
		/// interface itself.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quavilor/android/sdk/healthdata/HealthResultHolder", typeof (IHealthResultHolderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IHealthResultHolder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHealthResultHolder> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.quavilor.android.sdk.healthdata.HealthResultHolder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHealthResultHolderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_await;
#pragma warning disable 0169
		static Delegate GetAwaitHandler ()
		{
			if (cb_await == null)
				cb_await = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Await);
			return cb_await;
		}

		/// <summary>
		/// Java calls this for await. The managed result is returned as a new local reference,
		/// which becomes Java's return value.
		/// </summary>
		static IntPtr n_Await (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Await ());
		}
#pragma warning restore 0169

		IntPtr id_await;
		/// <summary>
		/// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
		/// returned wrapper, so no separate DeleteLocalRef follows. The result is typed as
		/// Java.Lang.Object, although the Java method returns BaseResult.
		/// </summary>
		public unsafe global::Java.Lang.Object Await ()
		{
			if (id_await == IntPtr.Zero)
				id_await = JNIEnv.GetMethodID (class_ref, "await", "()Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$BaseResult;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_await), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}
#pragma warning restore 0169

		IntPtr id_cancel;
		/// <summary>
		/// The "()V" signature takes no arguments, so CallVoidMethod is called without an argument
		/// array.
		/// </summary>
		public unsafe void Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cancel);
		}

		static Delegate cb_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_;
		#pragma warning disable 0169
		static Delegate GetSetResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_Handler ()
		{
			if (cb_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_ == null)
				cb_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_);
			return cb_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_;
		}

		static void n_SetResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener p0 = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetResultListener (p0);
		}
		#pragma warning restore 0169

		IntPtr id_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_;
		/// <summary>
		/// Passes the listener's existing Handle rather than a new local reference, so nothing is
		/// deleted afterward. A null listener becomes IntPtr.Zero, which Java receives as null. The
		/// cast requires the implementation to derive from Java.Lang.Object, otherwise it throws
		/// InvalidCastException.
		/// </summary>
		public unsafe void SetResultListener (global::Com.Quavilor.Android.Sdk.Healthdata.IHealthResultHolderResultListener p0)
		{
			if (id_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_ == IntPtr.Zero)
				id_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_ = JNIEnv.GetMethodID (class_ref, "setResultListener", "(Lcom/quavilor/android/sdk/healthdata/HealthResultHolder$ResultListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setResultListener_Lcom_quavilor_android_sdk_healthdata_HealthResultHolder_ResultListener_, __args);
		}

	}
}
