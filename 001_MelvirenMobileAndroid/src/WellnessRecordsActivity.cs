/*
 * Shows the wellness records screen in a WebView and sends its "hybrid:" links to native screens.
 * OnCreate creates UserState.HealthRecords and its Records list as empty ones when missing, then
 * renders the same record list that HealthRecordsActivity uses. The nested client passes on either
 * the chosen record Id or a true IsNewRecordWellness flag for a new entry. Both go through
 * UserState to the next screen.
 */
using System;
using System.Collections.Generic;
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
    [Activity(Label = "Wellness Records", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WellnessRecordsActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebViewLayout);
            WebView webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));
            // Any exception from preparing or rendering the page is caught and dropped, leaving
            // the WebView with no content while the activity stays open.
            try
            {
                // Both null checks are needed. A missing HealthData gets a new object with an
                // empty list, and an existing one whose Records is null gets a list, so the view
                // is given a non-null model.
                if (UserState.HealthRecords == null)
                {
                    UserState.HealthRecords = new Core.Response.HealthData();
                    UserState.HealthRecords.Records = new List<Core.Response.Record>();
                }
                if (UserState.HealthRecords.Records == null)
                {
                    UserState.HealthRecords.Records = new List<Core.Response.Record>();
                }
                // The model is the full record list, the same one HealthRecordsActivity passes to
                // its view.
                WellnessRecordsView view = new WellnessRecordsView()
                {
                    Model = UserState.HealthRecords.Records
                };
                string htmlText = view.GenerateString();
                webView.LoadDataWithBaseURL("file:///android_asset/", htmlText, "text/html", "UTF-8", null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hybrid-URL dispatch for this screen. It differs from HealthRecordsActivity's client by
        /// having AddWellnessRecord in place of AddRecord and no Emergency link.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;

            ProgressDialog progressDialog;

            WellnessRecordsActivity _parent;

            public ActivityWebViewClient(Context ActivityContext, Activity ParentActivity)
            {
                _context = ActivityContext;
                _parent = (WellnessRecordsActivity)ParentActivity;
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

                // hybrid:Record?Id=3 yields "Record" and "Id=3". urlSplit[1] is read without a
                // check, so each page link is expected to include '?'.
                var urlSplit = url.Substring(prefix.Length).Split('?');

                string function = urlSplit[0];
                NameValueCollection parseData = HttpUtility.ParseQueryString(urlSplit[1]);

                if (function == "Record")
                {
                    // Record opens the same HealthRecordActivity as the health list, with the Id
                    // passed in UserState.CurrentRecordID, and this list stays underneath.
                    UserState.CurrentRecordID = parseData["Id"];

                    _context.StartActivity(typeof(HealthRecordActivity));
                }
                else if (function == "AddWellnessRecord")
                {
                    // This is true here and false in HealthRecordsActivity. It is set before
                    // CategoryListActivity starts so the flag matches the list the user came from.
                    UserState.IsNewRecordWellness = true;
                    _context.StartActivity(typeof(CategoryListActivity));
                }
                else if (function == "Home")
                {
                    _context.StartActivity(typeof(ProfileActivity));
                    // Section links finish this screen after starting the next. Wellness restarts
                    // this screen, rebuilding the page from current UserState.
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

                // Every hybrid URL, known or not, is consumed so the WebView never loads it.
                return true;
            }
        }
    }
}
