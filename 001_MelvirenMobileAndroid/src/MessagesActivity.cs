/*
 * Displays the messages page in a WebView and routes its "hybrid:" links to native screens.
 * OnCreate makes sure UserState.HealthProviders exists before the page is generated, and builds
 * MessagesView with no model. Opening and composing a message both go to MessageActivity. The two
 * are told apart only by UserState.CurrentRecordID, which holds either the message Id or "-1".
 */
using System;
using System.Collections.Specialized;
using System.Web;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;

using Melviren.Mobile.Android.Views;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Messages", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MessagesActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebViewLayout);
            WebView webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));
            // Fills in an empty provider set when none is loaded yet, so HealthProvidersActivity,
            // which reads its Providers, does not hit a null.
            if(UserState.HealthProviders == null)
            {
                UserState.HealthProviders = new Core.Response.HealthProviders();
            }
            MessagesView view = new MessagesView();
            string htmlText = view.GenerateString();
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlText, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Nested client holding this activity as both context and parent, the same pattern as the
        /// other section screens.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;

            ProgressDialog progressDialog;

            MessagesActivity _parent;

            public ActivityWebViewClient(Context ActivityContext, Activity ParentActivity)
            {
                _context = ActivityContext;
                _parent = (MessagesActivity)ParentActivity;
                // Create an instance of ProgressDialog and apply special formatting.
                progressDialog = new ProgressDialog(_context)
                {
                    Indeterminate = true
                };
                progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                progressDialog.SetCancelable(false);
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

            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string prefix = "hybrid:";

                // Return false for standard URLs.
                if (!url.StartsWith(prefix))
                {
                    return false;
                }

                // For hybrid:LoadMessage?Id=5 this gives "LoadMessage" and "Id=5". Page links are
                // expected to include a query part even when it goes unused, as it does for
                // AddMessage.
                var urlSplit = url.Substring(prefix.Length).Split('?');

                string function = urlSplit[0];
                NameValueCollection parseData = HttpUtility.ParseQueryString(urlSplit[1]);

                if (function == "LoadMessage")
                {
                    // A query with no Id leaves CurrentRecordID null.
                    UserState.CurrentRecordID = parseData["Id"];
                }
                else if (function == "AddMessage")
                {
                    // "-1" marks a new message; the message screen opens below.
                    UserState.CurrentRecordID = "-1";
                }

                // Navigation is a second pass after the Id is set, so both message actions share
                // one start of MessageActivity. This list is not finished and stays underneath.
                if (function == "LoadMessage" || function == "AddMessage")
                {
                    _context.StartActivity(typeof(MessageActivity));
                }
                else if (function == "Home")
                {
                    _context.StartActivity(typeof(ProfileActivity));
                    // Section links finish this screen after starting the next. There is no Back
                    // or FindProvider case here, so such links do nothing on this screen.
                    _parent.Finish();
                }
                else if (function == "Records")
                {
                    _context.StartActivity(typeof(HealthRecordsActivity));
                    _parent.Finish();
                }
                else if (function == "Wellness")
                {
                    _context.StartActivity(typeof(WellnessRecordsActivity));
                    _parent.Finish();
                }
                else if (function == "Providers")
                {
                    _context.StartActivity(typeof(HealthProvidersActivity));
                    _parent.Finish();
                }
                else if (function == "Messages")
                {
                    _context.StartActivity(typeof(MessagesActivity));
                    _parent.Finish();
                } 
                // True for every hybrid URL keeps the WebView from loading it.
                return true;
            }
        }
    }
}
