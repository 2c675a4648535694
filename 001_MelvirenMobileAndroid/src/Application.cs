/*
 * Defines the app's Android application object with its launcher label and theme, plus a handler
 * that shows an unhandled exception's full text in a dialog.
 */
using System;

using Android.App;

namespace Melviren.Mobile.Android {
    [Application(Label = "Melviren", Theme = "@android:style/Theme.Black.NoTitleBar")]
    public class Application : global::Android.App.Application {
        public Application(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
        public override void OnCreate() {
            base.OnCreate();
        }

        /// <summary>
        /// Expects ExceptionObject to be an Exception, since the cast is direct.
        /// </summary>
        public void HandleExceptions(object sender, UnhandledExceptionEventArgs args) {
            Exception ex = (Exception)args.ExceptionObject;
            global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(this);
            alert.SetTitle("Login");
            alert.SetMessage(ex.ToString());
            // Back and outside taps can't dismiss it, so only OK, whose empty handler just closes
            // it, does.
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (s, e) => { });
            alert.Create().Show();
        }
    }
}
