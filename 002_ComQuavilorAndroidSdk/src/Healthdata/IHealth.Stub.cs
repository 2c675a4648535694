/*
 * Lets managed code supply the implementation of a Java Binder stub class, and lets that stub be
 * called from either side of the Java/managed boundary. Calls from Java arrive through a static n_
 * method for each member. The runtime reaches that method through a handler getter named in the
 * member's RegisterAttribute, and the getter builds and caches a delegate on first use. Each n_
 * method finds the managed instance for the Java handle, converts the arguments, calls the
 * abstract or virtual member, and converts the result back into a local JNI reference. Calls from
 * managed code to Java go through the shared _members table, which finds each Java method by its
 * name and signature. A subclass provides the abstract members; the parameterless constructor
 * creates the Java object before this instance is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavilor.Android.Sdk.Healthdata {
	/// <summary>
	/// Maps this type to the nested Java class IHealth$Stub. DoNotGenerateAcw means no Java wrapper
	/// class is produced for this type itself, so the Java class must already exist at run time.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/quavilor/android/sdk/healthdata/IHealth$Stub", DoNotGenerateAcw=true)]
	public abstract class HealthStub : global::Android.OS.Binder, IHealth {
		/// <summary>
		/// Cached marshalling delegate for asBinder; it stays null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this method up by the name given in AsBinder's RegisterAttribute when
		/// it registers native methods. The delegate it returns becomes the code Java runs for
		/// asBinder on a managed subclass.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			// Built lazily, so the delegate is only created if some subclass needs it. The
			// _JniMarshal_PP_L cast matches n_AsBinder's shape: the JNI environment and the
			// instance handle in, one object reference out.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer is used because the instance handle still belongs
		/// to the Java caller, and the wrapper must not release it.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned binder becomes a new local reference, which the Java caller owns when
			// this method returns.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's asBinder on this object through _members and wraps the result.
		/// TransferLocalRef makes the wrapper take over the local reference that the call returned.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The "name.signature" key that _members uses to find the Java method and cache its
			// ID; it must match the RegisterAttribute exactly.
			const string __id = "asBinder.()Landroid/os/IBinder;";
			global::Android.OS.IBinder __rm = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			return __rm;
		}
		
		/// <summary>
		/// JNI class handle for IHealth$Stub, taken from the shared _members table so it is looked
		/// up only once.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/** <summary>The complete class type this wraps.</summary> */
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>The concrete C# proxy type this wraps.</summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Same managed type that was passed to _members, so the class handle and the managed
			// type always describe the same binding.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One lookup table shared by every instance. It is built from the Java class name and this
		/// managed type, and every Java call in this type resolves its method through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavilor/android/sdk/healthdata/IHealth$Stub", typeof (HealthStub));
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			// Exposes the shared table, so instance calls such as AsBinder and OnTransact look up
			// methods on the Stub class.
			get { return _members; }
		}
		
		/// <summary>
		/// Used when a managed wrapper is needed for a Java object that already exists. The
		/// transfer value says whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected HealthStub(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for onTransact; null until first requested.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the marshalling delegate for onTransact. Its arguments follow Binder.onTransact:
		/// transaction code, data parcel, reply parcel and flags.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The two parcel handles are wrapped without taking ownership; the Java caller still holds
		/// them. The managed override's boolean goes straight back to Java.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The ! on p1 only silences a nullable warning. If Java passes a null parcel, the
			// override still receives null.
			bool __ret = __this.OnTransact (p0, p1!, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				// Four slots on the stack, filled in the order of the Java signature (int, Parcel,
				// Parcel, int); each parcel slot takes that parcel's handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The boolean is Java's answer to whether the transaction code was handled.
				var __rm = JniPeerMembers.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the parcel wrappers reachable until the Java call returns, so their
				// handles are not released while Java is still using them.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The third RegisterAttribute argument is empty because static methods cannot be
		/// overridden, so Java never calls back into managed code for asInterface.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("asInterface", "(Landroid/os/IBinder;)Lcom/quavilor/android/sdk/healthdata/IHealth;", "")]
		public static unsafe global::Com.Quavilor.Android.Sdk.Healthdata.IHealth AsInterface (global::Android.OS.IBinder? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is passed to Java as IntPtr.Zero; any other binder is cast to
				// Java.Lang.Object to get its handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("asInterface.(Landroid/os/IBinder;)Lcom/quavilor/android/sdk/healthdata/IHealth;", __args);
				// The returned reference is wrapped as IHealth, and the wrapper takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.IHealth> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0 alive until the static call has finished using its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for getConnectionResult2; same lazy pattern as the other members.
		/// </summary>
		static Delegate cb_getConnectionResult2_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetGetConnectionResult2_Landroid_os_Bundle_Handler ()
		{
			if (cb_getConnectionResult2_Landroid_os_Bundle_ == null)
				cb_getConnectionResult2_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConnectionResult2_Landroid_os_Bundle_);
			return cb_getConnectionResult2_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Converts the Bundle handle, calls the subclass's GetConnectionResult2, and returns its
		/// Bundle as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetConnectionResult2_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle __ret = __this.GetConnectionResult2 (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so every concrete subclass must implement it; the RegisterAttribute links the
		/// Java method to the handler getter above.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getConnectionResult2", "(Landroid/os/Bundle;)Landroid/os/Bundle;", "GetGetConnectionResult2_Landroid_os_Bundle_Handler")]
		public abstract global::Android.OS.Bundle? GetConnectionResult2 (global::Android.OS.Bundle? p0);

		static Delegate cb_getConnectionResult_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetGetConnectionResult_Ljava_lang_String_IHandler ()
		{
			if (cb_getConnectionResult_Ljava_lang_String_I == null)
				cb_getConnectionResult_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetConnectionResult_Ljava_lang_String_I);
			return cb_getConnectionResult_Ljava_lang_String_I;
		}

		/// <summary>
		/// The Java String arrives as a handle that JNIEnv.GetString copies into a managed string;
		/// the int is passed through unchanged.
		/// </summary>
		static IntPtr n_GetConnectionResult_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! does not filter nulls: a null Java String reaches GetConnectionResult as null.
			global::Android.OS.Bundle __ret = __this.GetConnectionResult (p0!, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Called from Java through n_GetConnectionResult_Ljava_lang_String_I, with a string and an
		/// int.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getConnectionResult", "(Ljava/lang/String;I)Landroid/os/Bundle;", "GetGetConnectionResult_Ljava_lang_String_IHandler")]
		public abstract global::Android.OS.Bundle? GetConnectionResult (string? p0, int p1);

		static Delegate cb_getUserProfile2_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUserProfile2_Ljava_lang_String_Handler ()
		{
			if (cb_getUserProfile2_Ljava_lang_String_ == null)
				cb_getUserProfile2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetUserProfile2_Ljava_lang_String_);
			return cb_getUserProfile2_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string-in, Bundle-out path as GetConnectionResult, without the int argument.
		/// </summary>
		static IntPtr n_GetUserProfile2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle __ret = __this.GetUserProfile2 (p0!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Implementations receive null when Java passes a null String.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getUserProfile2", "(Ljava/lang/String;)Landroid/os/Bundle;", "GetGetUserProfile2_Ljava_lang_String_Handler")]
		public abstract global::Android.OS.Bundle? GetUserProfile2 (string? p0);

		static Delegate cb_isHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetIsHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_Handler ()
		{
			if (cb_isHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_ == null)
				cb_isHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_IsHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_);
			return cb_isHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Takes two arguments, a String and a Bundle; both are converted without taking ownership
		/// of their handles before the call.
		/// </summary>
		static IntPtr n_IsHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle __ret = __this.IsHealthDataPermissionAcquired2 (p0!, p1!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Bundle a subclass returns goes back to Java as a new local reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isHealthDataPermissionAcquired2", "(Ljava/lang/String;Landroid/os/Bundle;)Landroid/os/Bundle;", "GetIsHealthDataPermissionAcquired2_Ljava_lang_String_Landroid_os_Bundle_Handler")]
		public abstract global::Android.OS.Bundle? IsHealthDataPermissionAcquired2 (string? p0, global::Android.OS.Bundle? p1);

		static Delegate cb_isHealthDataPermissionAcquired_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetIsHealthDataPermissionAcquired_Landroid_os_Bundle_Handler ()
		{
			if (cb_isHealthDataPermissionAcquired_Landroid_os_Bundle_ == null)
				cb_isHealthDataPermissionAcquired_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IsHealthDataPermissionAcquired_Landroid_os_Bundle_);
			return cb_isHealthDataPermissionAcquired_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Differs from the version with the 2 suffix only in taking the Bundle alone, without the
		/// leading String.
		/// </summary>
		static IntPtr n_IsHealthDataPermissionAcquired_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle __ret = __this.IsHealthDataPermissionAcquired (p0!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("isHealthDataPermissionAcquired", "(Landroid/os/Bundle;)Landroid/os/Bundle;", "GetIsHealthDataPermissionAcquired_Landroid_os_Bundle_Handler")]
		public abstract global::Android.OS.Bundle? IsHealthDataPermissionAcquired (global::Android.OS.Bundle? p0);

		/// <summary>
		/// Cached delegate for requestHealthDataPermissions2, which takes three reference arguments
		/// and returns a reference.
		/// </summary>
		static Delegate cb_requestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetRequestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_Handler ()
		{
			if (cb_requestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_ == null)
				cb_requestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_RequestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_);
			return cb_requestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the HealthResultReceiver handle like any other Java object, so the subclass can
		/// call back on the same Java receiver it was given.
		/// </summary>
		static IntPtr n_RequestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver? p1 = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The result is an Intent, unlike the Bundle results elsewhere, but it is handed back
			// to Java in the same way.
			global::Android.Content.Intent __ret = __this.RequestHealthDataPermissions2 (p0!, p1!, p2!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("requestHealthDataPermissions2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;Landroid/os/Bundle;)Landroid/content/Intent;", "GetRequestHealthDataPermissions2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_Landroid_os_Bundle_Handler")]
		public abstract global::Android.Content.Intent? RequestHealthDataPermissions2 (string? p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver? p1, global::Android.OS.Bundle? p2);

		static Delegate cb_requestHealthDataPermissions_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetRequestHealthDataPermissions_Landroid_os_Bundle_Handler ()
		{
			if (cb_requestHealthDataPermissions_Landroid_os_Bundle_ == null)
				cb_requestHealthDataPermissions_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RequestHealthDataPermissions_Landroid_os_Bundle_);
			return cb_requestHealthDataPermissions_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Takes one Bundle and returns a HealthResultReceiver wrapper, which Java receives as a
		/// local reference.
		/// </summary>
		static IntPtr n_RequestHealthDataPermissions_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver __ret = __this.RequestHealthDataPermissions (p0!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("requestHealthDataPermissions", "(Landroid/os/Bundle;)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetRequestHealthDataPermissions_Landroid_os_Bundle_Handler")]
		public abstract global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver? RequestHealthDataPermissions (global::Android.OS.Bundle? p0);

		/// <summary>
		/// Cached delegate for waitForInit2, the only member here that returns nothing to Java.
		/// </summary>
		static Delegate cb_waitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_J;
#pragma warning disable 0169
		static Delegate GetWaitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_JHandler ()
		{
			// The _JniMarshal_PPLLJ_V shape is two references plus a long (J), returning void (V),
			// matching the Java signature (String, HealthResultReceiver, long).
			if (cb_waitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_J == null)
				cb_waitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_WaitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_J);
			return cb_waitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_J;
		}

		/// <summary>
		/// Nothing is returned, so the only results are whatever the implementation does with the
		/// receiver in p1.
		/// </summary>
		static void n_WaitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver? p1 = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The long p2 is passed through exactly as received, with no conversion or range
			// check.
			__this.WaitForInit2 (p0!, p1!, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Implementations must handle null for p0 and p1 if Java can pass them.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("waitForInit2", "(Ljava/lang/String;Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;J)V", "GetWaitForInit2_Ljava_lang_String_Lcom_quavilor_android_sdk_internal_healthdata_HealthResultReceiver_JHandler")]
		public abstract void WaitForInit2 (string? p0, global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver? p1, long p2);

		static Delegate cb_waitForInit_J;
#pragma warning disable 0169
		static Delegate GetWaitForInit_JHandler ()
		{
			if (cb_waitForInit_J == null)
				cb_waitForInit_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_WaitForInit_J);
			return cb_waitForInit_J;
		}

		/// <summary>
		/// Takes a single long (J) and returns a HealthResultReceiver as a local reference.
		/// </summary>
		static IntPtr n_WaitForInit_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver __ret = __this.WaitForInit (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("waitForInit", "(J)Lcom/quavilor/android/sdk/internal/healthdata/HealthResultReceiver;", "GetWaitForInit_JHandler")]
		public abstract global::Com.Quavilor.Android.Sdk.Internal.Healthdata.HealthResultReceiver? WaitForInit (long p0);

		static Delegate cb_getIDataResolver;
#pragma warning disable 0169
		static Delegate GetGetIDataResolverHandler ()
		{
			if (cb_getIDataResolver == null)
				cb_getIDataResolver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIDataResolver);
			return cb_getIDataResolver;
		}

		/// <summary>
		/// A Java getter exposed as a C# property: Java's getIDataResolver reads the IDataResolver
		/// property.
		/// </summary>
		static IntPtr n_GetIDataResolver (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Quavilor.Android.Sdk.Healthdata.IDataResolver __ret = __this.IDataResolver;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The RegisterAttribute sits on the get accessor because the Java method maps to the
		/// accessor, not to the property.
		/// </summary>
		public abstract global::Com.Quavilor.Android.Sdk.Healthdata.IDataResolver IDataResolver {
			[global::Android.Runtime.RegisterAttribute ("getIDataResolver", "()Lcom/quavilor/android/sdk/healthdata/IDataResolver;", "GetGetIDataResolverHandler")] get;
		}

		static Delegate cb_getIDataWatcher;
#pragma warning disable 0169
		static Delegate GetGetIDataWatcherHandler ()
		{
			if (cb_getIDataWatcher == null)
				cb_getIDataWatcher = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIDataWatcher);
			return cb_getIDataWatcher;
		}

		/// <summary>
		/// Same getter-to-property path as IDataResolver, returning the IDataWatcher object.
		/// </summary>
		static IntPtr n_GetIDataWatcher (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Quavilor.Android.Sdk.Healthdata.IDataWatcher __ret = __this.IDataWatcher;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public abstract global::Com.Quavilor.Android.Sdk.Healthdata.IDataWatcher IDataWatcher {
			[global::Android.Runtime.RegisterAttribute ("getIDataWatcher", "()Lcom/quavilor/android/sdk/healthdata/IDataWatcher;", "GetGetIDataWatcherHandler")] get;
		}

		static Delegate cb_getIDeviceManager;
#pragma warning disable 0169
		static Delegate GetGetIDeviceManagerHandler ()
		{
			if (cb_getIDeviceManager == null)
				cb_getIDeviceManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIDeviceManager);
			return cb_getIDeviceManager;
		}

		/// <summary>
		/// Same getter-to-property path, returning the IDeviceManager object as a local reference.
		/// </summary>
		static IntPtr n_GetIDeviceManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Quavilor.Android.Sdk.Healthdata.IDeviceManager __ret = __this.IDeviceManager;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public abstract global::Com.Quavilor.Android.Sdk.Healthdata.IDeviceManager IDeviceManager {
			[global::Android.Runtime.RegisterAttribute ("getIDeviceManager", "()Lcom/quavilor/android/sdk/healthdata/IDeviceManager;", "GetGetIDeviceManagerHandler")] get;
		}

		static Delegate cb_isKeyAccessible;
#pragma warning disable 0169
		static Delegate GetIsKeyAccessibleHandler ()
		{
			if (cb_isKeyAccessible == null)
				cb_isKeyAccessible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsKeyAccessible);
			return cb_isKeyAccessible;
		}

		/// <summary>
		/// A boolean needs no handle conversion, so the property value is returned to Java
		/// directly.
		/// </summary>
		static bool n_IsKeyAccessible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsKeyAccessible;
			return __ret;
		}
#pragma warning restore 0169

		public abstract bool IsKeyAccessible {
			[global::Android.Runtime.RegisterAttribute ("isKeyAccessible", "()Z", "GetIsKeyAccessibleHandler")] get;
		}

		static Delegate cb_getUserProfile;
#pragma warning disable 0169
		static Delegate GetGetUserProfileHandler ()
		{
			if (cb_getUserProfile == null)
				cb_getUserProfile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserProfile);
			return cb_getUserProfile;
		}

		/// <summary>
		/// Java's getUserProfile maps to the UserProfile property rather than a method, because it
		/// takes no arguments.
		/// </summary>
		static IntPtr n_GetUserProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub __this = global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle __ret = __this.UserProfile;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public abstract global::Android.OS.Bundle? UserProfile {
			[global::Android.Runtime.RegisterAttribute ("getUserProfile", "()Landroid/os/Bundle;", "GetGetUserProfileHandler")] get;
		}

		/// <summary>
		/// The ".ctor" registration with signature ()V links this constructor to the Java
		/// no-argument constructor.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe HealthStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java creates the object first, the runtime attaches the handle before this body
			// runs. Returning here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type means a managed subclass gets an instance of its own Java
			// class, not the bare Stub class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached before the Java constructor runs, so any callback made during
			// construction can find this managed instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object now bound to this instance, completing
			// the two steps begun by StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
