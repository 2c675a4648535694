/*
 * Loads the user's wellness settings from the server, renders them into a WebView and sends edited
 * values back. OnCreate starts LoadSettings, which shows a spinner and fetches the settings. Only
 * when the response Message is "OK" does it attach the nested client and load the generated page.
 * The client handles hybrid: links: UpdateSettings posts the five fields, refreshes the stored
 * health score and opens the profile screen, while other actions go back or open other app
 * screens.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;
using Android.OS;

using Melviren.Mobile.Android.Views;
using System.Net.Http;
using Melviren.Core;
using Melviren.Core.Response;
using Melviren.Core.Client;
using System.Web;
using System.Collections.Specialized;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Wellness Settings", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WellnessSettingsActivity : Activity
    {
        global::Android.Webkit.WebView webView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.webview);
            webView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;

            // LoadSettings is async void, so OnCreate returns while the request runs, and the page
            // stays empty until it completes.
            LoadSettings();
        }

        async void LoadSettings()
        {
            ProgressDialog progressDialog = new ProgressDialog(this);
            progressDialog.Indeterminate = true;
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetCancelable(false);
            progressDialog.SetMessage("Loading");
            progressDialog.Show();

            WellnessSettings wellnessSettings = await MelvirenHttpClient.GetWellnessSettings();
            if (wellnessSettings == null)
            {
                progressDialog.Dismiss();
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Melviren");
                alert.SetMessage("There was problem loading the Wellness Settings. Please try again.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", delegate
                {
                    return;
                });
                alert.Create().Show();
            }
            else if (wellnessSettings.Message == "OK")
            {
                progressDialog.Dismiss();
                // The client is attached only here, so hybrid: links are intercepted only after
                // the settings loaded with an OK message. The activity is passed twice: as the
                // context for dialogs and new screens, and as the activity whose back handling the
                // Back action triggers.
                webView.SetWebViewClient(new ActivityWebViewClient(this, this));

                WellnessSettingsView view = new WellnessSettingsView();
                view.Model = wellnessSettings;
                string html = view.GenerateString();

                webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
            }
            else
            {
                progressDialog.Dismiss();
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Melviren");
                alert.SetMessage(wellnessSettings.Message);
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", delegate
                {
                    return;
                });
                alert.Create().Show();
            }
        }

        class ActivityWebViewClient : WebViewClient
        {
            Context _context;
            Activity _hrActivity;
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

            void ShowProgressDialog(string text)
            {
                progressDialog.SetMessage(text);
                progressDialog.Show();
            }

            void CloseProgressDialog()
            {
                progressDialog.Dismiss();
            }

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
                // The if-chain and the switch below are both checked for every action. Back and
                // UpdateSettings match no switch case, and the navigation actions match nothing in
                // the if-chain, so each known action is handled once.
                if (action == "Back")
                {
                    // Runs the activity's back handling as if the hardware back button had been
                    // pressed.
                    _hrActivity.OnBackPressed();
                }
                else if (action == "UpdateSettings")
                {
                    // NameValueCollection returns null for a missing key, so any field absent from
                    // the link is sent as null.
                    UpdateSettings(queryString["Height"], queryString["Smoking"], queryString["Alcohol"], queryString["Nutrition"], queryString["Diet"]);
                }

                if (!string.IsNullOrEmpty(action))
                {
                    switch (action)
                    {
                        case "Home":
                            _context.StartActivity(typeof(ProfileActivity));
                            break;
                        case "ConnectDevices":
                            _context.StartActivity(typeof(ConnectDevicesActivity));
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
                    }
                }

                return true;
            }

            /// <summary>
            /// Builds a settings object from the page values, with SmokingStatus mapped to the
            /// Smoker property, and posts it behind a spinner. On an OK response the health score
            /// is fetched again and stored only if its own Message is "OK", so a failed refresh
            /// keeps the previous score; the profile screen then opens. A null or non-OK response
            /// shows an alert instead, and the final CloseProgressDialog dismisses the spinner on
            /// those paths.
            /// </summary>
            async void UpdateSettings(string Height, string SmokingStatus, string AlcoholConsumption, string Nutrition, string Diet)
            {
                WellnessSettings wellnessSettings = new WellnessSettings();
                wellnessSettings.Height = Height;
                wellnessSettings.Nutrition = Nutrition;
                wellnessSettings.Diet = Diet;
                wellnessSettings.AlcoholConsumption = AlcoholConsumption;
                wellnessSettings.Smoker = SmokingStatus;

                ShowProgressDialog("Updating...");
                WellnessSettings response = await MelvirenHttpClient.UpdateWellnessSettings(wellnessSettings);
                if (response == null)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                    alert.SetTitle("Melviren");
                    alert.SetMessage("There was problem updating the Wellness Settings. Please try again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", delegate
                    {
                        return;
                    });
                    alert.Create().Show();
                }
                else if (response.Message == "OK")
                {
                    // Get latest Health Score
                    HealthScore score = await MelvirenHttpClient.GetHealthScore();
                    if (score != null && score.Message == "OK")
                    {
                        UserState.MyHealthScore = score.Score.ToString();
                    }

                    CloseProgressDialog();
                    _context.StartActivity(typeof(ProfileActivity));
                }
                else
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                    alert.SetTitle("Melviren");
                    alert.SetMessage(response.Message);
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", delegate
                    {
                        return;
                    });
                    alert.Create().Show();
                }

                CloseProgressDialog();
            }
        }
    }
}
