/*
 * Shows the single health record named by UserState.CurrentRecordID, taken from the cached
 * UserState.HealthRecords, as HTML from HealthRecordView in a WebView. The nested WebViewClient
 * handles "hybrid:" links from the page. It can store a file id, open related activities, open the
 * system calendar for a reminder, or ask for confirmation and then delete the record. DeleteRecord
 * calls MelvirenHttpClient.DeleteRecord while a spinner shows. On an "OK" reply it replaces the
 * cached records with the server's data and opens the matching list; on any other outcome it shows
 * an alert. Top-level navigation commands finish this activity after starting their target, while
 * the detail commands open on top of it.
 */
using Android.App;
using Android.Webkit;
using Melviren.Mobile.Android.Views;
using Melviren.Core;
using Melviren.Core.Response;
using Melviren.Core.Client;
using System.Linq;
using Android.Content;
using System;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Health Record", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class HealthRecordActivity : Activity
    {
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebView);
            var webView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.WebView);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webView.Settings.SetAppCacheEnabled(false);

            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            // FirstOrDefault yields null when no record carries the current ID, and that null is
            // passed on to the view as its model.
            Record UserRecord = UserState.HealthRecords.Records.Where(r => r.RecordID == UserState.CurrentRecordID).FirstOrDefault();

            try
            {
                HealthRecordView HealthRecord = new HealthRecordView()
                {
                    Model = UserRecord
                };

                string ViewHTML = HealthRecord.GenerateString();
                webView.LoadDataWithBaseURL("file:///android_asset/", ViewHTML, "text/html", "UTF-8", null);
            }
            catch
            {
                // If the view throws while building its HTML, the activity stays open with an
                // empty WebView and nothing is reported.
                return;
            }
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

            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                // Check to see if it's a special command
                var APP_COMMAND = "hybrid:";
                if (url.StartsWith(APP_COMMAND))
                {
                    // Extract the command, method call, method args
                    var command = url.Substring(APP_COMMAND.Length).Split('?')[0];
                    var query = System.Web.HttpUtility.ParseQueryString(url.Substring(APP_COMMAND.Length).Split('?')[1]);


                    // A File command is rewritten before dispatch. "hybrid:File?Id=Scan" becomes
                    // the Scan command and opens ScanActivity. Any other Id is kept in
                    // UserState.CurrentFileID and falls through to the File case, which opens
                    // AttachmentActivity.
                    if (command == "File")
                    {
                        UserState.CurrentFileID = query["Id"];
                        if (UserState.CurrentFileID == "Scan") command = "Scan";
                    }
                    if (command == "Back") _hrActivity.OnBackPressed();
                    else if (command == "Delete")
                    {
                        // The delete runs only from the OK button, and Cancel does nothing.
                        // Because the dialog cannot be cancelled, one of the two buttons must be
                        // tapped to close it.
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Melviren");
                        alert.SetMessage("Are you sure you wish to remove this record from your account?" +
                            " Click OK to continue");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", (s, ev) => DeleteRecord());
                        alert.SetNegativeButton("Cancel", (s, ev) => { });
                        alert.Create().Show();
                    }
                    else if (command == "Reminder")
                    {
                        try
                        {
                            // Intent is for Calendar events on APIs >= 14
                            Int64 milliseconds = (Int64)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalMilliseconds;
                            String uri = String.Format("content://com.android.calendar/time/{0}", milliseconds);
                            _context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri)));
                        }
                        catch (Exception x)
                        {
                            // If starting the intent throws, for example because no app can handle
                            // it, the exception is only written to the console and the page stays
                            // as it is.
                            Console.WriteLine(x.ToString());
                        }

                    }
                    else if (!string.IsNullOrEmpty(command))
                    {
                        // Scan, File, AddEditRecord and Share keep this activity underneath so
                        // Back returns to it. The five section commands also call Finish on this
                        // activity.
                        switch (command)
                        {
                            case "Scan": _context.StartActivity(typeof(ScanActivity)); break;
                            case "File": _context.StartActivity(typeof(AttachmentActivity)); break;
                            case "AddEditRecord": _context.StartActivity(typeof(AddEditRecordActivity)); break;
                            case "Share": _context.StartActivity(typeof(ShareProviderActivity)); break;
                            case "Home":
                                _context.StartActivity(typeof(ProfileActivity));
                                _hrActivity.Finish();
                                break;
                            case "Records":
                                _context.StartActivity(typeof(HealthRecordsActivity));
                                _hrActivity.Finish();
                                break;
                            case "Wellness":
                                _context.StartActivity(typeof(WellnessRecordsActivity));
                                _hrActivity.Finish();
                                break;
                            case "Providers":
                                _context.StartActivity(typeof(HealthProvidersActivity));
                                _hrActivity.Finish();
                                break;
                            case "Messages":
                                _context.StartActivity(typeof(MessagesActivity));
                                _hrActivity.Finish();
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }            

            /// <summary>
            /// This is async void because it runs from the dialog's click handler. Every exception
            /// thrown after the lookup is caught inside, so none escapes to the caller.
            /// </summary>
            private async void DeleteRecord()
            {
                // The record is looked up again at delete time by the current ID, and its Type is
                // later used to choose which list to return to.
                Record _record = UserState.HealthRecords.Records.Where(r => r.RecordID == UserState.CurrentRecordID).FirstOrDefault();

                try
                {
                    // The spinner cannot be cancelled, so it blocks the screen while the server
                    // call is awaited.
                    ShowProgressDialog("Deleting record...");

                    HealthData HealthData = await MelvirenHttpClient.DeleteRecord(_record);

                    // The dialog is dismissed right after the await so that every branch below
                    // starts without the spinner. The catch block dismisses it as well for the
                    // exception path.
                    CloseProgressDialog();

                    // A null reply and a thrown exception both show the same generic retry
                    // message.
                    if (HealthData == null)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Melviren");
                        alert.SetMessage("There was problem removing the record. Please try again.");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", (s, ev) => { });
                        alert.Create().Show();
                    }
                    else
                    {
                        // Only the exact Message "OK" counts as success. Any other message from
                        // the server is shown to the user word for word.
                        if (HealthData.Message == "OK")
                        {
                            // The whole cached record set is replaced with the data the server
                            // returned, so the list opened next is built from that reply.
                            UserState.HealthRecords = HealthData;
                            UserState.NewRecord = null;

                            // Wellness records return to the wellness list, and every other type
                            // returns to the health records list. This activity is then finished
                            // either way.
                            if (_record.Type == "Wellness")
                                _context.StartActivity(typeof(WellnessRecordsActivity));
                            else
                                _context.StartActivity(typeof(HealthRecordsActivity));
                           _hrActivity.Finish();
                        }
                        else
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                            alert.SetTitle("Melviren");
                            alert.SetMessage(HealthData.Message);
                            alert.SetCancelable(false);
                            alert.SetPositiveButton("OK", (s, ev) => { });
                            alert.Create().Show();
                        }
                    }
                }
                catch
                {
                    CloseProgressDialog();
                    AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                    alert.SetTitle("Melviren");
                    alert.SetMessage("There was problem removing the record. Please try again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (s, ev) => { });
                    alert.Create().Show();
                }
            }
        }
    }
}
