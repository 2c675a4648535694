// Jobs 1-8 and 11: start, the ways to log in and register, the PIN, website links, log out.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Melviren.Mobile.Android;
using Xamarin.Auth;
using Xunit;

namespace Melviren.Tests
{
    /// <summary>
    /// Tests for starting the app, every way of logging in and registering, the PIN, links to the
    /// website, and logging out. Each test uses its own Session.
    /// </summary>
    public class LoginJobs
    {
        /// <summary>
        /// Opens the app's private shared preferences on each access. Tests use it to seed or check
        /// the stored username and the PIN flag.
        /// </summary>
        static ISharedPreferences Prefs => Android.App.Application.Context.GetSharedPreferences("Melviren", FileCreationMode.Private);

        /// <summary>
        /// On a first start the splash screen hands over to MainActivity, with no emergency link.
        /// After a stored encrypted username and a cached emergency record are seeded, a restart
        /// prefills the username and shows the link.
        /// </summary>
        [Fact]
        public void Job01_Start()
        {
            using var s = new Session();
            s.Launch().Has("activity started: SplashActivity", "activity started: MainActivity", "page loaded: MainActivity", "activity finished: SplashActivity");
            Assert.DoesNotContain("OpenEmergency", s.Html("MainActivity"));

            // An earlier run left the encrypted username and the offline emergency record.
            Prefs.Edit().PutString("Username", Crypto.Encrypt(Session.Alice, Crypto.EncryptionPassword)).Apply();
            // The file content is irrelevant here; the test expects the link to appear once the
            // file exists.
            File.WriteAllText(Path.Combine(s.Dir, "cache", "Emergency.json"), "x");
            s.Restart().Has("activity started: MainActivity");
            string html = s.Html("MainActivity");
            // The stored username is decrypted and placed in the login form's value.
            Assert.Contains("value=\"" + Session.Alice + "\"", html);
            Assert.Contains("id=\"OpenEmergency\"", html);
        }

        [Fact]
        public void Job02_LogInWithUsernameAndPassword()
        {
            using var s = new Session();
            s.Launch();
            // An empty password is refused with one message. A wrong password gets a different
            // message, which shows that the two checks are separate.
            s.Open("Login?Username=" + Session.Alice + "&Password=").Has("dialog: Login | Please enter a valid username and password to log in. | OK");
            s.Run("tap OK");
            s.Open("Login?Username=" + Session.Alice + "&Password=wrong").Has("dialog: Login | The username or password is incorrect. | OK");
            s.Run("tap OK");
            // A first successful login goes on to PIN creation and finishes MainActivity.
            s.Open("Login?Username=" + Session.Alice + "&Password=Password1").Has("progress shown: Loading Data...", "activity started: PINCreateActivity", "activity finished: MainActivity");
            // The username preference decrypts to the email but is never the plain email itself.
            Assert.Equal(Session.Alice, Crypto.Decrypt(Prefs.GetString("Username", null), Crypto.EncryptionPassword));
            Assert.NotEqual(Session.Alice, Prefs.GetString("Username", null));
            // The password is kept in UserState. The PIN setup in Job06 stores it alongside the
            // PIN.
            Assert.Equal("Password1", UserState.UserPassword);
            Assert.Contains(UserState.HealthRecords.Records, r => r.Title == "Penicillin allergy");
            Assert.Equal(Melviren.Server.MelvirenServer.Score(Session.User()).ToString(), UserState.MyHealthScore);
            Assert.Contains(UserState.Feed.FeedItems, f => f.Title == "Health Snapshot");
            // Login caches the profile picture and the emergency record. Home and the start page
            // read these files from the cache.
            Assert.True(File.Exists(Path.Combine(s.Dir, "cache", "profile.jpg")));
            Assert.True(File.Exists(Path.Combine(s.Dir, "cache", "Emergency.json")));
            // Login leaves a verified server session for the user. Job11 checks that logout
            // removes it.
            Assert.Contains(Session.State.Sessions.Values, x => x.UserID == Session.User().ID && x.Verified);
        }

        /// <summary>
        /// This account needs a code sent by SMS. LastTwoFactorCode reads the code the server state
        /// recorded for it.
        /// </summary>
        [Fact]
        public void Job03_TwoFactorCode()
        {
            using var s = new Session();
            s.Launch();
            s.Open("Login?Username=ben.carter@example.com&Password=Password2").Has("activity started: TwoFactorAuthActivity", "two-factor code for ben.carter@example.com");
            s.Open("Login?AuthCode=").Has("dialog: Login | Please enter a valid Authentication Code sent to you via SMS. | OK");
            s.Run("tap OK");
            // A seven-character code that does not match is refused with a message separate from
            // the one for an empty code.
            s.Open("Login?AuthCode=000000x").Has("dialog: Login | The authentication code is incorrect. Please try again. | OK");
            s.Run("tap OK");
            s.Open("Login?AuthCode=" + Session.State.LastTwoFactorCode).Has("activity started: HealthScoreActivity", "activity finished: TwoFactorAuthActivity");
            Assert.Contains(Session.State.Sessions.Values, x => x.UserID == Session.User("ben.carter@example.com").ID && x.Verified);
            // The loaded records belong to the two-factor user, and that user's first weight
            // reading is "88".
            Assert.Equal("88", UserState.HealthRecords.Records.First(r => r.Category == "Weight").Description.Reading);
        }

        /// <summary>
        /// FACEBOOK_ACCOUNT chooses which Facebook account the login dialog offers. Cancel, an
        /// account with no link and a linked account each lead to a different result.
        /// </summary>
        [Fact]
        public void Job04_LogInWithFacebook()
        {
            using var s = new Session();
            s.Launch();
            Environment.SetEnvironmentVariable("FACEBOOK_ACCOUNT", Session.Alice);
            s.Open("FacebookLogin?").Has("dialog: Facebook | Log in to Melviren as " + Session.Alice + "? | Log in, Cancel");
            s.Run("tap Cancel").Has("dialog: Login | Unable to use Facebook to log you into Melviren. Please try again. | OK");
            s.Run("tap OK");
            Environment.SetEnvironmentVariable("FACEBOOK_ACCOUNT", "nobody@example.com");
            s.Open("FacebookLogin?");
            s.Run("tap Log in").Has("dialog: Login | This Facebook account is not linked to a Melviren account. | OK");
            s.Run("tap OK");
            Environment.SetEnvironmentVariable("FACEBOOK_ACCOUNT", Session.Alice);
            s.Open("FacebookLogin?");
            s.Run("tap Log in").Has("activity started: HealthScoreActivity", "activity finished: MainActivity");
            Assert.Equal(Session.Alice, UserState.LoggedInUsername);
            Assert.NotNull(UserState.Feed);
        }

        /// <summary>
        /// Registration checks run in this order: every field filled, passwords matching, then
        /// password strength. No account exists until all the checks pass.
        /// </summary>
        [Fact]
        public void Job05_Register()
        {
            using var s = new Session();
            s.Launch();
            s.Open("Register?").Has("activity started: RegistrationActivity", "page loaded: RegistrationActivity");
            string form = "Register?Username=dan.evans@example.com&Forename=Dan&Surname=Evans&DOB=1990-06-01&Sex=Male&Password=";
            s.Open(form + "Secret123&ConfirmPassword=").Has("dialog: Login | Please complete all of the fields to change the password. | OK");
            s.Run("tap OK");
            s.Open(form + "Secret123&ConfirmPassword=Secret124").Has("dialog: Login | Please ensure the passwords you have entered match. | OK");
            s.Run("tap OK");
            // The lowercase password is refused although it has nine characters, so more than
            // length is checked. The test gives only the opening of the message.
            s.Open(form + "secret123&ConfirmPassword=secret123").Has("dialog: Login | Your password must be at least 8 characters");
            s.Run("tap OK");
            Assert.Null(Session.User("dan.evans@example.com"));
            s.Open(form + "Secret123&ConfirmPassword=Secret123").Has("progress shown: Creating Account...", "activity started: ProfileActivity", "activity finished: RegistrationActivity");
            var user = Session.User("dan.evans@example.com");
            // The date of birth 1990-06-01 sent from the form is stored as 01/06/1990.
            Assert.Equal(("Dan", "Evans", "01/06/1990", "Secret123"), (user.Forename, user.Surname, user.DateOfBirth, user.Password));
            Assert.Equal("Evans", UserState.LoggedInUser.Surname);
            Assert.Contains("Dan", s.Html("ProfileActivity"));
        }

        /// <summary>
        /// Creating a PIN takes two steps, Confirm and then SetPIN, and each needs all five digits.
        /// The PIN and the password are stored together in the account store.
        /// </summary>
        [Fact]
        public void Job06_CreateAPin()
        {
            using var s = new Session();
            s.Launch();
            s.Open("Login?Username=" + Session.Alice + "&Password=Password1").Has("page loaded: PINCreateActivity");
            s.Open("Confirm?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=").Has("dialog: Melviren | Please enter a 5 digit PIN to continue | OK");
            s.Run("tap OK");
            s.Open("Confirm?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=5").Has("page loaded: PINCreateActivity");
            Assert.Contains("SetPIN", s.Html("PINCreateActivity"));
            s.Open("SetPIN?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=6").Has("dialog: Melviren | The PIN you entered did not match. Please enter the correct PIN to continue. | OK");
            s.Run("tap OK");
            s.Open("SetPIN?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=5").Has("activity started: HealthScoreActivity", "activity finished: PINCreateActivity");
            // Exactly one account is stored under the app's service name.
            var account = AccountStore.Create(null).FindAccountsForService("Melviren").Single();
            // The account's username is the PIN, and its Password property holds the login
            // password.
            Assert.Equal(("12345", "Password1"), (account.Username, account.Properties["Password"]));
            Assert.True(Prefs.GetBoolean("PINEnabled", false));
            Assert.Equal(Session.Alice, Prefs.GetString("Username", null));
        }

        /// <summary>
        /// Once a PIN exists, a restart goes to PIN login instead of password login. Logging out
        /// returns to PIN login. LoginPwd goes back to password login and turns the PIN off.
        /// </summary>
        [Fact]
        public void Job07_LogInWithThePin()
        {
            using var s = new Session();
            s.Launch();
            s.Open("Login?Username=" + Session.Alice + "&Password=Password1");
            s.Open("Confirm?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=5");
            s.Open("SetPIN?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=5");
            // MainActivity hands over to PIN login without loading its own page.
            s.Restart().Has("activity started: PINLoginActivity", "page loaded: PINLoginActivity", "activity finished: MainActivity").Lacks("page loaded: MainActivity");
            Assert.Contains("OpenEmergency", s.Html("PINLoginActivity"));
            // Reversed digits are refused. The test gives only the start of the message.
            s.Open("Login?PIN1=5&PIN2=4&PIN3=3&PIN4=2&PIN5=1").Has("dialog: Melviren | You entered an Invalid PIN.");
            s.Run("tap OK");
            s.Open("Login?PIN1=1&PIN2=2&PIN3=3&PIN4=4&PIN5=5").Has("activity started: HealthScoreActivity", "activity finished: PINLoginActivity");
            Assert.Equal(Session.Alice, UserState.LoggedInUser.Email);
            s.Open("Home?");
            s.Open("Logout?");
            s.Run("tap Log out").Has("activity started: PINLoginActivity");
            s.Open("LoginPwd?").Has("activity started: MainActivity", "activity finished: PINLoginActivity");
            // The default of true shows that the flag was actually written as false.
            Assert.False(Prefs.GetBoolean("PINEnabled", true));
        }

        /// <summary>
        /// Each website link asks for confirmation first. Only OK sends a VIEW intent; Cancel sends
        /// none.
        /// </summary>
        [Fact]
        public void Job08_WebsiteLinks()
        {
            using var s = new Session();
            s.Launch();
            s.Open("ForgotPassword?load=1").Has("dialog: Melviren | You will now be taken to the Melviren website and the app will close. Click OK to continue. | Cancel, OK");
            s.Run("tap Cancel").Lacks("intent:");
            s.Open("ForgotPassword?load=1");
            s.Run("tap OK").Has("intent: android.intent.action.VIEW https://app.melviren.example/profile/forgottenpassword");
            s.Open("About?load=1");
            s.Run("tap OK").Has("intent: android.intent.action.VIEW http://www.melviren.example");
        }

        /// <summary>
        /// Back on Home asks for confirmation before logging out. Logging out clears UserState and
        /// returns to MainActivity. The server sessions are also removed.
        /// </summary>
        [Fact]
        public void Job11_LogOut()
        {
            using var s = new Session();
            s.Home();
            s.Run("back").Has("dialog: Log out | Are you sure you want to log out? | Cancel, Log out");
            // Cancel leaves Home in place, with no activity started or finished.
            s.Run("tap Cancel").Lacks("activity");
            s.Open("Logout?").Has("dialog: Log out | Are you sure you want to log out? | Cancel, Log out");
            s.Run("tap Log out").Has("activity started: MainActivity", "activity finished: ProfileActivity");
            Assert.Null(UserState.LoggedInUser);
            Assert.Null(UserState.HealthRecords);
            // Session removal on the server can finish after the UI has moved on. The loop polls
            // every 100 ms, up to 50 times (about 5 s), before asserting.
            for (int i = 0; i < 50 && Session.State.Sessions.Count > 0; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Empty(Session.State.Sessions);
        }
    }
}
