/*
 * Wraps a Java delete-request object so managed code can build one from a data type, a filter and
 * a list of device identifiers, read those three values back, and write it into an Android Parcel.
 * Every member forwards through the shared static _members table, which binds the Java class once
 * and looks up each method or field by its JNI name and signature. Arguments become JNI handles
 * just before a call, temporary local references are freed afterwards, and each returned reference
 * is wrapped with ownership transferred so the wrapper releases it.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Quavilor.Android.Sdk.Internal.Healthdata
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']"
	[global::Android.Runtime.Register("com/quavilor/android/sdk/internal/healthdata/DeleteRequestImpl", DoNotGenerateAcw=true)]
	public sealed partial class DeleteRequestImpl : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Com.Quavilor.Android.Sdk.Healthdata.HealthDataResolver.IDeleteRequest
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/field[@name='CREATOR']"
		[global::Android.Runtime.Register("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the static CREATOR field again on each access. Android's Parcelable contract
			// uses this object to rebuild instances from a Parcel, and TransferLocalRef hands the
			// field's local reference to the returned wrapper.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref with the JNI class handle of this Java type, taken from the
		/// cached peer members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the runtime this class's own member table, so lookups resolve against this
			// Java class rather than a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base object which Java class and managed type
			// this binding corresponds to, so the runtime can tell this class apart from a managed
			// subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance when a Java reference of this class has to appear as a
		/// managed object; transfer decides whether the wrapper takes ownership of the reference.
		/// </summary>
		internal DeleteRequestImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/constructor[@name='DeleteRequestImpl' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quavilor.android.sdk.healthdata.HealthDataResolver.Filter'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/quavilor/android/sdk/healthdata/HealthDataResolver$Filter;Ljava/util/List;)V", "")]
		public unsafe DeleteRequestImpl (string? p0, global::Com.Quavilor.Android.Sdk.Healthdata.HealthDataResolver.Filter? p1, global::System.Collections.Generic.IList<string>? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so the Java
			// constructor must not run again.
			if (Handle != IntPtr.Zero)
				return;

			// NewString and ToLocalJniHandle create local references that the finally block
			// deletes; a null string or list becomes a zero handle, which Java receives as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// The filter is already a Java object, so its existing handle is passed without
				// creating a new reference; a null filter is passed as a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Creation is split into steps: StartCreateInstance allocates the Java object,
				// SetHandle binds it to this wrapper, and only then does FinishCreateInstance run
				// the Java constructor, so any callback made during construction finds the managed
				// peer already attached.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/quavilor/android/sdk/healthdata/HealthDataResolver$Filter;Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/quavilor/android/sdk/healthdata/HealthDataResolver$Filter;Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				// KeepAlive holds the managed filter and list until the JNI call returns, so they
				// cannot be collected while only their raw handles are in use.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/method[@name='getDataType' and count(parameter)=0]"
		public unsafe string DataType {
			[global::Android.Runtime.Register ("getDataType", "()Ljava/lang/String;", "")]
			get {
				// The class is sealed, so the Java getter is called nonvirtually. The returned
				// string reference is converted to a managed string and then freed.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDataType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/method[@name='getDeviceUuids' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<string> DeviceUuids {
			[global::Android.Runtime.Register ("getDeviceUuids", "()Ljava/util/List;", "")]
			get {
				// Wraps the returned java.util.List as a managed IList; the null-forgiving
				// operator asserts that a list comes back.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDeviceUuids.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/method[@name='getFilter' and count(parameter)=0]"
		public unsafe global::Com.Quavilor.Android.Sdk.Healthdata.HealthDataResolver.Filter Filter {
			[global::Android.Runtime.Register ("getFilter", "()Lcom/quavilor/android/sdk/healthdata/HealthDataResolver$Filter;", "")]
			get {
				// Returns the managed wrapper already bound to the returned Java filter if one
				// exists, and otherwise creates a new wrapper that owns the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Quavilor.Android.Sdk.Healthdata.HealthDataResolver.Filter>(_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFilter.()Lcom/quavilor/android/sdk/healthdata/HealthDataResolver$Filter;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Forwards to the Java describeContents method, whose int result is part of the
			// Parcelable contract.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("describeContents.()I", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='DeleteRequestImpl']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null parcel becomes a zero handle, and the flags enum is passed as its
				// underlying int.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue ((int) p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// JNI member table shared by every call in this class, built once per type from the Java
		/// class name and the managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quavilor/android/sdk/internal/healthdata/DeleteRequestImpl", typeof (DeleteRequestImpl));
	}
}
