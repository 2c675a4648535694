/*
 * Completes sign-in with a code entered on a WebView page, then preloads the user's data before
 * opening HealthScoreActivity. A "hybrid:Login" link passes the code to MelvirenHttpClient. On an
 * "OK" reply the user is stored in UserState.LoggedInUser, and LoadProfileScreen then fetches
 * health records, the health score and the feed in turn, filling UserState with fallbacks where a
 * call returns nothing. Along the way it writes unprotected records and contacts to Emergency.json
 * in the cache directory, downloads their files beside it and saves the profile image as
 * profile.jpg. Other hybrid actions offer to open the website in a browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Melviren.Core.Client;
using Melviren.Core.Response;
using Melviren.Mobile.Android.Views;
using Newtonsoft.Json;
using System.IO;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Login", ScreenOrientation  = global::Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class TwoFactorAuthActivity : Activity
    {
        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.web_view_layout);
            var webView = FindViewById <WebView> (Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            // The client gets the activity as its context; LoadProfileScreen later casts that
            // context back to TwoFactorAuthActivity to finish it.
            webView.SetWebViewClient(new LoginWebViewClient(this));

            var view = new TwoFactorAuthView();
            var dataString = view.GenerateString();
            webView.LoadDataWithBaseURL("file:///android_asset/", dataString, "text/html", "UTF-8", null);
        }


        /// <summary>
        /// Back is ignored because base is not called. In this code the activity is finished only
        /// by LoadProfileScreen after a successful login.
        /// </summary>
        public override void OnBackPressed()
        {
            //do nothing
        }

        private class LoginWebViewClient : WebViewClient
        {
            global::Android.Content.Context _context;
            ProgressDialog progressDialog;

            public LoginWebViewClient(global::Android.Content.Context ActivityContext)
            {
                _context = ActivityContext;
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

                String[] arrUrl = url.Substring(action_url.Length).Split('?');
                string action = arrUrl[0];

                // Example: "hybrid:Login?AuthCode=1234" gives the action "Login" and the AuthCode
                // "1234".
                var args = System.Web.HttpUtility.ParseQueryString(arrUrl[1]);

                if (action == "Login")
                {
                    string Authcode = args["AuthCode"];
                    Login(Authcode);
                }
                else if (!String.IsNullOrEmpty(action))
                {
                    // Every other non-empty action goes to LoadWebsite. ForgotPassword alone
                    // changes the address; all other actions open the default address.
                    LoadWebsite(action);
                }
                return true;
            }

            private async void Login(string AuthCode)
            {
                // An empty or missing code is rejected on the device, before any request is made.
                if (String.IsNullOrEmpty(AuthCode))
                {
                    global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                    dialog.SetTitle("Login");
                    dialog.SetMessage("Please enter a valid Authentication Code sent to you via SMS.");
                    dialog.SetCancelable(false);
                    dialog.SetPositiveButton("OK", delegate { });
                    dialog.Create().Show();
                }
                else
                {
                    ShowProgressDialog("Loading Data...");

                    User user = await MelvirenHttpClient.AuthenticateTwoFactorCodeAsync(AuthCode);

                    // A null user means no usable reply, and a Message other than "OK" is shown as
                    // the alert text. In both cases the user stays here to try again.
                    if (user == null)
                    {
                        CloseProgressDialog();
                        global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                        dialog.SetTitle("Login");
                        dialog.SetMessage("Unable to connect to Melviren. Please try again.");
                        dialog.SetCancelable(false);
                        dialog.SetPositiveButton("OK", delegate { });
                        dialog.Create().Show();
                    }
                    else if (user.Message != "OK")
                    {
                        CloseProgressDialog();
                        global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                        dialog.SetTitle("Login");
                        dialog.SetMessage(user.Message);
                        dialog.SetCancelable(false);
                        dialog.SetPositiveButton("OK", delegate { });
                        dialog.Create().Show();
                    }
                    else
                    {
                        // LoggedInUser must be set before LoadProfileScreen runs, because
                        // SetEmergencyRecordData and LoadProfileImage read it. The progress dialog
                        // stays open until LoadProfileScreen closes it.
                        UserState.LoggedInUser = user;
                        LoadProfileScreen();
                    }
                }
            }

            private void LoadWebsite(string Action)
            {
                String WebsiteURL = "http://www.health-portal.example";
                if(Action == "ForgotPassword")
                {
                    WebsiteURL = "https://app.health-portal.example/profile/forgottenpassword";
                }

                global::Android.App.AlertDialog.Builder dialog = new global::Android.App.AlertDialog.Builder(_context);
                dialog.SetTitle("Melviren");
                dialog.SetMessage("You will now be taken to the Melviren website and the app will close. Click OK to continue.");
                dialog.SetCancelable(false);
                // The positive button is labelled Cancel and only closes the dialog. The negative
                // button, labelled OK, launches the ACTION_VIEW intent.
                dialog.SetPositiveButton("Cancel", delegate { });
                dialog.SetNegativeButton("OK", delegate {
                    global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(WebsiteURL);
                    global::Android.Content.Intent intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, uri);
                    _context.StartActivity(intent);
                });
                dialog.Create().Show();
            }

            /// <summary>
            /// The three requests run one after another, each one awaited. A failed records fetch
            /// gives an empty list, a missing score gives "50", and a missing or non-OK feed gives
            /// an empty feed.
            /// </summary>
            private async void LoadProfileScreen()
            {                
                //Get Data
                HealthData healthData = await MelvirenHttpClient.GetAllHealthRecords();
                if (healthData != null)
                {
                    UserState.HealthRecords = healthData;
                    // SetEmergencyRecordData runs only when records arrive, so a failed fetch
                    // leaves any earlier Emergency.json in place.
                    SetEmergencyRecordData();
                }
                else
                {
                    UserState.HealthRecords = new HealthData()
                    {
                        Records = new List<Record>()
                    };
                }

                //Get Health Score
                HealthScore score = await MelvirenHttpClient.GetHealthScore();
                if (score != null)
                {
                    UserState.MyHealthScore = score.Score.ToString();
                }
                else
                {
                    UserState.MyHealthScore = "50";
                }

                //Health Feed
                HealthFeed feed = await MelvirenHttpClient.GetHealthFeed();
                // The feed is reset to an empty one before the check, so a previous feed never
                // survives a failed or non-OK fetch.
                UserState.Feed = new HealthFeed();
                UserState.Feed.FeedItems = new List<FeedItemModel>();

                if (feed != null && feed.Message == "OK")
                {
                    UserState.Feed = feed;
                }

                //Get Profile Image
                LoadProfileImage();

                CloseProgressDialog();

                //Load main profile screen
                _context.StartActivity(typeof(HealthScoreActivity));
                ((TwoFactorAuthActivity)_context).Finish();
            }

            private void SetEmergencyRecordData()
            {
                //Get Emergency Record & Profile, put in Cache Dir for quick access.
                var EmergencyRecordFile = System.IO.Path.Combine(_context.CacheDir.AbsolutePath, "Emergency.json");
                // When the user has opted out, any cached Emergency.json is deleted and nothing
                // new is written. A failed delete is only logged.
                if (UserState.LoggedInUser.OptOutOfEmergencyRecord == "Yes")
                {
                    try
                    {
                        if (File.Exists(EmergencyRecordFile))
                        {
                            File.Delete(EmergencyRecordFile);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }
                    return;
                }
                var EmergencyRecord = new EmergencyRecord();
                EmergencyRecord.UserDetails = UserState.LoggedInUser;

                // Only records with Protected false and Type "Record" are included. Contacts below
                // are every entry of Type "Contact", whatever their Protected value.
                var Emergencyrecs = UserState.HealthRecords.Records.Where(r => r.Protected == false && r.Type == "Record").ToList();
                EmergencyRecord.HealthRecords = Emergencyrecs;
                // The downloads start here but are not awaited, so Emergency.json can be written
                // before the files arrive.
                DownloadEmergencyRecordFiles(Emergencyrecs);

                var contacts = UserState.HealthRecords.Records.Where(r => r.Type == "Contact").ToList();
                EmergencyRecord.Contacts = contacts;

                try
                {
                    // A serialization or write failure is only logged, and it leaves any earlier
                    // file as it was or partly written.
                    var jsonString = JsonConvert.SerializeObject(EmergencyRecord);
                    File.WriteAllText(EmergencyRecordFile, jsonString);
                }
                catch (Exception e)
                {
                    Console.Write(e.ToString());
                }
            }

            private async void DownloadEmergencyRecordFiles(List<Record> EmergencyRecs)
            {
                var documents = _context.CacheDir.AbsolutePath;
                // The root is made to end in exactly one separator, e.g. "/data/cache" becomes
                // "/data/cache/". This stops the prefix test below from matching a sibling such as
                // "/data/cache2".
                string documentsRoot = System.IO.Path.GetFullPath(documents).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                foreach (var record in EmergencyRecs)
                {
                    foreach (var healthFile in record.Files)
                    {
                        try
                        {
                            //Use the container path so it doesn't clash when the current user has duplicate files (eg image.jpg) for many different records/types.
                            string[] filenamearr = healthFile.Name.Split('\\');
                            string filenamecontainer = filenamearr[0];
                            if (filenamearr.Count() > 1)
                            {
                                //Take 2nd path as this is the container path e.g. Medication/Medication/Flair.jpg
                                filenamecontainer = filenamearr[1];
                            }

                            // The local file is named after the container segment alone. For
                            // "Medication\Medication\Flair.jpg" the file is saved as "Medication";
                            // a name without a backslash is used whole.
                            string LocalFileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(documents, filenamecontainer));
                            // A segment that resolves outside the cache directory, such as "..",
                            // fails this prefix test, so that file is skipped.
                            if (!LocalFileName.StartsWith(documentsRoot, StringComparison.Ordinal))
                            {
                                continue;
                            }

                            byte[] file_bytes = await MelvirenHttpClient.GetFileAsync(healthFile.Url);
                            // Each file is fetched and written in turn. A failure on one file is
                            // logged, and the loop goes on to the next file.
                            System.IO.File.WriteAllBytes(LocalFileName, file_bytes);
                        }
                        catch (Exception e)
                        {
                            Console.Write(e.ToString());
                        }
                    }
                }
            }

            private async void LoadProfileImage()
            {
                var documents = _context.CacheDir.AbsolutePath;
                string LocalFileName = System.IO.Path.Combine(documents, "profile.jpg");
                // Both paths are set even when no image is saved, so readers can find no file at
                // profile.jpg.
                UserState.ProfileImageFile = LocalFileName;
                UserState.LoggedInUser.LocalProfileImage = LocalFileName;
                try
                {
                    if (UserState.HealthRecords != null)
                    {
                        // If no record has this ID, FirstOrDefault returns null and the property
                        // access throws. The catch below absorbs that, and only the image is
                        // skipped.
                        if (UserState.HealthRecords.Records.Where(r => r.RecordID == "00000000-0000-0000-0000-000000000007").FirstOrDefault().Files.Count() > 0)
                        {
                            byte[] file_bytes = await MelvirenHttpClient.GetFileAsync("00000000-0000-0000-0000-000000000007", "1");

                            // The bytes are decoded and re-encoded as JPEG at quality 100, so the
                            // saved file is a JPEG whatever format was fetched.
                            global::Android.Graphics.Bitmap bitmap = global::Android.Graphics.BitmapFactory.DecodeByteArray(file_bytes, 0, file_bytes.Length);

                            // FileMode.Create overwrites any profile.jpg left from an earlier
                            // login.
                            using (var stream = new FileStream(LocalFileName, FileMode.Create))
                            {
                                bitmap.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.ToString());
                }
            }


        }
    }
}
