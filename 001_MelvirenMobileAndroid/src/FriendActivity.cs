/*
 * Shows one friend or pending friend request in a WebView and turns the page's "hybrid:" links
 * into native actions. OnCreate picks the friend from UserState by the index in
 * UserState.CurrentRecordID. The IsFriendRequest intent extra decides whether that index is taken
 * from the connected friends or from the requests, and the friend is then rendered as FriendView
 * HTML. The nested WebViewClient reads the friend back from the activity's SelectedFriend field to
 * accept or reject it through MelvirenHttpClient. It then replaces the cached lists in UserState
 * and moves on to HealthProvidersActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Melviren.Mobile.Android.Views;
using Android.Webkit;
using Melviren.Core.Response;
using Melviren.Core.Client;
using System;
using System.Linq;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Friend", ScreenOrientation  = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class FriendActivity : Activity
    {
        /// <summary>
        /// Set at the end of OnCreate and read by ActivityWebViewClient.ConnectWithFriend; it is
        /// null until OnCreate has run.
        /// </summary>
        public UserFriend SelectedFriend;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.web_view_layout);
            var webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            int RecIndex = 0;

            // If CurrentRecordID is null or not a number, TryParse leaves RecIndex at 0, so the
            // first entry of the list is used.
            int.TryParse(UserState.CurrentRecordID, out RecIndex);

            // This local hides the SelectedFriend field; it is copied to the field below so the
            // client can read it.
            UserFriend SelectedFriend = null;

            bool IsFriendRequest = this.Intent.GetBooleanExtra("IsFriendRequest", false);
            if (IsFriendRequest == false)
            {
                // The index counts connected friends only. With Friends [A connected, B not, C
                // connected] and index 1, the filtered list is [A, C] and C is chosen. An index
                // past the end throws ArgumentOutOfRangeException.
                SelectedFriend = UserState.Friends.Friends.Where(f => f.IsConnected == true).ToList()[RecIndex];
            }
            else
            {
                // Requests are indexed without filtering, in the same order FriendRequestsActivity
                // renders them when it stores the chosen Id.
                SelectedFriend = UserState.FriendRequests.Friends[RecIndex];
            }

            // This writes onto the object held in UserState itself, so the flag stays set on that
            // list entry after this screen closes.
            SelectedFriend.IsFriendRequest = IsFriendRequest;
            this.SelectedFriend = SelectedFriend;

            var view = new FriendView() { Model = SelectedFriend };
            var html = view.GenerateString();

            // The asset base URL lets relative links in the generated page resolve against the
            // app's assets folder.
            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Intercepts page navigation: URLs that start with "hybrid:" are read as action?query
        /// commands and consumed, and any other URL is left for the WebView to load.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            global::Android.Content.Context _context;
            FriendActivity _hrActivity;
            ProgressDialog progressDialog;

            /// <summary>
            /// The cast means only a FriendActivity can be passed as HRActivity; any other activity
            /// throws InvalidCastException here.
            /// </summary>
            public ActivityWebViewClient(global::Android.Content.Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = (FriendActivity)HRActivity;
                // One dialog is made per client and reused by each Show and Close pair. It is not
                // cancelable, so the user can't dismiss it while a request runs.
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

                // Example: "hybrid:Accept?x=1" gives the action "Accept" and the query "x=1".
                String[] arrUrl = url.Substring(action_url.Length).Split('?');
                string action = arrUrl[0];

                var args = System.Web.HttpUtility.ParseQueryString(arrUrl[1]);

                if (action == "Accept")
                {
                    ConnectWithFriend(true);
                }
                else if (action == "Reject")
                {
                    ConnectWithFriend(false);
                }
                else if (action == "Back")
                {
                    _hrActivity.OnBackPressed();
                }
                else if (!String.IsNullOrEmpty(action))
                {
                    // Each listed action opens its screen, and then this activity is finished. An
                    // unlisted non-empty action also finishes the activity without opening
                    // anything.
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
                    }
                    _hrActivity.Finish();
                }
                // Returning true for every hybrid: URL stops the WebView from trying to load the
                // custom scheme itself.
                return true;
            }

            /// <summary>
            /// Accepts or rejects SelectedFriend. On "OK" it refreshes both friend lists and
            /// opens HealthProvidersActivity.
            /// </summary>
            private async void ConnectWithFriend(bool Accept)
            {
                // The same text is the progress message and also the verb in the failure alert,
                // e.g. "There was problem Accepting... the friend request."
                string action = (Accept) ? "Accepting..." : "Rejecting...";
                ShowProgressDialog(action);
                UserFriends friends = null;

                if (Accept)
                {
                    // This method is async void, so ShouldOverrideUrlLoading has already returned
                    // by the time it resumes; the rest runs after the server replies.
                    friends = await MelvirenHttpClient.AcceptFriendRequest(_hrActivity.SelectedFriend);

                }
                else
                {
                    friends = await MelvirenHttpClient.RejectFriendRequest(_hrActivity.SelectedFriend);
                }

                // A null reply counts as a failed call. The alert keeps the user on this screen to
                // try again, and the progress dialog is closed after the alert is shown.
                if (friends == null)
                {
                    global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Melviren");
                    dialog.SetMessage("There was problem " + action + " the friend request. Please try again.");
                    dialog.SetCancelable(false);
                    dialog.SetPositiveButton("OK", delegate { });
                    dialog.Create().Show();
                    CloseProgressDialog();
                }
                else if (friends.Message == "OK")
                {
                    // The reply to accept or reject replaces the cached friend list that
                    // FriendActivity and other screens index into.
                    UserState.Friends = friends;
                    // FriendRequests is reloaded so the handled request leaves the list. If that
                    // call fails, the list loaded before is kept, as FriendRequestsActivity reads
                    // .Friends from it.
                    UserState.FriendRequests = await MelvirenHttpClient.GetFriendRequests() ?? UserState.FriendRequests;
                    CloseProgressDialog();

                    // This activity is finished after the next one starts, so Back does not return
                    // to a request that has already been handled.
                    _context.StartActivity(typeof(HealthProvidersActivity));
                    _hrActivity.Finish();
                }
                else
                {
                    global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Melviren");
                    dialog.SetMessage(friends.Message);
                    dialog.SetCancelable(false);
                    dialog.SetPositiveButton("OK", delegate { });
                    dialog.Create().Show();
                    CloseProgressDialog();
                }
            }
        }
    }
}
