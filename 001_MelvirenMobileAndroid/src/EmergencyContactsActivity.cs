/*
 * Shows the emergency contacts page as HTML generated from the user's health records and turns
 * links with the 'hybrid:' scheme into app navigation. The nested client takes the action name
 * before any '?' and maps it to an activity. Ordinary URLs load in the web view as usual, and the
 * asset base URL lets the page use bundled files by relative path.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Emergency Contacts", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class EmergencyContactsActivity : Activity
    {
        /// <summary>
        /// Serves this screen only; it keeps the activity so it can go back or finish it, and it
        /// sets up its progress dialog as a spinner that cannot be cancelled.
        /// </summary>
        class ActivityWebViewClient : WebViewClient
        {
            readonly Context _context;
            ProgressDialog progressDialog;
            EmergencyContactsActivity _activity;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _activity = (EmergencyContactsActivity)HRActivity;
                progressDialog = new ProgressDialog(_context);
                progressDialog.Indeterminate = true;
                progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                progressDialog.SetCancelable(false);
            }
            void ShowProgressDialog(string text)
            {
                progressDialog.SetMessage(text);
                progressDialog.Show();
            }
            void CloseProgressDialog()
            {
                progressDialog.Dismiss();
            }
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                var prefix = "hybrid:";

                if (!url.StartsWith(prefix))
                {
                    return false;
                }
                // For 'hybrid:Home?x=1' this gives action 'Home'. A URL without '?' still splits
                // into one element, so data[0] always exists and no query is needed.
                var data = url.Substring(prefix.Length).Split('?');
                var action = data[0];
                
                if (action == "Back")
                {
                    // 'Back' uses the activity's normal back handling instead of starting a
                    // screen.
                    _activity.OnBackPressed();
                }
                else if (!string.IsNullOrEmpty(action))
                {
                    // An unknown action starts nothing but still reaches Finish below, so the
                    // screen closes.
                    switch (action)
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
                        default:
                            break;
                    }
                    _activity.Finish();

                }
                
                // Returning true keeps the web view from loading any hybrid URL itself, even one
                // that matched no action.
                return true;
            }

        }



        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.WebViewLayout);
            var webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            // The page is built once here from the records as they are now, and it is not rebuilt
            // while the activity lives.
            var view = new Melviren.Mobile.Android.Views.EmergencyContactsView() { Model = UserState.HealthRecords.Records };

            //Load the string

            var html = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }
    }
}
