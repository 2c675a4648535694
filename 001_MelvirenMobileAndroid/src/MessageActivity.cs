/*
 * Shows the conversation between the user and one provider or friend in a WebView and sends new
 * messages from it. OnCreate reads UserState.CurrentRecordID as that contact's id and looks first
 * among health providers, then among friends. When neither matches, it falls back to the name
 * "Melviren" with no email. The stored private messages are filtered by the resulting name and
 * rendered through MessageView. The nested ActivityWebViewClient handles hybrid: links for going
 * back, sending a message and navigating.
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
    [Activity(Label = "Message", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class MessageActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.WebView);
            var webView = FindViewById<WebView>(Resource.Id.WebView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            string providerName = "Melviren";
            string providerEmail = string.Empty;

            // Here CurrentRecordID holds a contact id, which ProviderActivity sets to the
            // provider's ID before starting this activity for LoadMessage.
            var provider = UserState.HealthProviders.Providers.FirstOrDefault(p => p.ID == UserState.CurrentRecordID);
            if (provider == null)
            {
                var friend = UserState.Friends.Friends.FirstOrDefault(f => f.ID == UserState.CurrentRecordID);
                if (friend != null)
                {
                    providerName = friend.Name;
                    providerEmail = friend.Email;
                }
            }
            else
            {
                providerName = provider.Name;
                providerEmail = provider.Email;
            }

            // Messages are matched by display name in either From or To, not by id.
            var messages = UserState.PrivateMessages.Messages.Where(p => p.From == providerName || p.To == providerName).ToList();

            var messageDetails = new MessageDetails()
            {
                ProviderName = providerName,
                ProviderID = UserState.CurrentRecordID,
                ProviderEmail = providerEmail,
                Messages = messages
            };

            var view = new MessageView()
            {
                Model = messageDetails
            };

            var s = view.GenerateString();
            webView.LoadDataWithBaseURL("file:///android_asset/", s, "text/html", "UTF-8", null);
        }

        class ActivityWebViewClient : WebViewClient
        {
            Context _context;
            Activity _hrActivity;
            ProgressDialog progressDialog;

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

            /// <summary>
            /// Uses the same hybrid:Action?query scheme as the other screens, and returns false so
            /// the WebView loads any other URL itself.
            /// </summary>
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

                if (action == "Back")
                {
                    _hrActivity.OnBackPressed();
                }
                else if (action == "AddMessage")
                {
                    // The provider parameter is the recipient, and the subject is always "New
                    // Message".
                    SendMessage(parameters["provider"], "New Message", parameters["message"]);
                }
                else if (!string.IsNullOrEmpty(action))
                {
                    // Each navigation case finishes this activity itself, so an unrecognised
                    // non-empty action leaves the activity open.
                    switch (action)
                    {
                        case "Home":
                            _context.StartActivity(typeof(ProfileActivity));
                            _hrActivity.Finish();
                            break;
                        case "Records":
                            _context.StartActivity(typeof(HealthRecordsActivity));
                            _hrActivity.Finish();
                            break;
                        case "Wellness":
                            _context.StartActivity(typeof(WellnessRecordsActivity));
                            _hrActivity.Finish();
                            break;
                        case "Providers":
                            _context.StartActivity(typeof(HealthProvidersActivity));
                            _hrActivity.Finish();
                            break;
                        case "Messages":
                            _context.StartActivity(typeof(MessagesActivity));
                            _hrActivity.Finish();
                            break;
                    }
                }

                return true;
            }

            /// <summary>
            /// async void: the link handler returns before the reply arrives. On an OK reply, the
            /// returned list replaces UserState.PrivateMessages, and the page already loaded is
            /// left as it was.
            /// </summary>
            async void SendMessage(string Provider, string Subject, string MessageText)
            {
                // ParseQueryString has already URL-decoded the text, so Replace only turns any
                // literal "%3F" still left into "?".
                var response = await MelvirenHttpClient.SendMessage(new UserMessage()
                {
                    To = Provider,
                    MessageText = MessageText.Replace("%3F", "?"),
                    Subject = Subject
                });
                // A null response shows a generic retry message, while any other non-OK response
                // shows the server's message text.
                if (response == null)
                {
                    CloseProgressDialog();
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Melviren");
                    builder.SetMessage("There was problem sending the message. Please try again.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", (s, e) =>
                    {
                        return;
                    });

                    builder.Create().Show();
                }
                else if (response.Message == "OK")
                {
                    UserState.PrivateMessages = response;
                }
                else
                {
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Melviren");
                    builder.SetMessage(response.Message);
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", (s, e) =>
                    {
                        return;
                    });

                    builder.Create().Show();
                }
            }
        }
    }
}
