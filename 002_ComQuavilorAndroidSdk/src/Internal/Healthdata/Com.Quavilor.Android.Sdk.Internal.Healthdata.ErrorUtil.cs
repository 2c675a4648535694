/*
 * Exposes two static Java helpers that return message strings: one takes no argument and the other
 * builds a message from a Java exception. Both run as static JNI calls through the shared _members
 * table and convert the returned string reference into a managed string, which is null when Java
 * returns null. The instance constructor only creates a Java object, and no other member of the
 * class uses an instance.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Quavilor.Android.Sdk.Internal.Healthdata
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='ErrorUtil']"
	[global::Android.Runtime.Register("com/quavilor/android/sdk/internal/healthdata/ErrorUtil", DoNotGenerateAcw=true)]
	public sealed partial class ErrorUtil : global::Java.Lang.Object
	{

		internal static new IntPtr class_ref {
			get {
				// Returns this Java class's JNI handle from the cached member table, hiding the
				// base class_ref.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Supplies this class's member table so runtime lookups resolve against the helper
			// class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Allow virtual method overriding in derived types.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes ownership
		/// of it.
		/// </summary>
		internal ErrorUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='ErrorUtil']/constructor[@name='ErrorUtil' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ErrorUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// SetHandle binds the new handle before FinishCreateInstance runs the no-argument Java
			// constructor. Because there are no arguments, no local references need freeing.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='ErrorUtil']/method[@name='getNullArgumentMessage' and count(parameter)=0]"
		public static unsafe string? NullArgumentMessage {
			[global::Android.Runtime.Register ("getNullArgumentMessage", "()Ljava/lang/String;", "")]
			get {
				// Static call with no arguments. The returned local reference is released after it
				// is converted to a string.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getNullArgumentMessage.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.healthdata']/class[@name='ErrorUtil']/method[@name='getRemoteExceptionMessage' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("getRemoteExceptionMessage", "(Ljava/lang/Exception;)Ljava/lang/String;", "")]
		public static unsafe string? GetRemoteExceptionMessage (global::Java.Lang.Exception? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null exception is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0)?.Handle ?? IntPtr.Zero);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getRemoteExceptionMessage.(Ljava/lang/Exception;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed exception wrapper alive until the static call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Binds the static member table to the Java helper class once; every member above
		/// dispatches through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quavilor/android/sdk/internal/healthdata/ErrorUtil", typeof (ErrorUtil));
	}
}
