/*
 * Lists pending friend requests from UserState.FriendRequests in a WebView and maps the page's
 * "hybrid:" links to screens. Choosing a request stores its Id in UserState.CurrentRecordID and
 * opens FriendActivity with IsFriendRequest set to true. FriendActivity uses that Id as an index
 * into the same list. Other actions open a top-level screen and finish this one.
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
    [Activity(Label = "Friend Requests", ScreenOrientation  = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class FriendRequestsActivity : Activity
    {
        public bool ShowingSearchResults;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.web_view_layout);
            var webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            // The page is rendered once, from the list as it stands when the activity is created.
            var view = new FriendRequestsView() { Model = UserState.FriendRequests.Friends };
            var dataString = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", dataString, "text/html", "UTF-8", null);
        }

        private class ActivityWebViewClient : WebViewClient
        {
            global::Android.Content.Context _context;
            ProgressDialog progressDialog;
            FriendRequestsActivity _parent;

            public ActivityWebViewClient(global::Android.Content.Context ActivityContext, Activity ParentActivity)
            {
                _context = ActivityContext;
                // The cast means only a FriendRequestsActivity can be passed as ParentActivity;
                // any other activity throws InvalidCastException.
                _parent = (FriendRequestsActivity)ParentActivity;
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

                // Example: "hybrid:Friend?Id=2" gives the action "Friend" and an Id of "2".
                String[] arrUrl = url.Substring(action_url.Length).Split('?');
                string action = arrUrl[0];

                var args = System.Web.HttpUtility.ParseQueryString(arrUrl[1]);

                if (action == "Friend")
                {
                    // FriendActivity reads this value as a list position, not as a record key. A
                    // value that does not parse falls back to position 0.
                    UserState.CurrentRecordID = args["Id"];
                    global::Android.Content.Intent intent = new global::Android.Content.Intent(_context, typeof(FriendActivity));
                    intent.PutExtra("IsFriendRequest", true);
                    // This activity is not finished, so it stays on the back stack beneath
                    // FriendActivity.
                    _context.StartActivity(intent);
                }
                else if (action == "Back")
                {
                    _parent.OnBackPressed();
                }
                else if (!String.IsNullOrEmpty(action))
                {
                    // Unlike FriendActivity, an unlisted action here does nothing and keeps this
                    // screen open, because Finish is called only inside each case.
                    switch (action)
                    {
                        case "Home":
                            _context.StartActivity(typeof(ProfileActivity));
                            _parent.Finish();
                            break;
                        case "Records":
                            _context.StartActivity(typeof(HealthRecordsActivity));
                            _parent.Finish();
                            break;
                        case "Wellness":
                            _context.StartActivity(typeof(WellnessRecordsActivity));
                            _parent.Finish();
                            break;
                        case "Providers":
                            _context.StartActivity(typeof(HealthProvidersActivity));
                            _parent.Finish();
                            break;
                        case "Messages":
                            _context.StartActivity(typeof(MessagesActivity));
                            _parent.Finish();
                            break;
                        // InviteFriendActivity opens FriendRequestsActivity again after an invite
                        // is confirmed.
                        case "Invite":
                            _context.StartActivity(typeof(InviteFriendActivity));
                            _parent.Finish();
                            break;
                    }
                }
                return true;
            }
        }
    }
}
