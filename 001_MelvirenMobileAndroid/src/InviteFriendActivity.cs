/*
 * Shows a form, rendered by InviteFriendView in a WebView, for inviting a friend by name and
 * email. The page submits through "hybrid:SendInvite" links that carry Name and Email query
 * values. Once both values are present, SendInvite posts a new UserFriend through
 * MelvirenHttpClient. On an "OK" reply it replaces UserState.Friends and, once the user confirms,
 * moves to FriendRequestsActivity. Other hybrid actions open a top-level screen without finishing
 * this one.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Melviren.Mobile.Android.Views;
using Android.Webkit;
using Melviren.Core.Response;
using System;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Friend Request", ScreenOrientation  = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class InviteFriendActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.web_view_layout);
            var webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            int RecIndex = 0;

            int.TryParse(UserState.CurrentRecordID, out RecIndex);

            InviteFriendView view = new InviteFriendView();

            var dataString = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", dataString, "text/html", "UTF-8", null);
        }

        private class ActivityWebViewClient : WebViewClient
        {
            global::Android.Content.Context _context;
            /// <summary>
            /// The activity is held as a plain Activity, so no cast is needed and any activity can
            /// own this client.
            /// </summary>
            global::Android.App.Activity _hrActivity;
            ProgressDialog progressDialog;

            public ActivityWebViewClient(global::Android.Content.Context ActivityContext, global::Android.App.Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;
                this.progressDialog = new ProgressDialog(_context);
                this.progressDialog.Indeterminate = true;
                this.progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                this.progressDialog.SetCancelable(false);
            }

            private void ShowProgressDialog(String text)
            {
                this.progressDialog.SetMessage(text);
                this.progressDialog.Show();
            }

            private void CloseProgressDialog()
            {
                this.progressDialog.Dismiss();
            }

            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string action_url = "hybrid:";
                if (!url.StartsWith(action_url))
                {
                    return false;
                }

                // Example: "hybrid:SendInvite?Name=A&Email=b" gives the action "SendInvite" and
                // the query "Name=A&Email=b".
                String[] arrUrl = url.Substring(action_url.Length).Split('?');
                string action = arrUrl[0];

                // ParseQueryString URL-decodes values, so "Name=A%20B" yields "A B".
                var args = System.Web.HttpUtility.ParseQueryString(arrUrl[1]);

                if (action == "SendInvite")
                {
                    // A missing key gives null and an empty field gives "", and both are caught
                    // here. Returning at once means no request is sent.
                    if (String.IsNullOrEmpty(args["Name"]) || String.IsNullOrEmpty(args["Email"]))
                    {
                        global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                        dialog.SetTitle("Melviren");
                        dialog.SetMessage("In order to send a friend request please enter the name and email address of your friend / family member.");
                        dialog.SetCancelable(false);
                        dialog.SetPositiveButton("OK", delegate { });
                        dialog.Create().Show();
                        return true;
                    }
                    else
                    {
                        SendInvite(args["Name"], args["Email"]);
                    }
                }
                else if (action == "Back")
                {
                    _hrActivity.OnBackPressed();
                }
                else if (!String.IsNullOrEmpty(action))
                {
                    // These cases start the new screen but leave this activity on the back stack.
                    // AddMessage opens ProfileActivity, just as Home does.
                    switch (action)
                    {
                        case "AddMessage":
                            _context.StartActivity(typeof(ProfileActivity));
                            break;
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
                    }
                }
                return true;
            }

            /// <summary>
            /// Called from ShouldOverrideUrlLoading without waiting. The progress dialog covers the
            /// request and is closed in each of the three outcome branches below.
            /// </summary>
            private async void SendInvite(string Name, string Email)
            {
                ShowProgressDialog("Sending...");
                // Only Name and Email are set on the new UserFriend; the reply is kept as
                // UserState.Friends only on success.
                UserFriends friends = await Melviren.Core.Client.MelvirenHttpClient.SendFriendRequest(new UserFriend()
                {
                    Name = Name,
                    Email = Email
                });

                // A null reply counts as a failed call, and the form stays open so the user can
                // send again.
                if (friends == null)
                {
                    CloseProgressDialog();
                    global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Melviren");
                    dialog.SetMessage("There was problem sending the friend request. Please try again.");
                    dialog.SetCancelable(false);
                    dialog.SetPositiveButton("OK", delegate { });
                    dialog.Create().Show();
                }
                else if (friends.Message == "OK")
                {
                    UserState.Friends = friends;
                    CloseProgressDialog();
                    global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Melviren");
                    // The name is the one the user typed, e.g. "Your friend request to A has been
                    // sent successfully."
                    dialog.SetMessage("Your friend request to " + Name + " has been sent successfully.");
                    dialog.SetCancelable(false);
                    // The screen moves on to the friend requests once the dialog has been read.
                    dialog.SetPositiveButton("OK", delegate
                    {
                        _context.StartActivity(typeof(FriendRequestsActivity));
                        // Finishing after FriendRequestsActivity starts removes the form from the
                        // back stack.
                        _hrActivity.Finish();
                    });
                    dialog.Create().Show();
                }
                else
                {
                    // Any Message other than "OK" is shown as the alert text, and the form stays
                    // open.
                    CloseProgressDialog();
                    global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Melviren");
                    dialog.SetMessage(friends.Message);
                    dialog.SetCancelable(false);
                    dialog.SetPositiveButton("OK", delegate { });
                    dialog.Create().Show();
                }
            }
        }
    }
}
