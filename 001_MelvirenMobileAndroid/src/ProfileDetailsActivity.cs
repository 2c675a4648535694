/*
 * Shows the logged-in user's profile as generated HTML and handles 'hybrid:' links from it. 'Back'
 * uses the activity's back handling. The menu actions open their screen and finish this one, and
 * any other non-empty action also finishes it without opening anything. A private helper asks for
 * confirmation before opening the dialer for a number.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Uri = Android.Net.Uri;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Your Profile", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProfileDetailsActivity : Activity
    {
        class ActivityWebViewClient : WebViewClient
        {
            readonly Context _context;
            ProgressDialog progressDialog;
            Activity _hrActivity;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;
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
                // Only the part before '?' is used and the query is never parsed, so links without
                // one work too.
                var data = url.Substring(prefix.Length).Split('?');
                var action = data[0];
                if(action == "Back")
                {
                    _hrActivity.OnBackPressed();
                }
                else if (!string.IsNullOrEmpty(action))
                {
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
                    // Finish runs after StartActivity, so going back from the new screen does not
                    // return here.
                    _hrActivity.Finish();
                    
                }

                return true;
            }

            /// <summary>
            /// The button labelled 'Call' is the negative button, and it alone opens the dialer
            /// with a tel: URI. The dialog cannot be dismissed by back or by tapping outside, so
            /// the user must choose one of the two buttons.
            /// </summary>
            private void CallNumberDialer(string number)
            {
                var ask = new AlertDialog.Builder(_context);

                ask.SetTitle(number);
                ask.SetMessage("Calls will be charged. Costs from mobiles will vary. Continue?");
                ask.SetCancelable(false);
                ask.SetPositiveButton("Cancel", (s, ev) => {  });
                ask.SetNegativeButton("Call", (s, ev) => {
                    _context.StartActivity(new Intent(Intent.ActionView, Uri.Parse("tel:" + number)));
                });
                ask.Create().Show();
            }
        }



        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.WebViewLayout);
            var webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            // The placeholder 'Select an Item' is written back as an empty string on the shared
            // user object, so the page and any later reader of LoggedInUser see no gender.
            if(UserState.LoggedInUser.Gender == "Select an Item") { UserState.LoggedInUser.Gender = ""; }

            var view = new Melviren.Mobile.Android.Views.ProfileDetailsView() { Model = UserState.LoggedInUser };

            //Load the string

            var html = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }
    }
}
