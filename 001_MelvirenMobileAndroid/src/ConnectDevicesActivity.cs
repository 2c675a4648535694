/*
 * Shows the service's device-connection page inside a WebView, signed in as the current user.
 * OnCreate clears the WebView's cookies and copies in the auth cookies held by the shared HTTP
 * client. It then loads the page with the logged-in user's ID in the query string. The nested
 * client keeps navigation inside the WebView, except that URLs containing "google." are handed to
 * another app.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Android.Content;
using Android.Content.PM;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Connect Your Devices", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConnectDevicesActivity : Activity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ConnectDevices);
            var webView = FindViewById<WebView>(Resource.Id.deviceswebview);

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webView.Settings.SetAppCacheEnabled(false);

            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            //Set the cookie for the url and load it in the webview
            var cookieManager = global::Android.Webkit.CookieManager.Instance;
            cookieManager.SetAcceptCookie(true);
            // Removing all cookies first leaves only the cookies copied below.
            cookieManager.RemoveAllCookie();

            // Each cookie for the service address is written as "name=value" under its own domain,
            // so the WebView sends the same session as the HTTP client.
            var cookies = Core.Client.MelvirenHttpClient.AuthCookies.GetCookies(new System.Uri("https://app.melviren.com/"));

            for (int i = 0; i < cookies.Count; i++)
            {
                var cookieValue = cookies[i].Value;
                var cookieDomain = cookies[i].Domain;
                var cookieName = cookies[i].Name;
                cookieManager.SetCookie(cookieDomain, cookieName + "=" + cookieValue);
            }

            webView.LoadUrl("https://app.healthportal.example/embeddedportal/connectdevices/?normalfont=1&hidetitle=1&ID=" + UserState.LoggedInUser.ID);

        }

        class ActivityWebViewClient : WebViewClient
        {
            private Context _context;
            private Activity _hrActivity;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;
            }

            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {

                // Matching URLs open through an ACTION_VIEW intent in whichever app handles them.
                // Every other URL is loaded in this WebView. Returning true keeps the WebView from
                // handling the URL a second time.
                if (url.Contains("google."))
                {    // Check contain string for the url
                    var uri = global::Android.Net.Uri.Parse(url);
                    Intent intent = new Intent(Intent.ActionView, uri);
                    _context.StartActivity(intent);
                }
                else
                {
                    webView.LoadUrl(url);
                }

                return true;

            }

        }

    }
}
