/*
 * Shows the provider search form in a WebView and runs the search it posts. OnCreate renders
 * FindProvidersView with the English names of the regions of all specific cultures, de-duplicated
 * because several cultures share one region. The nested WebViewClient takes over every "hybrid:"
 * navigation. On "Search" it sends the posted fields to MelvirenHttpClient.SearchHealthProviders
 * behind a spinner, then either shows the failure or stores the results in UserState, opens
 * HealthProvidersActivity and closes this form.
 */
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Melviren.Core.Client;
using Melviren.Core.Request;
using Melviren.Mobile.Android.Views;

namespace Melviren.Mobile.Android
{
    /// <summary>
    /// The provider search form. Its results go to UserState.HealthProvidersSearchResults and are
    /// listed by HealthProvidersActivity in search mode.
    /// </summary>
    [Activity(Label = "Find Provider", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FindProvidersActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebViewLayout);
            WebView webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this));

            // The country list offers every country the phone knows by its English name.
            var countries = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(c => new RegionInfo(c.Name).EnglishName)
                .Distinct()
                .OrderBy(c => c)
                .ToList();

            FindProvidersView view = new FindProvidersView()
            {
                Model = countries
            };
            string htmlText = view.GenerateString();
            // The asset base URL lets relative style sheet, script and image paths in the HTML
            // resolve to files in the app's assets folder.
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlText, "text/html", "UTF-8", null);
        }

        private class ActivityWebViewClient : WebViewClient
        {
            private FindProvidersActivity _parent;

            /// <summary>
            /// Created once per client and reused for each search; it cannot be cancelled, so it
            /// stays up until the awaited search returns.
            /// </summary>
            ProgressDialog progressDialog;

            public ActivityWebViewClient(FindProvidersActivity ParentActivity)
            {
                _parent = ParentActivity;
                progressDialog = new ProgressDialog(_parent)
                {
                    Indeterminate = true
                };
                progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                progressDialog.SetCancelable(false);
            }

            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string prefix = "hybrid:";

                // Non-hybrid URLs return false so the WebView loads them itself; any hybrid: URL
                // returns true and is consumed even when its action is unknown.
                if (!url.StartsWith(prefix))
                {
                    return false;
                }

                // For "hybrid:Search?country=Spain&postcode=123" this gives "Search" and
                // "country=Spain&postcode=123"; a Search URL must carry a '?', since urlSplit[1]
                // is read without a check.
                var urlSplit = url.Substring(prefix.Length).Split('?');

                if (urlSplit[0] == "Search")
                {
                    // ParseQueryString URL-decodes the values; a field missing from the query
                    // reaches the request as null.
                    Search(HttpUtility.ParseQueryString(urlSplit[1]));
                }

                return true;
            }

            private async void Search(NameValueCollection parseData)
            {
                progressDialog.SetMessage("Searching...");
                progressDialog.Show();

                var results = await MelvirenHttpClient.SearchHealthProviders(new ProviderSearch()
                {
                    ServiceType = parseData["serviceType"],
                    ProviderType = parseData["providerType"],
                    Postcode = parseData["postcode"],
                    Country = parseData["country"]
                });

                progressDialog.Dismiss();

                // A null result counts as a failed request and gets a fixed message; any Message
                // other than "OK" is shown as the server sent it.
                if (results == null || results.Message != "OK")
                {
                    var builder = new AlertDialog.Builder(_parent);
                    builder.SetTitle("Melviren");
                    builder.SetMessage(results == null ? "There was problem searching for providers. Please try again." : results.Message);
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate { });
                    builder.Create().Show();
                }
                else
                {
                    // The results are stored before the next activity starts because that activity
                    // reads them from UserState; Finish keeps Back from returning to this form.
                    UserState.HealthProvidersSearchResults = results;

                    var resultsIntent = new Intent(_parent, typeof(HealthProvidersActivity));
                    resultsIntent.PutExtra("IsSearchResult", true);
                    _parent.StartActivity(resultsIntent);
                    _parent.Finish();
                }
            }
        }
    }
}
