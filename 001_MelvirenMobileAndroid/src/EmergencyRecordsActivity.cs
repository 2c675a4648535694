/*
 * Lists the user's health records for emergency use as generated HTML and routes 'hybrid:' links
 * to other screens. A 'Record' link stores the chosen record ID in UserState.CurrentRecordID
 * before opening HealthRecordActivity, so the next screen reads the choice from shared state.
 * Record, Contacts and AddRecord open a screen on top and leave this one running. The main-menu
 * actions open their screen and finish this one.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Emergency Records", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class EmergencyRecordsActivity : Activity
    {
        class ActivityWebViewClient : WebViewClient
        {
            readonly Context _context;
            ProgressDialog progressDialog;
            EmergencyRecordsActivity _parent;

            public ActivityWebViewClient(Context ActivityContext, Activity ParentActivity)
            {
                _context = ActivityContext;
                _parent = (EmergencyRecordsActivity)ParentActivity;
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

                var split = url.Substring(prefix.Length).Split('?');
                var action = split[0];
                // Here the part after '?' is always parsed, so each hybrid link must carry a
                // query. For example, 'hybrid:Record?Id=abc' gives action 'Record' and query['Id']
                // = 'abc'.
                var query = System.Web.HttpUtility.ParseQueryString(split[1]);


                if (action == "Record")
                {
                    // The Id is stored as a string; a missing key gives null.
                    UserState.CurrentRecordID = query["Id"];
                    _context.StartActivity(typeof(HealthRecordActivity));
                }
                else if (action == "Contacts")
                {
                    _context.StartActivity(typeof(EmergencyContactsActivity));
                }
                else if (!string.IsNullOrEmpty(action))
                {
                    // Unlike the other screens' menus, an unknown action here starts nothing and
                    // leaves this screen open.
                    switch (action)
                    {
                        case "AddRecord":
                            var intent = new Intent(_context, typeof(CategoryListActivity));
                            // Passes IsWellness = false as an extra for CategoryListActivity to
                            // read.
                            intent.PutExtra("IsWellness", false);
                            _context.StartActivity(intent);
                            break;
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
                        default:
                            break;
                    }


                }

                return true;
            }
        }



        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.WebViewLayout);
            var webView = FindViewById<WebView>(Resource.Id.webkit_hybrid);
            webView.Settings.JavaScriptEnabled = true;
            // Caching is turned off and render priority raised; the contacts and profile screens
            // keep the default settings.
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            // The list is generated only in OnCreate, so a record added from here appears only
            // when the activity is created again.
            var view = new Melviren.Mobile.Android.Views.EmergencyRecordsView() { Model = UserState.HealthRecords.Records };

            //Load the string

            var html = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }
    }
}
