/*
 * Shows the list of record categories for a new record in a WebView and sends the links tapped
 * there back to native code. OnCreate renders CategoryListView with UserState.IsNewRecordWellness
 * as its model. The nested WebViewClient catches every URL that starts with "hybrid:", splits it
 * into a command and a query string, and starts the matching activity. For AddRecord it first
 * builds a blank Record and leaves it in UserState for AddEditRecordActivity to pick up. Any other
 * URL goes back to the WebView to load normally.
 */
using System.Web;
using Android.App;
using Android.Webkit;
using Melviren.Mobile.Android.Views;
using Melviren.Core;
using Melviren.Core.Response;
using Melviren.Core.Client;
using System;
using Android.Content;
using Android.Util;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Add Record", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class CategoryListActivity : Activity
    {
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebView);
            var webView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.WebView);
            // The generated page relies on script, so JavaScript is turned on before the client is
            // attached and the HTML is loaded.
            webView.Settings.JavaScriptEnabled = true;
            // The activity is passed twice: once as the Context used to start activities and build
            // dialogs, and once as the Activity whose back navigation the Back command triggers.
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            string ViewHTML = new CategoryListView { Model = UserState.IsNewRecordWellness }.GenerateString();
            // With the base URL set to the app's asset folder, relative stylesheet, script and
            // image paths in the generated HTML resolve to bundled assets.
            webView.LoadDataWithBaseURL("file:///android_asset/", ViewHTML, "text/html", "UTF-8", null);
        }

        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;
            private readonly Activity _hrActivity;
            private ProgressDialog progressDialog;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;

                progressDialog = new ProgressDialog(_context);
                progressDialog.Indeterminate = true;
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

            /// <summary>
            /// Returning true consumes the URL so the WebView does not load it. Returning false
            /// lets the WebView navigate as usual.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                // Check to see if it's a special command
                var APP_COMMAND = "hybrid:";
                if (url.StartsWith(APP_COMMAND))
                {
                    // Extract the command, method call, method args
                    var command = url.Substring(APP_COMMAND.Length).Split('?')[0];
                    var query = System.Web.HttpUtility.ParseQueryString(url.Substring(APP_COMMAND.Length).Split('?')[1]);

                    if (command == "Back")
                        _hrActivity.OnBackPressed();
                    else if (command == "AutoDetect")
                        _context.StartActivity(typeof(AutoDetectActivity));
                    else if (command == "AddAlert")
                        _context.StartActivity(typeof(AddReadingAlertActivity));
                    else if (command == "ConnectDevices")
                        _context.StartActivity(typeof(ConnectDevicesActivity));
                    else if (command == "AddRecord")
                    {
                        // ParseQueryString URL-decodes the values. A key that is absent from the
                        // query reads as null.
                        string Category = query["Category"];
                        string RecordType = query["RecordType"];

                        Record UserRecord = new Record()
                        {
                            //set default client data for new record
                            Category = Category,
                            Protected = true,
                            Type = RecordType
                        };

                        UserRecord.RecordID = System.Guid.Empty.ToString();
                        UserRecord.Description = new RecordDescription();
                        UserRecord.Files = new System.Collections.Generic.List<HealthFile>();
                        // The date is written as day/month/year, the same format that
                        // RecordFormat.ProcessRecord writes back and that EditField parses with
                        // the en-GB culture.
                        UserRecord.Date = DateTime.Now.ToString("dd/MM/yyyy");

                        // AddEditRecordActivity gets the new record only through UserState, so
                        // both values must be set before the activity is started.
                        UserState.CurrentRecordID = UserRecord.RecordID;
                        UserState.NewRecord = UserRecord;
                        _context.StartActivity(typeof(AddEditRecordActivity));
                    }
                    else if (!string.IsNullOrEmpty(command))
                    {
                        // A command that matches no case, and an empty command, still reaches the
                        // return true below, so the hybrid URL is swallowed and nothing happens.
                        switch (command)
                        {
                            case "Home":
                                _context.StartActivity(typeof(ProfileActivity));
                                break;
                            case "Records":
                                _context.StartActivity(typeof(HealthRecordsActivity));
                                break;
                            case "Wellness":
                                _context.StartActivity(typeof(WellnessRecordsActivity));
                                break;
                            case "Providers":
                                _context.StartActivity(typeof(HealthProvidersActivity));
                                break;
                            case "Messages":
                                _context.StartActivity(typeof(MessagesActivity));
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
