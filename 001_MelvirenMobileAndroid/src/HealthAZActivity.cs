/*
 * Loads a remote conditions page for category A into a portrait-locked web view with JavaScript
 * turned on. A private client answers every link navigation so the web view never leaves that
 * page.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Health A - Z", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HealthAZActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_web);

            var webView = FindViewById<WebView>(Resource.Id.backgroundWebView);

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetRenderPriority(global::Android.Webkit.WebSettings.RenderPriority.High);
            // With the app cache off, the page is not served from the web view's app cache.
            webView.Settings.SetAppCacheEnabled(false);
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            webView.LoadUrl("https://api-bridge.example/conditions/?uid=YOUR_UID_HERE&category=A");
        }


        /// <summary>
        /// Web view client that takes over link navigation for this activity's page.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            private Context _context;
            private Activity _hrActivity;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;
            }

            /// <summary>
            /// Returning true tells the web view the host has handled the URL. Since nothing else
            /// is done here, tapping a link leaves the current page in place.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                return true;
            }
        }

    }
}
