/*
 * Declares a binder interface for a cursor that serves rows through Android CursorWindow objects.
 * GetWindow takes an int and returns a CursorWindow, OnMove passes an int and returns nothing, and
 * Requery returns an int. Close and Deactivate take no arguments and return nothing. Extras reads
 * a Bundle, and Respond returns a Bundle for the one it is given. Each call reaches Java through
 * its Register attribute and IBulkCursorInvoker, and the interface keeps no state of its own.
 */
using Android.Runtime;
using Android.OS;
using Java.Interop;
using Android.Database;

namespace Com.Quavilor.Android.Sdk.Internal.Database {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']"
	[global::Android.Runtime.Register ("com/quavilor/android/sdk/internal/database/IBulkCursor", "", "Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker")]
	public interface IBulkCursor : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='getExtras' and count(parameter)=0]"
		global::Android.OS.Bundle Extras {
			// Read-only because Java declares only getExtras(), with no matching setter. The
			// attribute sits on the getter so the binding targets getExtras with the signature
			// ()Landroid/os/Bundle;.
			[global::Android.Runtime.Register ("getExtras", "()Landroid/os/Bundle;", "GetGetExtrasHandler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='deactivate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deactivate", "()V", "GetDeactivateHandler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
		void Deactivate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='getWindow' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getWindow", "(I)Landroid/database/CursorWindow;", "GetGetWindow_IHandler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
		global::Android.Database.CursorWindow GetWindow (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='onMove' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onMove", "(I)V", "GetOnMove_IHandler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
		void OnMove (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='requery' and count(parameter)=0]"
		[global::Android.Runtime.Register ("requery", "()I", "GetRequeryHandler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
		int Requery ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavilor.android.sdk.internal.database']/interface[@name='IBulkCursor']/method[@name='respond' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("respond", "(Landroid/os/Bundle;)Landroid/os/Bundle;", "GetRespond_Landroid_os_Bundle_Handler:Com.Quavilor.Android.Sdk.Internal.Database.IBulkCursorInvoker, Quavilor.SHealth")]
		global::Android.OS.Bundle Respond (global::Android.OS.Bundle p0);
	}
}
