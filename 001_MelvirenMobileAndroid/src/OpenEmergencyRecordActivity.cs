/*
 * Shows an emergency record stored on the device, in a WebView. OnCreate reads Emergency.json from
 * the app's cache directory, decrypts it with Crypto and the shared password, and deserializes it
 * to an EmergencyRecord. It hands that one object both to the view and to the web client. Page
 * links to attachments are resolved against that record, and the Back link, the Login link and the
 * back key all lead to MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Melviren.Mobile.Android.Views;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Emergency Record", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OpenEmergencyRecordActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebViewLayout);
            WebView webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            using StreamReader sr = File.OpenText(System.IO.Path.Combine(CacheDir.AbsolutePath, "Emergency.json"));
            EmergencyRecord record = Newtonsoft.Json.JsonConvert.DeserializeObject<EmergencyRecord>(Crypto.Decrypt(sr.ReadToEnd(), Crypto.EncryptionPassword));
            // The placeholder gender text is blanked so the page does not show it as the user's
            // gender.
            if (record.UserDetails.Gender == "Select an Item")
            {
                record.UserDetails.Gender = "";
            }
            // Unlike the other screens, this client gets the record rather than the activity,
            // since it never finishes its parent.
            webView.SetWebViewClient(new ActivityWebViewClient(this, record));
            OpenEmergencyRecordView view = new OpenEmergencyRecordView()
            {
                Model = record
            };
            string htmlText = view.GenerateString();
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlText, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// The back key always returns to MainActivity and closes this screen, whatever was below
        /// it in the stack.
        /// </summary>
        public override void OnBackPressed()
        {
            StartActivity(typeof(MainActivity));
            Finish();
        }

        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;

            ProgressDialog progressDialog;

            EmergencyRecord eRecord;

            public ActivityWebViewClient(Context ActivityContext, EmergencyRecord ERecord)
            {
                _context = ActivityContext;
                eRecord = ERecord;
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

                var urlSplit = url.Substring(prefix.Length).Split('?');

                string function = urlSplit[0];
                NameValueCollection parseData = HttpUtility.ParseQueryString(urlSplit[1]);

                if (function == "File")
                {
                    string Id = parseData["Id"];
                    // Id carries the record Id and attachment index joined by '|'. For example,
                    // "42|1" gives record "42" and attachment 1.
                    var Idsplit= Id.Split('|');

                    if (eRecord != null)
                    {
                        // Takes the first record whose RecordID matches. With no match, false is
                        // returned so the WebView handles the URL itself.
                        Record healthRecord = eRecord.HealthRecords.Where(r => r.RecordID == Idsplit[0]).FirstOrDefault();
                        if (healthRecord == null)
                        {
                            return false;
                        }

                        int attachmentIndex = 0;
                        // An empty or non-numeric index leaves 0, the first attachment; an index
                        // past the end throws below.
                        int.TryParse(Idsplit[1], out attachmentIndex);

                        // The attachment is handed to AttachmentActivity through
                        // UserState.CurrentFile, so it is set before the start call.
                        UserState.CurrentFile = healthRecord.Files[attachmentIndex];

                        _context.StartActivity(typeof(AttachmentActivity));
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (function == "Back" || function == "Login")
                {
                    // Back and Login start MainActivity without finishing this screen, unlike the
                    // back key in OnBackPressed.
                    _context.StartActivity(typeof(MainActivity));
                }

                // Other hybrid functions are consumed with no action.
                return true;
            }
        }
    }
}
