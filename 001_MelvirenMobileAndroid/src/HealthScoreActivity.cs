/*
 * Shows the user's current health score on a WebView page, with how far it moved from the last
 * stored score, the latest weight reading and today's step count. OnCreate reads the last score
 * from the "Melviren" shared preferences and reads the score and health records already placed in
 * UserState. It fills a HealthScoreBreakdown, renders it to HTML and loads that with the app's
 * asset folder as base. The nested WebView client intercepts "hybrid:" links from the page and
 * starts the matching activity.
 */
using System;
using System.Linq;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;

using Melviren.Core.Response;
using Melviren.Mobile.Android.Views;
using System.Web;
using System.Collections.Specialized;
using Melviren.Core.Client;
using Android.Content.Res;
using Melviren.Core.Request;
using Android.Util;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "HealthScore", ScreenOrientation = ScreenOrientation.Portrait)]
    public class HealthScoreActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.webview);
            global::Android.Webkit.WebView webView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new HealthScoreWebViewClient(this));

            ISharedPreferences userDetails = this.GetSharedPreferences("Melviren", FileCreationMode.Private);
            // A missing preference yields 50, and the zero check below also maps a stored 0 to 50,
            // so the movement is never measured against a zero baseline.
            float fLastScore = userDetails.GetFloat("LastHealthScore", 50);
            // UserState.MyHealthScore must hold text that parses as a double under the current
            // culture; the same text is passed to the view unchanged.
            double dTodayScore = double.Parse(UserState.MyHealthScore);

            HealthScoreBreakdown breakdown = new HealthScoreBreakdown();
            breakdown.HealthScore = UserState.MyHealthScore;
            breakdown.Steps = "0";
            breakdown.Weight = "0";

            if (fLastScore == 0)
            {
                fLastScore = 50;
            }
            
            // Example: today 62.54 against a baseline of 50 gives 12.54, shown as up 12.5. Today
            // 48.34 gives -1.66, rounded to -1.7 and shown as down 1.7 once the minus sign is
            // stripped. A movement of exactly 0 takes the down branch and shows 0.
            double dMovement = dTodayScore - fLastScore;
            if (dMovement > 0)
            {
                breakdown.UpMovement = Math.Round(dMovement, 1).ToString();
            }
            else
            {
                breakdown.DownMovement = Math.Round(dMovement, 1).ToString();
                breakdown.DownMovement = breakdown.DownMovement.Replace("-", "");
            }

            // Add the weight data.
            Record WeightRecord = UserState.HealthRecords.Records.FirstOrDefault(r => r.Category == "Weight");
            if (WeightRecord != null)
            {
                breakdown.Weight = WeightRecord.Description.Reading;
                // An unparsable reading stays as raw text; a numeric one is rounded to two
                // decimals, so 81.456 becomes 81.46.
                if (double.TryParse(breakdown.Weight, out double dWeight))
                {
                    breakdown.Weight = Math.Round(dWeight, 2).ToString();
                }
            }

            // Add the steps data.
            Record StepsRecord = UserState.HealthRecords.Records.FirstOrDefault(r => r.Category == "Exercise" && r.Date == DateTime.Today.ToString("dd/MM/yyyy"));
            // Only an Exercise record whose Date string exactly equals today in dd/MM/yyyy form
            // counts. Without one, or when its Steps text is empty, steps stay at "0".
            if (StepsRecord != null)
            {
                if (!string.IsNullOrEmpty(StepsRecord.Description.Steps))
                {
                    breakdown.Steps = StepsRecord.Description.Steps;
                }
            }

            HealthScoreView view = new HealthScoreView();
            view.Model = breakdown;
            string html = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }

        class HealthScoreWebViewClient : WebViewClient
        {
            Context _context;
            private ProgressDialog progressDialog;

            public HealthScoreWebViewClient(Context ActivityContext)
            {
                _context = ActivityContext;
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

            /// <summary>
            /// Links of the form hybrid:Action?query are treated as commands. Returning false lets
            /// the WebView load any other URL itself, while true stops navigation. The text after
            /// the scheme must contain a '?', because parts[1] is read unconditionally. Unknown
            /// actions do nothing but are still consumed.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView webView, string url)
            {
                var scheme = "hybrid:";
                if (!url.StartsWith(scheme))
                {
                    return false;
                }

                var parts = url.Substring(scheme.Length).Split('?');
                var action = parts[0];
                NameValueCollection queryString = HttpUtility.ParseQueryString(parts[1]);
                if (action == "WellnessSettings")
                {
                    // StartActivity runs on the HealthScoreActivity passed to the constructor, so
                    // the new screen opens on top of this one without finishing it.
                    _context.StartActivity(typeof(WellnessSettingsActivity));
                }
                else if (action == "Home")
                {
                    _context.StartActivity(typeof(ProfileActivity));
                }
                else if (action == "CheckSymptoms")
                {
                    LoadSymptoms();
                }

                return true;
            }

            async void LoadSymptoms()
            {
                _context.StartActivity(typeof(SymptomCheckerActivity));
            }
        }
    }
}
