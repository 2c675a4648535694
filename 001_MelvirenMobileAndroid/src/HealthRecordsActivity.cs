/*
 * Shows the user's health records as generated HTML in a WebView and maps "hybrid:" links from the
 * page to native screens. OnCreate builds the page from UserState.HealthRecords.Records, which it
 * expects to be non-null; WellnessRecordsActivity is where an empty list is filled in. Choices
 * made in the page pass to later screens through UserState: the record Id for a detail view, and a
 * false IsNewRecordWellness flag when adding a record.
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
    [Activity(Label = "Health Records", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HealthRecordsActivity : Activity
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
            // Passes the record list itself as the model, so the page reflects whatever the list
            // holds at this moment.
            HealthRecordsView view = new HealthRecordsView()
            {
                Model = UserState.HealthRecords.Records
            };
            string htmlText = view.GenerateString();
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlText, "text/html", "UTF-8", null);
        }


        /// <summary>
        /// Same hybrid-URL dispatch as the other section screens, with Record, AddRecord and
        /// Emergency specific to this one.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;

            ProgressDialog progressDialog;

            HealthRecordsActivity _parent;

            public ActivityWebViewClient(Context ActivityContext, Activity ParentActivity)
            {
                _context = ActivityContext;
                _parent = (HealthRecordsActivity)ParentActivity;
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

                // hybrid:Record?Id=12 splits into "Record" and "Id=12". urlSplit[1] is read
                // without a check, so page links are expected to include a query part.
                var urlSplit = url.Substring(prefix.Length).Split('?');

                string function = urlSplit[0];
                NameValueCollection parseData = HttpUtility.ParseQueryString(urlSplit[1]);

                if (function == "Record")
                {
                    // The Id is handed over through UserState.CurrentRecordID before
                    // HealthRecordActivity starts, and this list stays beneath it.
                    UserState.CurrentRecordID = parseData["Id"];

                    _context.StartActivity(typeof(HealthRecordActivity));
                }
                else if (function == "AddRecord")
                {
                    // WellnessRecordsActivity sets this same flag to true, so the value must be
                    // set on each path into CategoryListActivity.
                    UserState.IsNewRecordWellness = false;
                    _context.StartActivity(typeof(CategoryListActivity));
                }
                else if (function == "Home")
                {
                    _context.StartActivity(typeof(ProfileActivity));
                    // Section links finish this activity after starting the next one, so moving
                    // between sections replaces screens rather than stacking them.
                    _parent.Finish();
                }
                else if (function == "Emergency")
                {
                    _context.StartActivity(typeof(EmergencyRecordsActivity));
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

                // Every hybrid URL is consumed here; one with an unknown function does nothing.
                return true;
            }
        }
    }
}
