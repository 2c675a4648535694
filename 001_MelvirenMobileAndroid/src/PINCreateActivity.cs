/*
 * Lets a logged-in user choose a five-digit PIN in two rounds on one WebView, or skip the step.
 * The page raises hybrid: links. A Confirm link gathers the digits into the client's PINForApp
 * field and swaps in the confirmation page. A SetPIN link compares the second entry against that
 * field. On a match, the PIN and the user's password are saved through Xamarin.Auth's
 * AccountStore, the username and a PINEnabled flag go to shared preferences, and the user moves on
 * to the health score screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;
using Android.OS;

using Melviren.Mobile.Android.Views;
using Melviren.Core.Request;
using Melviren.Core.Client;
using Android.Util;
using Melviren.Core;
using Xamarin.Auth;
using Android.Graphics;
using System.IO;
using Melviren.Core.Response;
using Android.Views;
using System.Web;
using System.Collections.Specialized;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Create PIN", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PINCreateActivity : Activity
    {
        global::Android.Webkit.WebView webView;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.webview);
            webView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new LoginWebViewClient(this));

            PINCreateView view = new PINCreateView();
            string html = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }

        class LoginWebViewClient : WebViewClient
        {
            Context _context;
            private ProgressDialog progressDialog;
            /// <summary>
            /// Holds the first PIN entry between the Confirm and SetPIN rounds; it lives as long as
            /// this client, which OnCreate attaches once.
            /// </summary>
            string PINForApp = string.Empty;

            public LoginWebViewClient(Context ActivityContext)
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
                // The context is taken to be the PINCreateActivity that built this client, and the
                // cast lets that activity be finished after navigating away.
                PINCreateActivity thisActivity = ((PINCreateActivity)_context);
                if (action == "Skip")
                {
                    _context.StartActivity(typeof(HealthScoreActivity));
                    thisActivity.Finish();
                }
                else if (action == "Confirm")
                {
                    // The five query fields are joined in order, so 1,2,3,4,5 gives "12345". A
                    // missing field adds nothing, and that is how an incomplete entry fails the
                    // length check below.
                    string PIN = queryString["PIN1"];
                    PIN += queryString["PIN2"];
                    PIN += queryString["PIN3"];
                    PIN += queryString["PIN4"];
                    PIN += queryString["PIN5"];

                    if (PIN.Length < 5)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Melviren");
                        alert.SetMessage("Please enter a 5 digit PIN to continue");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        alert.Create().Show();
                    }
                    else
                    {
                        PINForApp = PIN; // Store this for the next round.

                        PINConfirmView view = new PINConfirmView();
                        string html = view.GenerateString();

                        // This webView is the parameter passed to ShouldOverrideUrlLoading, so the
                        // confirmation page replaces the current one in the same view. Its links
                        // come back to this same client with PINForApp still set.
                        webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
                    }
                }
                else if (action == "SetPIN")
                {
                    string PIN = queryString["PIN1"];
                    PIN += queryString["PIN2"];
                    PIN += queryString["PIN3"];
                    PIN += queryString["PIN4"];
                    PIN += queryString["PIN5"];

                    // The second entry must equal the first exactly; on a mismatch the stored
                    // first entry is kept, so the user can retry the confirmation.
                    if (PIN != PINForApp)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Melviren");
                        alert.SetMessage("The PIN you entered did not match. Please enter the correct PIN to continue.");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        alert.Create().Show();
                    }
                    else
                    {
                        // The PIN becomes the account's Username, and the password held in
                        // UserState is stored as its Password property under the service name
                        // "Melviren". PINLoginActivity later finds the account by matching
                        // Username to the entered PIN and reads that property back.
                        Account account = new Account();
                        account.Username = PIN;
                        account.Properties.Add("Password", UserState.UserPassword);
                        AccountStore.Create(global::Android.App.Application.Context).Save(account, "Melviren");
                        // The in-memory password is cleared once it has been handed to the account
                        // store.
                        UserState.UserPassword = string.Empty;

                        ISharedPreferences userDetails = _context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                        ISharedPreferencesEditor editor = userDetails.Edit();
                        // PINLoginActivity reads this Username back and pairs it with the stored
                        // password when signing in by PIN.
                        editor.PutString("Username", UserState.LoggedInUsername);
                        editor.PutBoolean("PINEnabled", true);
                        editor.Apply();

                        _context.StartActivity(typeof(HealthScoreActivity));
                        thisActivity.Finish();
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Left empty so the back button does nothing; the user leaves this screen only through
        /// Skip or a completed SetPIN.
        /// </summary>
        public override void OnBackPressed()
        {
        }
    }
}
