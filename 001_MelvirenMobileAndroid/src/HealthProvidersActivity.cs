/*
 * Renders the provider list as generated HTML in a WebView and turns in-page "hybrid:" links into
 * native screen changes. OnCreate reads the provider list from UserState. When the starting Intent
 * carries IsSearchResult it uses the search-results list; otherwise it adds the user's connected
 * friends to the model. The nested WebViewClient reads that same choice back through
 * ShowingSearchResults, so tapping a provider passes it on to ProviderActivity. Detail screens
 * open on top of this one, while top-level sections replace it by finishing it.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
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
    [Activity(Label = "Health Providers", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HealthProvidersActivity : Activity
    {
        /// <summary>
        /// Set in OnCreate from the Intent's IsSearchResult extra, which is false when absent. The
        /// web client reads it to forward the same flag when a provider is opened.
        /// </summary>
        public bool ShowingSearchResults;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebViewLayout);
            WebView webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            // The client gets this activity twice: as the Context for starting activities and as
            // the parent it can finish.
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));
            // Assumes UserState.HealthProviders is non-null; MessagesActivity, AddEditRecordActivity
            // and NewHealthSnapshotActivity fill in an empty one.
            var providers = UserState.HealthProviders.Providers;
            ProviderResultsModel model = new ProviderResultsModel();
            ShowingSearchResults = this.Intent.GetBooleanExtra("IsSearchResult", false);
            if (ShowingSearchResults)
            {
                // Search results replace the provider list, and friends are left unset in this
                // mode, so the page gets no friend list.
                providers = UserState.HealthProvidersSearchResults.Providers;
                model.IsSearchResult = true;
            }
            else
            {
                // Only connected friends are kept. ToList takes a copy at page-build time, so
                // later changes to UserState.Friends don't show until the screen is rebuilt.
                model.Friends = UserState.Friends.Friends.Where(f => f.IsConnected).ToList();
            }
            
            model.Providers = providers;            

            HealthProvidersView view = new HealthProvidersView()
            {
                Model = model
            };
            string htmlText = view.GenerateString();
            // The asset base URL makes relative paths in the generated HTML resolve against the
            // app's assets folder.
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlText, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Intercepts link loads from the page. URLs of the form hybrid:Function?query pick a
        /// native action, and every other URL loads in the WebView as usual.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;

            /// <summary>
            /// Spinner dialog the user cannot cancel. ShowProgressDialog sets its message and shows
            /// it, and CloseProgressDialog dismisses it.
            /// </summary>
            ProgressDialog progressDialog;

            HealthProvidersActivity _parent;

            public ActivityWebViewClient(Context ActivityContext, Activity ParentActivity)
            {
                _context = ActivityContext;
                _parent = (HealthProvidersActivity)ParentActivity;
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

                // For hybrid:Provider?Id=7 this yields function "Provider" and query "Id=7".
                // urlSplit[1] is read directly, so hybrid URLs are expected to carry a '?' part.
                var urlSplit = url.Substring(prefix.Length).Split('?');

                string function = urlSplit[0];
                // ParseQueryString URL-decodes the values, and a key that is not present reads
                // back as null.
                NameValueCollection parseData = HttpUtility.ParseQueryString(urlSplit[1]);

                if (function == "Provider")
                {
                    // The chosen Id goes through shared UserState rather than the Intent, so it
                    // must be set before ProviderActivity starts.
                    UserState.CurrentRecordID = parseData["Id"];

                    if (_parent.ShowingSearchResults)
                    {
                        var providerIntent = new Intent(_context, typeof(ProviderActivity));
                        providerIntent.PutExtra("IsSearchResult", true);
                        // This activity is not finished, so back returns to the list.
                        _context.StartActivity(providerIntent);
                    }
                    else
                    {
                        _context.StartActivity(typeof(ProviderActivity));
                    }                    
                }
                else if (function == "Friend")
                {
                    // As with providers, the friend's Id travels through UserState.CurrentRecordID
                    // and this list stays underneath.
                    UserState.CurrentRecordID = parseData["Id"];

                    var friendIntent = new Intent(_context, typeof(FriendActivity));
                    friendIntent.PutExtra("IsFriendRequest", false);
                    _context.StartActivity(friendIntent);
                }
                else if (function == "Back")
                {
                    // Back defers to this activity's normal back handling instead of starting a
                    // screen.
                    _parent.OnBackPressed();
                }
                else if (function == "Home")
                {
                    _context.StartActivity(typeof(ProfileActivity));
                    // Top-level sections finish this activity after starting the next, so section
                    // screens replace one another instead of piling up.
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
                    // Starting Providers from here builds a new instance without the
                    // IsSearchResult extra, so it shows the full provider list rather than search
                    // results.
                    _context.StartActivity(typeof(HealthProvidersActivity));
                    _parent.Finish();
                }
                else if (function == "Messages")
                {
                    _context.StartActivity(typeof(MessagesActivity));
                    _parent.Finish();
                }
                else if (function == "FindProvider")
                {
                    _context.StartActivity(typeof(FindProvidersActivity));
                    _parent.Finish();
                }
                
                else if (function == "FriendRequests")
                {
                    _context.StartActivity(typeof(FriendRequestsActivity));
                    _parent.Finish();
                }

                // Returning true for every hybrid URL, including unknown functions, keeps the
                // WebView from trying to load it.
                return true;
            }
        }
    }
}
