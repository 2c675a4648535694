/*
 * Lets the user share the current record, named by UserState.CurrentRecordID, with a health
 * provider or a connected friend chosen from a generated HTML list. A 'hybrid:Provider' or
 * 'hybrid:Friend' link carries an index into the same lists the page was built from. A
 * confirmation dialog then calls the matching ShareRecords overload. Each overload sends one
 * sharing request to the recipient's email and shows a spinner while waiting. It then reports the
 * result in a dialog, and only a reply message of 'OK' counts as success and takes the user back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Melviren.Core.Client;
using Melviren.Core.Request;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Share Records", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShareProviderActivity : Activity
    {
        /// <summary>
        /// Handles both navigation and sharing. It holds the activity for back and finish calls and
        /// one progress dialog that every share reuses.
        /// </summary>
        class ActivityWebViewClient : WebViewClient
        {
            readonly Context _context;
            Activity _activity;
            ProgressDialog progressDialog;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _activity = HRActivity;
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
                var data = url.Substring(prefix.Length).Split('?');

                var action = data[0];
                // data[1] is read for every hybrid link, so each link here must carry a '?' query.
                // For example, 'hybrid:Friend?Id=2' gives action 'Friend' and Id '2'.
                var query = System.Web.HttpUtility.ParseQueryString(data[1]);

                if (action == "Provider")
                {
                    int providerID = 0;
                    // A missing or non-numeric Id becomes 0 and selects the first provider; the Id
                    // is a position in the list, not a provider key.
                    int.TryParse(query["Id"], out providerID);

                    // The position is meaningful only because OnCreate gave the page this same
                    // Providers list in the same order.
                    var selectedProvider = UserState.HealthProviders.Providers[providerID];

                    AlertDialog.Builder providerDialog = new AlertDialog.Builder(_context);
                    providerDialog.SetTitle("Melviren");
                    providerDialog.SetMessage("Are you sure you wish to share the record with the selected health provider? Click OK to continue");
                    providerDialog.SetCancelable(false);
                    // The provider is captured now, and nothing is sent until OK is pressed.
                    providerDialog.SetPositiveButton("OK", (s, ev) => { ShareRecords(selectedProvider); });
                    providerDialog.SetNegativeButton("Cancel", (s, ev) => { });

                    providerDialog.Create().Show();

                }
                else if (action == "Friend")
                {
                    int friendID = 0;
                    int.TryParse(query["Id"], out friendID);

                    // Friends are filtered to connected ones before indexing, as OnCreate does for
                    // the page. So Id 2 means the third connected friend, not the third friend
                    // overall.
                    var selectedFriend = UserState.Friends.Friends.Where(f => f.IsConnected).ToList()[friendID];

                    AlertDialog.Builder friendDialog = new AlertDialog.Builder(_context);
                    friendDialog.SetTitle("Melviren");
                    friendDialog.SetMessage("Are you sure you wish to share the record with the selected friend / family member? Click OK to continue");
                    friendDialog.SetCancelable(false);
                    friendDialog.SetPositiveButton("OK", (s, ev) => { ShareRecords(selectedFriend); });
                    friendDialog.SetNegativeButton("Cancel", (s, ev) => { });

                    friendDialog.Create().Show();
                }
                else if (action == "Back")
                {
                    // 'Back' returns through the activity's normal back handling without finishing
                    // it here.
                    _activity.OnBackPressed();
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
                    // Every other non-empty action, known or not, closes this screen after any new
                    // one is started.
                    _activity.Finish();

                }

                return true;
            }

            /// <summary>
            /// Sends one request for the single current record. Guid.Parse throws on an ID that is
            /// not in GUID form, which ends the method before any dialog is built.
            /// </summary>
            private async void ShareRecords(HealthProvider selectedProvider)
            {
                List<Guid> recordList = new List<Guid>();
                recordList.Add(Guid.Parse(UserState.CurrentRecordID));

                AlertDialog.Builder builder = new AlertDialog.Builder(_context);
                builder.SetTitle("Melviren");
                builder.SetCancelable(false);


                // Without an email there is no one to send to, so no request is made and the user
                // is told why.
                if (!string.IsNullOrEmpty(selectedProvider.Email))
                {
                    var request = new SharingRequest();
                    request.EmailAddress = selectedProvider.Email;
                    request.Records = recordList;
                    // The provider's main contact becomes the forename, and the surname is a
                    // single space rather than empty.
                    request.Forename = selectedProvider.MainContact;
                    request.Surname = " ";
                    // The spinner stays up while the request is awaited and is dismissed as soon
                    // as the call returns, before any result dialog appears.
                    ShowProgressDialog("Sharing record...");
                    var result = await MelvirenHttpClient.SharingRequest(request);
                    CloseProgressDialog();
                    // A null result is reported as a connection failure. Any message other than
                    // 'OK' is shown exactly as the server sent it.
                    if (result == null)
                    {
                        builder.SetMessage("Unable to connect to Melviren. Please try again.");
                        builder.SetPositiveButton("OK", (s, e) => { });
                        builder.Create().Show();
                    }
                    else
                    {
                        if (result.Message != "OK")
                        {
                            builder.SetMessage(result.Message);
                            builder.SetPositiveButton("OK", (s, e) => { });
                            builder.Create().Show();
                        }
                        else
                        {
                            builder.SetMessage("The selected record has been shared with this health provider. They will receive an email with details of sharing request.");
                            // After a successful share the screen goes back to the record once the
                            // confirmation has been read.
                            builder.SetPositiveButton("OK", (s, e) => { _activity.OnBackPressed(); });
                            builder.Create().Show();
                        }
                    }

                }
                else
                {
                    builder.SetMessage("The selected record could not be shared as we do no have an email address for the health provider.");
                    builder.SetPositiveButton("OK", (s, e) => { });
                    builder.Create().Show();
                }
                                       
            }

            /// <summary>
            /// Same flow as the provider overload, but with the friend's name as forename and
            /// friend-specific messages.
            /// </summary>
            private async void ShareRecords(UserFriend selectedFriend)
            {
                List<Guid> recordList = new List<Guid>();
                recordList.Add(Guid.Parse(UserState.CurrentRecordID));

                AlertDialog.Builder builder = new AlertDialog.Builder(_context);
                builder.SetTitle("Melviren");
                builder.SetCancelable(false);


                if (!string.IsNullOrEmpty(selectedFriend.Email))
                {
                    var request = new SharingRequest();
                    request.EmailAddress = selectedFriend.Email;
                    request.Records = recordList;
                    request.Forename = selectedFriend.Name;
                    request.Surname = " ";
                    ShowProgressDialog("Sharing record...");
                    var result = await MelvirenHttpClient.SharingRequest(request);
                    CloseProgressDialog();
                    if (result == null)
                    {
                        builder.SetMessage("Unable to connect to Melviren. Please try again.");
                        builder.SetPositiveButton("OK", (s, e) => { });
                        builder.Create().Show();
                    }
                    else
                    {
                        if (result.Message != "OK")
                        {
                            builder.SetMessage(result.Message);
                            builder.SetPositiveButton("OK", (s, e) => { });
                            builder.Create().Show();
                        }
                        else
                        {
                            builder.SetMessage("The selected record has been shared with your friend / family member. They will receive an email with details of sharing request.");
                            // As for providers, going back waits until the confirmation is
                            // acknowledged.
                            builder.SetPositiveButton("OK", (s, e) => { _activity.OnBackPressed(); });
                            builder.Create().Show();
                        }
                    }

                }
                else
                {
                    builder.SetMessage("The selected record could not be shared as we do no have an email address for your friend / family member.");
                    builder.SetPositiveButton("OK", (s, e) => { });
                    builder.Create().Show();
                }

            }
        }



        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.WebViewLayout);
            var webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            // Holds the connected friends and all providers. The link handler rebuilds lists the
            // same way, so the order here fixes what each Id means.
            var viewModel = new ProviderResultsModel();
            viewModel.Friends = UserState.Friends.Friends.Where(f => f.IsConnected).ToList();
            viewModel.Providers = UserState.HealthProviders.Providers;

            var view = new Melviren.Mobile.Android.Views.ShareProviderView() { Model = viewModel };

            //Load the string

            var html = view.GenerateString();

            // The asset base URL lets the generated page refer to bundled files by relative path.
            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }
    }
}
