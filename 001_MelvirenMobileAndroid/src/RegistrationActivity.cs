/*
 * Runs sign-up from a locally generated HTML form and then loads the new user's data before
 * opening the profile screen. The form sends "hybrid:" links. The "Register" link's query fields
 * go to RegisterUser, which checks the input and posts a Register request. On success it stores
 * the user, and LoadProfileScreen fetches records, health score and feed into UserState.
 * LoadProfileScreen also starts LoadProfileImage, which caches the profile picture, and then
 * replaces this screen with ProfileActivity.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Xamarin.Auth;
using Melviren.Core.Response;
using Melviren.Core.Request;
using System.Net.Http;
using System.IO;
using Java.IO;
using Android.Content;
using Environment = Android.OS.Environment;
using File = Java.IO.File;
using Android.Runtime;
using Android.Content.PM;
using Android.Graphics;
using System.Text.RegularExpressions;
using Android.Util;
using Melviren.Mobile.Android.Views;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Registration", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RegistrationActivity : Activity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Reuses the auto-detect layout, which supplies the webview element looked up below.
            SetContentView(Resource.Layout.AutoDetect);

            //Initialise WebView
            var webView = FindViewById<WebView>(Resource.Id.webview);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            var regView = new RegistrationView();
            string htmlString = regView.GenerateString();
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlString, "text/html", "UTF-8", null);

        }

        class ActivityWebViewClient : WebViewClient
        {
            private Context _context;
            private Activity _hrActivity;
            private ProgressDialog progressDialog;

            public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;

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
            /// "hybrid:" links must contain a '?' because entry[1] is parsed as the query.
            /// Non-"hybrid:" URLs return false and load normally. Each navigation case finishes
            /// this screen after starting its target. "Back" leaves through OnBackPressed instead.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string protocol = "hybrid:";

                if (!url.StartsWith(protocol))
                {
                    return false;
                }

                var entry = url.Substring(protocol.Length).Split(new[] { '?' });

                var type = entry[0];

                var qscoll = System.Web.HttpUtility.ParseQueryString(entry[1]);


                switch (type)
                {
                    case "Back":
                        _hrActivity.OnBackPressed();
                        break;
                    case "Register":
                        // The form's Username field is used as the email. The national health
                        // number is always sent as an empty string.
                        RegisterUser(qscoll["Username"], qscoll["Forename"], qscoll["Surname"], "", qscoll["DOB"], qscoll["Sex"], qscoll["Password"], qscoll["ConfirmPassword"]);
                        break;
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

                    default:
                        break;
                }

                return true;
            }

            /// <summary>
            /// Fills the request with fixed values for ProviderKey, Country and a one-month
            /// subscription. It then checks the fields in order, and the first failed check shows a
            /// dialog and stops. The server call runs only when all checks pass.
            /// </summary>
            private async void RegisterUser(string Email, string Forename, string Surname, string NHSNumber, string DOB, string Sex, string Password, string ConfirmPassword)
            {

                //Register new user
                var newUser = new Register();
                newUser.Email = Email;
                newUser.Password = Password;
                newUser.ConfirmPassword = ConfirmPassword;
                newUser.ProviderKey = "";
                newUser.Forename = Forename;
                newUser.Surname = Surname;
                newUser.Country = "United Kingdom";
                newUser.SubscriptionDurationInMonths = 1;

                try
                {
                    // The date of birth is parsed with the device's current culture and rewritten
                    // as day/month/year. If parsing throws, the raw text is sent as is.
                    newUser.DOB = DateTime.Parse(DOB).ToString("dd/MM/yyyy");
                }
                catch
                {
                    newUser.DOB = DOB;
                }

                newUser.NationalHealthNumber = NHSNumber;
                newUser.Sex = Sex;
                newUser.SendRegistrationEmail = true;

                // Only email, names and both passwords are required. DOB and Sex are not checked
                // here.
                if (string.IsNullOrEmpty(newUser.Email) || string.IsNullOrEmpty(newUser.Forename) || string.IsNullOrEmpty(newUser.Surname) || string.IsNullOrEmpty(newUser.Password) || string.IsNullOrEmpty(newUser.ConfirmPassword))
                {
                    //Request failed
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Login");
                    builder.SetMessage("Please complete all of the fields to change the password.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate { return; });
                    builder.Create().Show();
                }
                else if (newUser.ConfirmPassword != newUser.Password)
                {
                    //Request failed
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Login");
                    builder.SetMessage("Please ensure the passwords you have entered match.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate { return; });
                    builder.Create().Show();
                }
                else if (!Regex.IsMatch(Password, @"^(?=.{8,})(?=.*[a-z])(?=.*[A-Z])(?!.*\s).*$"))
                {
                    //Request failed
                    var builder = new AlertDialog.Builder(_context);
                    builder.SetTitle("Login");
                    builder.SetMessage("Your password must be at least 8 characters in length and contain a combination of numbers, lowercase letters and at least one uppercase letter");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate { return; });
                    builder.Create().Show();
                }
                else
                {

                    //Create requested account
                    ShowProgressDialog("Creating Account...");
                    // A null reply is treated as a connection failure. A reply whose Message is
                    // not "OK" shows that message as it is.
                    User response = await Core.Client.MelvirenHttpClient.RegisterUserAsync(newUser);

                    if (response == null)
                    {
                        //Request failed
                        var builder = new AlertDialog.Builder(_context);
                        builder.SetTitle("Login");
                        builder.SetMessage("Unable to connect to Melviren. Please try again.");
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate { return; });
                        builder.Create().Show();
                    }
                    else
                    {
                        if (response.Message != "OK")
                        {
                            //Request failed
                            var builder = new AlertDialog.Builder(_context);
                            builder.SetTitle("Login");
                            builder.SetMessage(response.Message);
                            builder.SetCancelable(false);
                            builder.SetPositiveButton("OK", delegate { return; });
                            builder.Create().Show();
                        }
                        else
                        {

                            // The user is stored before LoadProfileScreen runs, because
                            // LoadProfileImage writes to UserState.LoggedInUser.
                            UserState.LoggedInUser = response;


                            // Awaited, so the spinner stays up until the profile screen opens.
                            await LoadProfileScreen();

                        }

                    }

                    // Also runs after LoadProfileScreen has already closed the dialog and opened
                    // the profile screen.
                    CloseProgressDialog();

                }
            }

            /// <summary>
            /// Makes three calls one after another. A null records reply or a feed without Message
            /// "OK" leaves the earlier UserState value in place.
            /// </summary>
            private async System.Threading.Tasks.Task LoadProfileScreen()
            {

                //Get all user records
                var records = await Core.Client.MelvirenHttpClient.GetAllHealthRecords();

                if (records != null)
                {
                    UserState.HealthRecords = records;
                }

                // ProfileActivity parses the score when it opens, as after a login.
                var healthScore = await Core.Client.MelvirenHttpClient.GetHealthScore();
                // The score is stored as text. A null reply gives "50".
                UserState.MyHealthScore = healthScore != null ? healthScore.Score.ToString() : "50";

                //Get user activity feed
                var feed = await Core.Client.MelvirenHttpClient.GetHealthFeed();

                if (feed != null)
                {
                    if (feed.Message == "OK")
                    {
                        UserState.Feed = feed;
                    }
                }

                // LoadProfileImage is not awaited, so the profile screen can open before the image
                // file has been written.
                LoadProfileImage();

                CloseProgressDialog();
                _context.StartActivity(typeof(ProfileActivity));
                _hrActivity.Finish();
            }

            /// <summary>
            /// Points UserState at profile.jpg in the cache and deletes any existing copy. It then
            /// downloads the file attached to the record with the fixed ID and saves it as JPEG at
            /// quality 100. Any exception is written to the console, and the path stays recorded
            /// with no file behind it.
            /// </summary>
            private async void LoadProfileImage()
            {

                var path = _context.CacheDir.AbsolutePath;
                var LocalFileName = System.IO.Path.Combine(path, "profile.jpg");
                UserState.ProfileImageFile = LocalFileName;
                // The path is recorded even when no image gets downloaded, so an earlier user's
                // image there is removed first.
                UserState.LoggedInUser.LocalProfileImage = LocalFileName;

                try
                {
                    // File.Delete does not throw when the file is absent, so this is safe to call
                    // on the first run.
                    System.IO.File.Delete(LocalFileName);

                    if (UserState.HealthRecords != null)
                    {
                        if (UserState.HealthRecords.Records.Where(r => r.RecordID == "00000000-0000-0000-0000-000000000007").FirstOrDefault().Files.Count() > 0)
                        {
                            var newImage = await Core.Client.MelvirenHttpClient.GetFileAsync("00000000-0000-0000-0000-000000000007", "1");

                            var bitmap = BitmapFactory.DecodeByteArray(newImage, 0, newImage.Length);

                            using (var fos = new System.IO.FileStream(LocalFileName, FileMode.Create))
                            {
                                // The download is decoded to a Bitmap and re-encoded, so the
                                // cached file is always JPEG whatever format the server returned.
                                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, fos);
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
    }
}
