/*
 * Provides the PIN sign-in screen: a WebView page whose hybrid: links are handled by the nested
 * client. A Login link joins the five PIN fields and finds the Xamarin.Auth account saved for the
 * "Melviren" service whose Username equals that PIN. It then signs in to the server with the
 * username kept in shared preferences and the password kept on that account. After a sign-in
 * without two-factor authentication, LoadProfileScreen fills UserState, refreshes the cached
 * emergency record and opens the health score screen. Other links open the cached emergency record
 * or turn PIN sign-in off and return to password login.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;
using Android.OS;

using Melviren.Mobile.Android.Views;
using Android.Graphics;
using System.IO;
using Melviren.Core;
using System.Collections.Generic;
using System.Linq;
using Melviren.Core.Response;
using Xamarin.Auth;
using Android.Views;
using System.Web;
using System.Collections.Specialized;
using Android.Util;
using Melviren.Core.Request;
using Melviren.Core.Client;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "PIN Login", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PINLoginActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.webview);
            global::Android.Webkit.WebView webView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new LoginWebViewClient(this));

            // The view gets a flag telling whether Emergency.json exists in the cache directory;
            // SetEmergencyRecordData below writes or deletes that file on each successful sign-in.
            bool EmergencyAvailable = false;
            if (File.Exists(Path.Combine(CacheDir.AbsolutePath, "Emergency.json")))
            {
                EmergencyAvailable = true;
            }

            PINLoginView view = new PINLoginView();
            view.Model = EmergencyAvailable;
            string html = view.GenerateString();

            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", null);
        }

        class LoginWebViewClient : WebViewClient
        {
            Context _context;
            private ProgressDialog progressDialog;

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

                if (action == "Login")
                {
                    // Digits are joined in field order; a missing field contributes nothing, so a
                    // short entry simply matches no stored account.
                    string PIN = queryString["PIN1"];
                    PIN += queryString["PIN2"];
                    PIN += queryString["PIN3"];
                    PIN += queryString["PIN4"];
                    PIN += queryString["PIN5"];

                    ISharedPreferences userDetails = _context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                    // Falls back to an empty string when no username was saved, which makes Login
                    // show its invalid-credentials alert instead of calling the server.
                    string Username = userDetails.GetString("Username", string.Empty);
                    IEnumerable<Account> accounts = AccountStore.Create(global::Android.App.Application.Context).FindAccountsForService("Melviren");
                    // Having no saved account for the service produces the same message as a wrong
                    // PIN.
                    if (accounts.Count() == 0)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Melviren");
                        alert.SetMessage("You entered an Invalid PIN. Pleast try again.  If you have forgtten your PIN you can use your Melviren Username and Password instead.");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        alert.Create().Show();
                    }
                    else
                    {
                        // The PIN itself is the lookup key, as PINCreateActivity saved it; the
                        // first account whose Username matches supplies the password.
                        Account userAccount = accounts.FirstOrDefault(a => a.Username == PIN);
                        if (userAccount == null)
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                            alert.SetTitle("Melviren");
                            alert.SetMessage("You entered an Invalid PIN. Pleast try again.  If you have forgtten your PIN you can use your Melviren Username and Password instead.");
                            alert.SetCancelable(false);
                            alert.SetPositiveButton("OK", delegate
                            {
                                return;
                            });
                            alert.Create().Show();
                        }
                        else
                        {
                            // Login is async void, so this handler returns true once Login reaches
                            // its first await, while the sign-in carries on afterwards.
                            Login(Username, userAccount.Properties["Password"]);
                        }
                    }
                }
                else if (action == "OpenEmergency")
                {
                    _context.StartActivity(typeof(OpenEmergencyRecordActivity));
                }
                else if (action == "LoginPwd")
                {
                    ISharedPreferences userDetails = _context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                    ISharedPreferencesEditor editor = userDetails.Edit();
                    // PINEnabled is cleared before MainActivity opens and this screen finishes;
                    // the saved account itself is left in the store.
                    editor.PutBoolean("PINEnabled", false);
                    editor.Apply();

                    _context.StartActivity(typeof(MainActivity));
                    ((PINLoginActivity)_context).Finish();
                }

                return true;
            }

            /// <summary>
            /// Checks that both credentials are present, shows the spinner and asks the server to
            /// sign in. A null result is reported as a connection failure, and a Message other than
            /// "OK" is shown as it is; both paths close the spinner first. On success the user and
            /// username go into UserState before branching, so both the two-factor screen and
            /// LoadProfileScreen can use them.
            /// </summary>
            async void Login(string Username, string Password)
            {
                LoginModel login = new LoginModel();
                login.Username = Username;
                login.Password = Password;
                login.ProviderKey = "";

                if (string.IsNullOrEmpty(login.Username) || string.IsNullOrEmpty(login.Password))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                    alert.SetTitle("Login");
                    alert.SetMessage("Please enter a valid username and password to log in.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", delegate
                    {
                        return;
                    });
                    alert.Create().Show();
                }
                else
                {
                    ShowProgressDialog("Loading Data...");
                    
                    User user = await MelvirenHttpClient.LoginUserAsync(login);
                    if (user == null)
                    {
                        CloseProgressDialog();
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Login");
                        alert.SetMessage("Unable to connect to Melviren. Please try again.");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        alert.Create().Show();
                    }
                    else if (user.Message != "OK")
                    {
                        CloseProgressDialog();
                        AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                        alert.SetTitle("Login");
                        alert.SetMessage(user.Message);
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", delegate
                        {
                            return;
                        });
                        alert.Create().Show();
                    }
                    else
                    {
                        UserState.LoggedInUser = user;
                        UserState.LoggedInUsername = Username;

                        // Only the exact text "No" skips two-factor verification; any other value,
                        // null included, leads to TwoFactorAuthActivity.
                        if (user.TwoFactorAuthenticationEnabled == "No")
                        {
                            // The spinner stays open here; LoadProfileScreen closes it after all
                            // its downloads.
                            LoadProfileScreen();
                        }
                        else
                        {
                            // Send to the verification screen.
                            CloseProgressDialog();
                            _context.StartActivity(typeof(TwoFactorAuthActivity));
                            ((PINLoginActivity)_context).Finish();
                        }
                    }
                }
            }

            void LoadWebsite(string Action)
            {
                string uri = "http://www.melviren.example";
                if (Action == "ForgotPassword")
                {
                    uri = "https://app.melviren.example/profile/forgottenpassword";
                }

                AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                alert.SetTitle("Melviren");
                alert.SetMessage("You will now be taken to the Melviren website and the app will close. Click OK to continue.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Cancel", delegate (object sender, DialogClickEventArgs ev)
                {
                    return;
                });
                alert.SetNegativeButton("OK", delegate (object sender, DialogClickEventArgs ev)
                {
                    var u = global::Android.Net.Uri.Parse(uri);
                    var intent = new Intent(Intent.ActionView, u);
                    _context.StartActivity(intent);

                    return;
                });
                alert.Create().Show();
            }

            /// <summary>
            /// Writes into UserState in a set order. Health records come first, because
            /// SetEmergencyRecordData and LoadProfileImage both read UserState.HealthRecords; the
            /// score, the feed and the profile image follow. HealthScoreActivity, which reads the
            /// score and records, starts only after all of these. Failed downloads fall back to an
            /// empty record list, a score of "50" and an empty feed instead of stopping.
            /// </summary>
            private async void LoadProfileScreen()
            {
                // Get Health Data
                HealthData healthData = await MelvirenHttpClient.GetAllHealthRecords();
                if (healthData != null)
                {
                    UserState.HealthRecords = healthData;
                    // Runs only when records arrived, so a failed download leaves any existing
                    // Emergency.json as it was.
                    SetEmergencyRecordData();
                }
                else
                {
                    UserState.HealthRecords = new HealthData();
                    UserState.HealthRecords.Records = new List<Record>();
                }

                // Get Health Score
                HealthScore score = await MelvirenHttpClient.GetHealthScore();
                if (score != null)
                {
                    UserState.MyHealthScore = score.Score.ToString();
                }
                else
                {
                    UserState.MyHealthScore = "50";
                }

                HealthFeed feed = await MelvirenHttpClient.GetHealthFeed();
                UserState.Feed = new HealthFeed();
                UserState.Feed.FeedItems = new List<FeedItemModel>();
                if (feed != null && feed.Message == "OK")
                {
                    UserState.Feed = feed;
                }

                await LoadProfileImage();

                CloseProgressDialog();
                _context.StartActivity(typeof(HealthScoreActivity));
                ((PINLoginActivity)_context).Finish();
            }

            /// <summary>
            /// Keeps the offline emergency record in step with the latest sign-in. When the user
            /// has opted out, the cached file is deleted. Otherwise the user details, unprotected
            /// records of Type "Record" and all records of Type "Contact" are serialized with
            /// Json.NET into Emergency.json in the cache directory. Errors are written to the
            /// console and not rethrown.
            /// </summary>
            void SetEmergencyRecordData()
            {
                string EmergencyFilename = Path.Combine(_context.CacheDir.AbsolutePath, "Emergency.json");

                // Only the exact value "Yes" counts as an opt-out, and it also skips the
                // attachment downloads.
                if (UserState.LoggedInUser.OptOutOfEmergencyRecord == "Yes")
                {
                    try
                    {
                        if (File.Exists(EmergencyFilename))
                        {
                            File.Delete(EmergencyFilename);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.ToString());
                    }

                    return;
                }

                EmergencyRecord emergencyRec = new EmergencyRecord();

                // User details
                emergencyRec.UserDetails = UserState.LoggedInUser;

                // Health records
                List<Record> RecordList = UserState.HealthRecords.Records.Where(r => r.Protected == false && r.Type == "Record").ToList();
                emergencyRec.HealthRecords = RecordList;

                // DownloadEmergencyRecordFiles is async void and not awaited, so its downloads may
                // still be running when the JSON below is written and when the next screen opens.
                DownloadEmergencyRecordFiles(RecordList);

                // Health contacts
                List<Record> ContactsList = UserState.HealthRecords.Records.Where(r => r.Type == "Contact").ToList();
                emergencyRec.Contacts = ContactsList;

                try
                {
                    // Serialise it into a file.
                    string serialisedObject = Newtonsoft.Json.JsonConvert.SerializeObject(emergencyRec);
                    File.WriteAllText(EmergencyFilename, serialisedObject);
                }
                catch (Exception ex)
                {
                    System.Console.Write(ex.ToString());
                }
            }

            /// <summary>
            /// Saves every file attached to the given records into the cache directory under a bare
            /// file name; a failure on one file is logged and the loop moves on to the next.
            /// </summary>
            async void DownloadEmergencyRecordFiles(List<Record> EmergencyRecs)
            {
                string documents = _context.CacheDir.AbsolutePath;
                foreach (Record rec in EmergencyRecs)
                {
                    foreach (HealthFile file in rec.Files)
                    {
                        try
                        {
                            // Names may carry a backslash-separated prefix, and the second segment
                            // is used when there is one, so "docs\scan.pdf" gives "scan.pdf".
                            // GetFileName then drops any directory part left behind by other
                            // separators.
                            string[] filenameParts = file.Name.Split('\\');
                            string filename = filenameParts[0];
                            if (filenameParts.Count() > 1)
                            {
                                filename = filenameParts[1];
                            }

                            filename = System.IO.Path.GetFileName(filename);
                            // Empty, current-directory and parent-directory names are skipped so
                            // that each write targets an actual file name.
                            if (string.IsNullOrEmpty(filename) || filename == "." || filename == "..")
                            {
                                continue;
                            }

                            var LocalFileName = System.IO.Path.Combine(documents, filename);
                            string baseFolder = System.IO.Path.GetFullPath(documents).TrimEnd(System.IO.Path.DirectorySeparatorChar);
                            // The resolved path must sit directly in the cache directory; any name
                            // that resolves into another folder is skipped before anything is
                            // downloaded.
                            if (System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(LocalFileName)) != baseFolder)
                            {
                                continue;
                            }

                            var bytes = await MelvirenHttpClient.GetFileAsync(file.Url);
                            File.WriteAllBytes(LocalFileName, bytes);
                        }
                        catch (Exception ex)
                        {
                            System.Console.Write(ex.ToString());
                        }
                    }
                }
            }

            /// <summary>
            /// Records the expected profile image path in UserState before trying the download, so
            /// the path is set even when no image gets written. The image is fetched only when the
            /// record with the fixed ID has at least one file. It is decoded into a Bitmap and
            /// re-encoded as JPEG at quality 100, replacing any earlier profile.jpg. Any exception
            /// is written to the console and the task still completes.
            /// </summary>
            async System.Threading.Tasks.Task LoadProfileImage()
            {
                string documents = _context.CacheDir.AbsolutePath;
                var LocalFileName = System.IO.Path.Combine(documents, "profile.jpg");
                UserState.ProfileImageFile = LocalFileName;
                UserState.LoggedInUser.LocalProfileImage = LocalFileName;
                try
                {
                    if (UserState.HealthRecords != null)
                    {
                        int ProfileImageCount = UserState.HealthRecords.Records.Where(r => r.RecordID == "00000000-0000-0000-0000-000000000007").FirstOrDefault().Files.Count();
                        if (ProfileImageCount > 0)
                        {
                            var bytes = await MelvirenHttpClient.GetFileAsync("00000000-0000-0000-0000-000000000007", "1");
                            Bitmap bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                            using (var os = new FileStream(LocalFileName, FileMode.Create))
                            {
                                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, os);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Console.Write(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Left empty so the back button cannot leave the PIN screen.
        /// </summary>
        public override void OnBackPressed()
        {
        }
    }
}
