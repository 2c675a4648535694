/*
 * Opens the scan or X-ray link of the currently selected health record in a WebView.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Melviren.Core;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Scan / X-Ray", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ScanActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.scan);

            var webView = FindViewById<WebView>(Resource.Id.webviewscan);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webView.Settings.SetAppCacheEnabled(false);
            // A plain WebViewClient keeps links the page follows inside this WebView instead of
            // handing them to another app.
            webView.SetWebViewClient(new WebViewClient());

            // UserState.CurrentRecordID must match a record in UserState.HealthRecords. Otherwise
            // record is null and the next line throws.
            var record = UserState.HealthRecords.Records.Where(r => r.RecordID == UserState.CurrentRecordID).FirstOrDefault();
            webView.LoadUrl(record.ScanOrXRayLink);
        }
    }
}
