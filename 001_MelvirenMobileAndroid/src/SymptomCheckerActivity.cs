/*
 * Shows an external symptom-checker site in a WebView behind a spinner. OnCreate shows a
 * non-cancellable dialog, hands it to the client and starts loading the site. The client closes
 * the dialog in OnPageFinished. Its URL hook claims every navigation and does nothing with it, so
 * links inside the site are not followed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Xamarin.Auth;
using Melviren.Core.Response;
using System.Net.Http;
using System.IO;
using Java.IO;
using Android.Content;
using Environment = Android.OS.Environment;
using File = Java.IO.File;
using Android.Runtime;
using Android.Content.PM;
using Android.Graphics;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Symptom Checker", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class SymptomCheckerActivity : Activity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SymptomChecker);

            //Initialise WebView
            var clientWebview = FindViewById<WebView>(Resource.Id.webview);
            clientWebview.Settings.JavaScriptEnabled = true;
            clientWebview.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            clientWebview.Settings.SetAppCacheEnabled(false);

            var progressDialog = new ProgressDialog(this);
            progressDialog.Indeterminate = true;
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetCancelable(false);
            progressDialog.SetMessage("Initialising MedeBot...");
            progressDialog.Show();

            // The dialog is shown before loading starts and passed to the client, because only the
            // client knows when the page has finished.
            clientWebview.SetWebViewClient(new ActivityWebViewClient(this, this, progressDialog));
            // URLs loaded from code with LoadUrl do not pass through ShouldOverrideUrlLoading, so
            // this first load still happens.
            clientWebview.LoadUrl("https://symptombot.example/");

        }

        class ActivityWebViewClient : WebViewClient
        {
            private Context _context;
            private Activity _hrActivity;
            private ProgressDialog progressDialog;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity, ProgressDialog LoadingDialog)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;
                progressDialog = LoadingDialog;

            }

            private void ShowProgressDialog(string text)
            {
                progressDialog.SetMessage(text);
                progressDialog.Show();
            }

            private void CloseProgressDialog()
            {
                progressDialog.Dismiss();
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                // Closes the dialog shown in OnCreate once the page finishes loading. Without this
                // call, the non-cancellable dialog would block the screen.
                CloseProgressDialog();
            }

            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                // Returning true tells the WebView the app has handled the URL. Because nothing
                // else is done, every navigation started from the page is dropped.
                return true;
            }
        }

    }
}
