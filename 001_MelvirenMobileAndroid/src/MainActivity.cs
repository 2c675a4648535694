/*
 * Runs the app's login screen, which is an HTML page in a WebView whose links report user actions
 * back to native code. OnCreate sends users who already have a PIN straight to PIN login. Everyone
 * else gets the page, and LoginWebViewClient catches its "hybrid:" URLs to log in by password or
 * Facebook, open the emergency record, register, or leave for the website. After a successful
 * login the client fills the static UserState with the user, health records, score, feed and
 * profile image path. It writes an encrypted emergency record to the cache directory, then
 * replaces this activity with the PIN-creation, two-factor or health-score screen. The
 * SharedPreferences file "Melviren" and the cache file Emergency.json connect a login to the next
 * OnCreate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Melviren.Core;
using Melviren.Core.Client;
using Melviren.Core.Request;
using Melviren.Core.Response;
using Melviren.Mobile.Android.Views;
using Newtonsoft.Json;
using Xamarin.Auth;
using AlertDialog = Android.App.AlertDialog;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Login", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Turns navigation in the login WebView into native actions, and runs the network loads
        /// and screen changes that follow a login.
        /// </summary>
        private class LoginWebViewClient : WebViewClient
        {
            /// <summary>
            /// Always the MainActivity passed to the constructor; several methods cast it back to
            /// MainActivity to call Finish.
            /// </summary>
            private Context _context;
            
            /// <summary>
            /// One spinner shared by both login paths. It is shown before a network call and
            /// dismissed on every exit path that shows an alert or starts a new activity.
            /// </summary>
            private ProgressDialog progressDialog;

            public LoginWebViewClient(Context ActivityContext)
            {
                _context = ActivityContext;
                // Built as indeterminate and non-cancelable, so the user cannot dismiss it while a
                // login request is running.
                progressDialog = new ProgressDialog(_context);
                progressDialog.Indeterminate = true;
                progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                progressDialog.SetCancelable(false);
            }

            private void ShowProgressDialog(string text)
            {
                progressDialog.SetMessage(text);
                progressDialog.Show();
            }

            private void CloseProgressDialog()
            {
                progressDialog.Dismiss();
            }
            
            /// <summary>
            /// Only "hybrid:" URLs are handled here. For example
            /// "hybrid:Login?Username=ann&amp;Password=x" gives action "Login" and a query with
            /// both fields.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string start = "hybrid:";

                // Returning false lets the WebView load ordinary URLs itself.
                if (!url.StartsWith(start))
                {
                    return false;
                }

                string[] parts = url.Substring(start.Length).Split('?');

                string action = parts[0];
                // The query part after '?' is parsed into name/value pairs; only the Login action
                // reads any of them.
                var parameters = System.Web.HttpUtility.ParseQueryString(parts[1]);

                if (action == "Login")
                {
                    string Username = parameters["Username"];
                    string Password = parameters["Password"];
                    Login(Username, Password);
                }
                else if (action == "FacebookLogin")
                {
                    LoginWithFacebook();
                }
                else if (action == "OpenEmergency")
                {
                    _context.StartActivity(typeof(OpenEmergencyRecordActivity));
                }
                else if (action == "Register")
                {
                    _context.StartActivity(typeof(RegistrationActivity));
                }
                else if (!string.IsNullOrEmpty(action))
                {
                    this.LoadWebsite(action);
                }

                // True tells the WebView the hybrid URL is handled, so it does not try to navigate
                // to it.
                return true;
            }

            /// <summary>
            /// Validates input, calls the login service, and sends the user to PIN creation or
            /// two-factor authentication. It is async void, so ShouldOverrideUrlLoading returns
            /// before the request finishes.
            /// </summary>
            private async void Login(string Username, string Password)
            {
                LoginModel model = new LoginModel();
                model.Username = Username;
                model.Password = Password;
                model.ProviderKey = "";

                // An empty or missing username or password shows an alert, and no request is sent.
                if (string.IsNullOrEmpty(model.Username) || string.IsNullOrEmpty(model.Password))
                {
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Login");
                    builder.SetMessage("Please enter a valid username and password to log in.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate
                    {
                        return;
                    });
                    builder.Create().Show();
                }
                else
                {
                    ShowProgressDialog("Loading Data...");
                    User result = await MelvirenHttpClient.LoginUserAsync(model);

                    // A null result is treated as a connection failure. A non-"OK" Message is the
                    // server's own reason and is shown as it is.
                    if (result == null)
                    {
                        CloseProgressDialog();
                        var builder = new AlertDialog.Builder(_context);
                        builder.SetTitle("Login");
                        builder.SetMessage("Unable to connect to Melviren. Please try again.");
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        builder.Create().Show();
                    }
                    else if (result.Message != "OK")
                    {
                        CloseProgressDialog();
                        var builder = new AlertDialog.Builder(_context);
                        builder.SetTitle("Login");
                        builder.SetMessage(result.Message);
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        builder.Create().Show();
                    }
                    else
                    {
                        try
                        {
                            UserState.LoggedInUser = result;
                            UserState.LoggedInUsername = Username;

                            // Save username for logging in
                            var prefs = _context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                            var prefEditor = prefs.Edit();
                            // The username is stored encrypted with Crypto.EncryptionPassword.
                            // OnCreate decrypts it with the same key on the next launch, so the
                            // two calls must use matching keys.
                            prefEditor.PutString("Username", Crypto.Encrypt(Username, Crypto.EncryptionPassword));
                            prefEditor.Apply();
                            
                            // Only the exact string "No" skips two-factor authentication. Any
                            // other value, including null, opens TwoFactorAuthActivity.
                            if (result.TwoFactorAuthenticationEnabled == "No")
                            {
                                LoadPINScreen(Password);
                            }
                            else
                            {
                                CloseProgressDialog();
                                // The login activity is finished after the next screen starts, so
                                // it is not left beneath it.
                                _context.StartActivity(typeof(TwoFactorAuthActivity));
                                ((MainActivity)_context).Finish();
                            }
                        }
                        catch (Exception ex)
                        {
                            CloseProgressDialog();
                            var builder = new AlertDialog.Builder(_context);
                            builder.SetTitle("Login");
                            // The full exception text, not just its message, is shown to the user.
                            builder.SetMessage(ex.ToString());
                            builder.SetCancelable(false);
                            builder.SetPositiveButton("OK", delegate
                            {
                                return;
                            });
                            builder.Create().Show();
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the Facebook sign-in, then trades its access token for a Melviren login. Unlike
            /// password login, success goes to LoadProfileScreen, not to PIN creation.
            /// </summary>
            private async void LoginWithFacebook()
            {
                var account = await FacebookHelper.Authenticate((MainActivity)_context);

                // A null account from FacebookHelper means authentication did not complete, so no
                // request is made.
                if (account == null)
                {
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Login");
                    builder.SetMessage("Unable to use Facebook to log you into Melviren. Please try again.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate
                    {
                        return;
                    });
                    builder.Create().Show();
                }
                else
                {
                    ShowProgressDialog("Loading Data...");
                    User result = await MelvirenHttpClient.LoginUserWithFacebook(account.Properties["access_token"]);

                    if (result == null)
                    {
                        CloseProgressDialog();
                        var builder = new AlertDialog.Builder(_context);
                        builder.SetTitle("Login");
                        builder.SetMessage("Unable to connect to Melviren. Please try again.");
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        builder.Create().Show();
                    }
                    else if (result.Message != "OK")
                    {
                        CloseProgressDialog();
                        var builder = new AlertDialog.Builder(_context);
                        builder.SetTitle("Login");
                        builder.SetMessage(result.Message);
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        builder.Create().Show();
                    }
                    else
                    {
                        UserState.LoggedInUser = result;
                        // The logged-in username comes from the Facebook account, not from
                        // anything typed on the page.
                        UserState.LoggedInUsername = account.Username;

                        if (result.TwoFactorAuthenticationEnabled == "No")
                        {
                            LoadProfileScreen();
                        }
                        else
                        {
                            CloseProgressDialog();
                            _context.StartActivity(typeof(TwoFactorAuthActivity));
                            ((MainActivity)_context).Finish();
                        }
                    }
                }
            }

            /// <summary>
            /// LoadUserData is async void and is not awaited. It returns at its first await, so the
            /// spinner closes and PINCreateActivity starts while the record, score, feed and image
            /// loads are still running.
            /// </summary>
            private void LoadPINScreen(string Password)
            {
                LoadUserData();
                
                CloseProgressDialog();
                
                // The plain password is kept in UserState before the PIN creation screen starts.
                UserState.UserPassword = Password;
                _context.StartActivity(typeof(PINCreateActivity));
                ((MainActivity)_context).Finish();
            }

            /// <summary>
            /// Fills UserState after a password login, in this order: health records with the
            /// emergency record, health score, feed, then profile image.
            /// </summary>
            private async void LoadUserData()
            {
                HealthData healthData = await MelvirenHttpClient.GetAllHealthRecords();

                if (healthData != null)
                {
                    UserState.HealthRecords = healthData;
                    SetEmergencyRecordData();
                }
                else
                {
                    // On a null response the records become an empty list, so later Where and
                    // FirstOrDefault calls over Records have a list to query.
                    UserState.HealthRecords = new HealthData();
                    UserState.HealthRecords.Records = new List<Record>();
                }
                
                HealthScore healthScore = await MelvirenHttpClient.GetHealthScore();

                if (healthScore != null)
                {
                    UserState.MyHealthScore = healthScore.Score.ToString();
                }
                else
                {
                    // "50" is used as the score whenever the score request returns null.
                    UserState.MyHealthScore = "50";
                }
                
                HealthFeed feed = await MelvirenHttpClient.GetHealthFeed();

                // The feed is reset to an empty list before the result is checked. It is replaced
                // only by a feed whose Message is "OK", so an earlier feed is never kept.
                UserState.Feed = new HealthFeed();
                UserState.Feed.FeedItems = new List<FeedItemModel>();
                
                if (feed != null && feed.Message == "OK")
                {
                    UserState.Feed = feed;
                }
                
                LoadProfileImage();
            }

            /// <summary>
            /// Asks the user to confirm, then opens the website in an external browser.
            /// "ForgotPassword" opens the forgotten-password page; any other action opens the home
            /// page.
            /// </summary>
            private void LoadWebsite(string Action)
            {
                string url = "http://www.melviren.example";

                if (Action == "ForgotPassword")
                {
                    url = "https://app.melviren.example/profile/forgottenpassword";
                }

                var builder = new AlertDialog.Builder(_context);
                builder.SetTitle("Melviren");
                builder.SetMessage("You will now be taken to the Melviren website and the app will close. Click OK to continue.");
                builder.SetCancelable(false);
                // The buttons are swapped: the positive button reads "Cancel" and does nothing,
                // and the negative button reads "OK" and opens the browser.
                builder.SetPositiveButton("Cancel", delegate
                {
                    return;
                });
                builder.SetNegativeButton("OK", delegate
                {
                    global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(url);
                    // ActionView with an http(s) URI hands the page to whatever browser handles
                    // it.
                    Intent intent = new Intent(Intent.ActionView, uri);
                    _context.StartActivity(intent);

                    return;
                });
                builder.Create().Show();
            }

            /// <summary>
            /// Does the same loading as LoadUserData after a Facebook login, then opens
            /// HealthScoreActivity.
            /// </summary>
            private async void LoadProfileScreen()
            {
                // Get all Health Records and store in to UserState.HealthRecords
                HealthData healthData = await MelvirenHttpClient.GetAllHealthRecords();

                // Unlike LoadUserData, a null response here leaves UserState.HealthRecords as it
                // was, with no empty fallback.
                if (healthData != null)
                {
                    UserState.HealthRecords = healthData;
                    SetEmergencyRecordData();
                }

                // Get Health Score
                HealthScore healthScore = await MelvirenHttpClient.GetHealthScore();

                if (healthScore != null)
                {
                    UserState.MyHealthScore = healthScore.Score.ToString();
                }
                else
                {
                    UserState.MyHealthScore = "50";
                }

                // Get user feed
                HealthFeed feed = await MelvirenHttpClient.GetHealthFeed();

                // A missing or non-"OK" feed also leaves UserState.Feed as it was.
                if (feed != null && feed.Message == "OK")
                {
                    UserState.Feed = feed;
                }
                
                // Load profile image from records
                LoadProfileImage();

                // The spinner closes after the awaited loads above; the profile image may still be loading.
                CloseProgressDialog();
                _context.StartActivity(typeof(HealthScoreActivity));
                ((MainActivity) _context).Finish();
            }

            /// <summary>
            /// Keeps an encrypted JSON copy of the user's emergency data in the cache directory.
            /// OnCreate checks whether that file exists, and passes the answer to the login page.
            /// </summary>
            private void SetEmergencyRecordData()
            {
                string encryptedFile = System.IO.Path.Combine(_context.CacheDir.AbsolutePath, "Emergency.json");

                // For an opted-out user any earlier file is deleted, so OnCreate no longer finds
                // an emergency record. A failed delete is only logged.
                if (UserState.LoggedInUser.OptOutOfEmergencyRecord == "Yes")
                {
                    try
                    {
                        if (File.Exists(encryptedFile))
                        {
                            File.Delete(encryptedFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                    
                    return;
                }
                
                EmergencyRecord emergencyRecord = new EmergencyRecord();
                emergencyRecord.UserDetails = UserState.LoggedInUser;
                // Only records that are not Protected and have Type "Record" go into the emergency
                // copy.
                List<Record> emergencyRecs = UserState.HealthRecords.Records.Where(r => !r.Protected && r.Type == "Record").ToList();
                emergencyRecord.HealthRecords = emergencyRecs;
                // The downloads are async void and not awaited, so the JSON below is written while
                // the attached files are still being fetched.
                DownloadEmergencyRecordFiles(emergencyRecs);
                
                // Contacts are taken by Type alone; the Protected flag is not checked for them.
                List<Record> emergencyContacts = UserState.HealthRecords.Records.Where(r => r.Type == "Contact").ToList();
                emergencyRecord.Contacts = emergencyContacts;

                try
                {
                    // The record is serialized, then encrypted with the same key used for the
                    // saved username. A write failure is only logged, and no file is left behind.
                    string encrypted = Crypto.Encrypt(JsonConvert.SerializeObject(emergencyRecord), Crypto.EncryptionPassword);
                    File.WriteAllText(encryptedFile, encrypted);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.ToString());
                }
            }

            /// <summary>
            /// Saves each attachment of the given records into the cache directory under its bare
            /// file name. Errors are caught per file, so one failure does not stop the rest.
            /// </summary>
            private async void DownloadEmergencyRecordFiles(List<Record> EmergencyRecs)
            {
                string documents = _context.CacheDir.AbsolutePath;

                foreach (var emergencyRecord in EmergencyRecs)
                {
                    // Write files
                    foreach (var recordFile in emergencyRecord.Files)
                    {
                        try
                        {
                            // Names may use backslash paths: "folder\scan.pdf" gives "scan.pdf",
                            // while a name with no backslash is used whole.
                            string[] stringParts = recordFile.Name.Split('\\');

                            string fileName = stringParts[0];

                            if (stringParts.Count() > 1)
                            {
                                fileName = stringParts[1];
                            }
                            
                            // GetFileName then drops any directory part that uses the platform
                            // separator, leaving only the last path segment.
                            fileName = System.IO.Path.GetFileName(fileName);

                            string LocalFileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(documents, fileName));

                            // A file is skipped if its name is empty or its resolved full path
                            // does not sit directly in the cache directory. Every written file is
                            // therefore a direct child of that folder.
                            if (string.IsNullOrEmpty(fileName) ||
                                System.IO.Path.GetDirectoryName(LocalFileName) != System.IO.Path.GetFullPath(documents).TrimEnd(System.IO.Path.DirectorySeparatorChar))
                            {
                                continue;
                            }

                            var data = await MelvirenHttpClient.GetFileAsync(recordFile.Url);

                            // An existing file with the same name is overwritten.
                            File.WriteAllBytes(LocalFileName, data);
                        }
                        catch (Exception ex)
                        {
                            Console.Write(ex.ToString());
                        }
                    }   
                }
            }

            /// <summary>
            /// Writes the user's profile image to profile.jpg in the cache directory. The path is
            /// stored in UserState first, so it is set even when no image is written.
            /// </summary>
            private async void LoadProfileImage()
            {
                string documents = _context.CacheDir.AbsolutePath;
                string LocalFileName = System.IO.Path.Combine(documents, "profile.jpg");
                UserState.ProfileImageFile = LocalFileName;
                UserState.LoggedInUser.LocalProfileImage = LocalFileName;

                try
                {
                    if (UserState.HealthRecords != null)
                    {
                        // The profile image lives in the record with this fixed RecordID. The
                        // download below uses the same ID and file index "1".
                        var profileImages = UserState.HealthRecords.Records.Where(r => r.RecordID == "00000000-0000-0000-0000-000000000007").FirstOrDefault();

                        if (profileImages.Files.Count() > 0)
                        {
                            var data = await MelvirenHttpClient.GetFileAsync("00000000-0000-0000-0000-000000000007", "1");

                            // The downloaded bytes are decoded and re-encoded as JPEG at quality
                            // 100, replacing any earlier profile.jpg. A decode or write failure is
                            // only logged.
                            Bitmap bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);

                            using (var fs = new FileStream(LocalFileName, FileMode.Create))
                            {
                                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, fs);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.Write(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Chooses between the PIN login screen and the HTML login page. It also restores the
        /// username that Login saved encrypted.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var prefs = GetSharedPreferences("Melviren", FileCreationMode.Private);
            var username = prefs.GetString("Username", String.Empty);
            // The stored value is decrypted with the same key that Login used to encrypt it.
            username = Crypto.Decrypt(username, Crypto.EncryptionPassword);
            
            UserState.LoggedInUsername = username;
            // With no "PINEnabled" entry the flag reads false, and the login page is shown.
            bool isPINEnabled = prefs.GetBoolean("PINEnabled", false);

            if (isPINEnabled)
            {
                // With a PIN set, the login layout is never loaded, so this activity finishes and
                // the PIN screen takes its place.
                StartActivity(typeof(PINLoginActivity));
                Finish();
            }
            else
            {
                SetContentView(Resource.Layout.login);
            
                var loginWebviewControl = FindViewById<WebView>(Resource.Id.web_login);

                // JavaScript is enabled for the generated login page.
                loginWebviewControl.Settings.JavaScriptEnabled = true;

                // The client gets this activity as its context, which is what lets it cast back to
                // MainActivity to call Finish.
                loginWebviewControl.SetWebViewClient(new LoginWebViewClient(this));

                LoginView loginView = new LoginView();

                // Whether Emergency.json exists is the only model the login view gets, and the
                // generated HTML depends on it.
                bool hasEmergencyRecord = false;
                string encryptedFile = System.IO.Path.Combine(this.CacheDir.AbsolutePath, "Emergency.json");
                
                if (File.Exists(encryptedFile))
                {
                    hasEmergencyRecord = true;
                }

                UserState.LoggedInUsername = username;
                loginView.Model = hasEmergencyRecord;
                
                string content = loginView.GenerateString();
            
                loginWebviewControl.LoadDataWithBaseURL("file:///android_asset/", content, "text/html", "UTF-8", null);
            }
        }

        public override void OnBackPressed()
        {
            // Do nothing. This disables the Android back button
        }
    }
}
