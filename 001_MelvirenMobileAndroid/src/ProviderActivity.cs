/*
 * Shows one health provider's details in a WebView and acts on the page's hybrid: links. OnCreate
 * treats UserState.CurrentRecordID as a list index. It picks the provider from either the user's
 * providers or the latest search results, depending on the IsSearchResult intent extra, and keeps
 * it in SelectedProvider. The nested client reads SelectedProvider to connect the provider to the
 * account, open its message thread or start a video room. It can also dial the page's number after
 * a confirmation dialog.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Webkit;
using Android.Content;

using Melviren.Core.Client;
using Melviren.Core.Response;
using Melviren.Mobile.Android.Views;
using System.Linq;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Health Provider", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProviderActivity : Activity
    {
        /// <summary>
        /// Public so the nested client can read it through _hrActivity; it is assigned once in
        /// OnCreate.
        /// </summary>
        public HealthProvider SelectedProvider;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.WebView);
            var webView = FindViewById<WebView>(Resource.Id.WebView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            var providerIndex = 0;
            // Here CurrentRecordID is a list index, not an id. A value that isn't numeric leaves
            // providerIndex at 0, which selects the first provider, while "3" selects the fourth.
            int.TryParse(UserState.CurrentRecordID, out providerIndex);

            HealthProvider HealthProvider = null;
            // The extra defaults to false when it is absent, so a launch without it reads the
            // user's own providers.
            bool searchResult = this.Intent.GetBooleanExtra("IsSearchResult", false);

            if (!searchResult)
            {
                HealthProvider = UserState.HealthProviders.Providers[providerIndex];
            }
            else
            {
                HealthProvider = UserState.HealthProvidersSearchResults.Providers[providerIndex];
                HealthProvider.IsSearchResult = true;
            }

            // Overwrites the value the search branch set, so IsSearchResult always mirrors the
            // intent extra.
            HealthProvider.IsSearchResult = searchResult;
            this.SelectedProvider = HealthProvider;

            // Trims only when a number is present, so null or empty numbers pass through
            // unchanged.
            if (!string.IsNullOrEmpty(HealthProvider.PhoneNumber))
            {
                HealthProvider.PhoneNumber = HealthProvider.PhoneNumber.Trim();
            }

            var providerDetail = new ProviderView()
            {
                Model = HealthProvider
            };

            var s = providerDetail.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", s, "text/html", "UTF-8", null);
        }

        class ActivityWebViewClient : WebViewClient
        {
            Context _context;
            ProviderActivity _hrActivity;
            ProgressDialog progressDialog;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                // The constructor accepts any Activity, but the cast requires a ProviderActivity
                // and throws InvalidCastException for any other type.
                _hrActivity = (ProviderActivity)HRActivity;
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
                var schemeString = "hybrid:";
                if (!url.StartsWith(schemeString))
                {
                    return false;
                }

                var actionAndparameters = url.Substring(schemeString.Length).Split('?');
                var action = actionAndparameters[0];
                var parameters = System.Web.HttpUtility.ParseQueryString(actionAndparameters[1]);

                // AddProvider, Back and Dial keep this activity alive. Every other non-empty
                // action finishes it after the switch, even when no case matches.
                if (action == "AddProvider")
                {
                    ConnectWithProvider();
                }
                else if (action == "Back")
                {
                    _hrActivity.OnBackPressed();
                }
                else if (action == "Dial")
                {
                    var number = parameters["Number"];
                    // ParseQueryString has already decoded the value, so this only turns literal
                    // "%20" sequences that remain into spaces, as in "0800%20123" becoming "0800
                    // 123".
                    number = number.Replace("%20", " ");
                    if (!string.IsNullOrEmpty(number))
                    {
                        this.CallNumberDialer(number);
                    }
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
                        case "LoadMessage":
                            // MessageActivity reads CurrentRecordID as the contact id and uses it
                            // to find this provider and its messages.
                            UserState.CurrentRecordID = _hrActivity.SelectedProvider.ID;
                            _context.StartActivity(typeof(MessageActivity));
                            break;
                        case "VideoConsultation":
                            // The provider's user id becomes the video room that RoomActivity
                            // reads from UserState.
                            UserState.VideoCallRoom = _hrActivity.SelectedProvider.ProviderUserID;
                            _context.StartActivity(typeof(RoomActivity));
                            break;
                    }
                    _hrActivity.Finish();
                }

                return true;
            }

            /// <summary>
            /// The dialog is titled with the number. "Cancel" sits on the positive button and only
            /// closes the dialog. "Call" sits on the negative button and sends ACTION_VIEW with a
            /// tel: URI, which opens the dialer with the number filled in.
            /// </summary>
            void CallNumberDialer(string number)
            {
                var builder = new AlertDialog.Builder(_context);
                builder.SetTitle(number);
                builder.SetMessage("Calls will be charged. Costs from mobiles will vary. Continue?");
                builder.SetCancelable(false);
                builder.SetPositiveButton("Cancel", (s, ev) =>
                {
                    return;
                });

                builder.SetNegativeButton("Call", (s, ev) =>
                {
                    _context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("tel:" + number)));
                });

                builder.Create().Show();
            }

            /// <summary>
            /// The spinner stays up during the request and is closed in each of the three branches.
            /// A null response shows a generic retry message, and a non-OK response shows the
            /// server's message.
            /// </summary>
            async void ConnectWithProvider()
            {
                this.ShowProgressDialog("Adding...");
                var response = await MelvirenHttpClient.ConnectWithHealthProvider(_hrActivity.SelectedProvider);

                if (response == null)
                {
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Melviren");
                    builder.SetMessage("There was problem adding this provider to your account. Please try again.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", (s, ev) =>
                    {
                        return;
                    });

                    builder.Create().Show();
                    this.CloseProgressDialog();
                }
                else if (response.Message == "OK")
                {
                    // After a successful connect, the search results are dropped and the returned
                    // provider list replaces UserState.HealthProviders before the list screen
                    // opens.
                    UserState.HealthProvidersSearchResults = null;
                    UserState.HealthProviders = response;
                    this.CloseProgressDialog();
                    _context.StartActivity(typeof(HealthProvidersActivity));
                    _hrActivity.Finish();
                }
                else
                {
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Melviren");
                    builder.SetMessage(response.Message);
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", (s, ev) =>
                    {
                        return;
                    });

                    builder.Create().Show();
                    this.CloseProgressDialog();
                }
            }
        }
    }
}
