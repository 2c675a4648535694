// Jobs 9, 10, 12, 19, 26 and 30-35: the health score, Home and what it starts or schedules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Melviren.Core.Response;
using Melviren.Mobile.Android;
using Melviren.Mobile.Android.Views;
using Melviren.Server;
using Xunit;
using Record = Melviren.Core.Response.Record;

namespace Melviren.Tests
{
    /// <summary>
    /// Tests for the health score, Home and what Home starts or schedules. Each test builds its own
    /// Session in a using declaration, so that session is disposed when the test method returns.
    /// Each test then drives the app by opening Name?query commands and running named actions, and
    /// checks the events, pages and state that result.
    /// </summary>
    public class HomeJobs
    {
        /// <summary>
        /// Opens the app's private shared preferences afresh on each access. Tests use it to seed
        /// or read values such as LastHealthScore directly, bypassing the UI.
        /// </summary>
        static ISharedPreferences Prefs => Android.App.Application.Context.GetSharedPreferences("Melviren", FileCreationMode.Private);

        /// <summary>
        /// The score screen shown after login compares the current score with the stored
        /// LastHealthScore. The test seeds both values, so the expected sentence can be built from
        /// numbers the test knows.
        /// </summary>
        [Fact]
        public void Job09_HealthScore()
        {
            using var s = new Session();
            // Formatted with the invariant culture in the dd/MM/yyyy form that records use. This
            // makes the step record count as today's, which the page reports as "Steps Today
            // 4321".
            string today = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            // Added to the server-side user before the score is computed on the next line, so the
            // expected score already includes this step record.
            Session.User().Records.Insert(0, new Record { RecordID = Guid.NewGuid().ToString(), Type = "Wellness", Category = "Exercise", Title = "Step Count", Date = today, Description = new RecordDescription { Time = "08:00", Steps = "4321" }, Files = new List<HealthFile>() });
            // Computed from the same server data the app will load, rather than hardcoded. With a
            // score of 90, for example, the expected text reads "Down 5 since your last score".
            int score = MelvirenServer.Score(Session.User());
            s.Launch();
            // Written after Launch and before login, so the score screen compares the new score
            // against 95.
            Prefs.Edit().PutFloat("LastHealthScore", 95).Apply();
            s.Open("Login?Username=" + Session.Alice + "&Password=Password1");
            // Skipping the PIN step after login lands on the health-score screen, which this test
            // checks.
            s.Open("Skip?").Has("activity started: HealthScoreActivity");
            Assert.Contains("Health Score " + score + " Down " + (95 - score) + " since your last score Steps Today 4321 Weight 62.5", s.Page());
            // Each link from the score screen starts its own activity. Running back returns to the
            // score screen before the next link is tried, and the final Home link leads to
            // ProfileActivity.
            s.Open("WellnessSettings?load=1").Has("activity started: WellnessSettingsActivity");
            s.Run("back");
            s.Open("CheckSymptoms?load=1").Has("activity started: SymptomCheckerActivity");
            s.Run("back");
            s.Open("Home?load=1").Has("activity started: ProfileActivity");
        }

        /// <summary>
        /// Home (ProfileActivity) loads the profile, feed, providers, messages, friends, friend
        /// requests and alerts into the static UserState. The assertions pin each of these to the
        /// seeded data.
        /// </summary>
        [Fact]
        public void Job10_Home()
        {
            using var s = new Session();
            s.LogIn();
            s.Open("Home?load=1").Has("activity started: ProfileActivity", "page loaded: ProfileActivity");
            string html = s.Html("ProfileActivity");
            Assert.Contains("<h2>Alice Morgan</h2>", html);
            // The profile picture is expected to be read from the cache folder inside this
            // session's own directory.
            Assert.Contains("src=\"file://" + Path.Combine(s.Dir, "cache", "profile.jpg"), html);
            // Feed items link through the hybrid: scheme, with the snapshot ID as the query. This
            // is the same Name?query form the test passes to Open.
            Assert.Contains("href=\"hybrid:HealthSnapshot?ID=50000000-0000-0000-0000-000000000001\"", html);
            Assert.Equal("Riverside Surgery", UserState.HealthProviders.Providers.Single().Name);
            Assert.Equal("Test results", UserState.PrivateMessages.Messages.First().Subject);
            Assert.Equal("Ben Carter", UserState.Friends.Friends.Single().Name);
            Assert.Equal("Chloe Davies", UserState.FriendRequests.Friends.Single().Name);
            Assert.Equal("Heart Rate", UserState.WellnessRecordAlerts.Alerts.Single().RecordCategory);
            // Loading Home stores the current score as LastHealthScore. For the seeded user that
            // score is 88.
            Assert.Equal(88f, Prefs.GetFloat("LastHealthScore", 0));
            // The call to the GP service needs confirmation first. Only the Call button goes on to
            // send the dial intent checked next.
            s.Open("GPService?load=1").Has("dialog: Talk To A Doctor | This is a service for UK Residents or UK Nationals only. Calls will be charged. Costs from mobiles will vary. Continue? | Cancel, Call");
            s.Run("tap Call").Has("intent: android.intent.action.VIEW tel:+440000000000");
            // An external link is handed to a VIEW intent, and ProfileActivity reports its page as
            // loaded again afterwards.
            s.Run("open http://www.melviren.example").Has("intent: android.intent.action.VIEW http://www.melviren.example", "page loaded: ProfileActivity");
            s.Open("Records?load=1").Has("activity started: HealthRecordsActivity");
        }

        /// <summary>
        /// The details page lists the profile fields. Back finishes the details activity rather
        /// than starting Home again.
        /// </summary>
        [Fact]
        public void Job12_ProfileDetails()
        {
            using var s = new Session();
            s.Home();
            s.Open("Profile?load=1").Has("activity started: ProfileDetailsActivity", "page loaded: ProfileDetailsActivity");
            // The expected text runs labels and values together in page order, separated by single
            // spaces.
            Assert.Contains("Forename Alice Surname Morgan Email Address " + Session.Alice + " Gender Female Date of Birth 14/02/1985", s.Page());
            s.Open("Back?load=1").Has("activity finished: ProfileDetailsActivity");
        }

        /// <summary>
        /// The wellness form shows the stored height. A valid update saves every field, recomputes
        /// the score and returns to Home. A negative height is refused, and nothing is saved.
        /// </summary>
        [Fact]
        public void Job19_WellnessSettings()
        {
            using var s = new Session();
            s.LogIn();
            s.Open("WellnessSettings?load=1").Has("progress shown: Loading", "page loaded: WellnessSettingsActivity");
            Assert.Contains("1.68", s.Html("WellnessSettingsActivity"));
            Assert.Contains("InvokeCSharpWithAction('ConnectDevices')", s.Html("WellnessSettingsActivity"));
            s.Open("ConnectDevices?load=1").Has("activity started: ConnectDevicesActivity");
            s.Run("back");
            // All five fields travel as query values. On success the app starts ProfileActivity.
            s.Open("UpdateSettings?Height=1.70&Smoking=0&Alcohol=1&Nutrition=5&Diet=6").Has("progress shown: Updating...", "activity started: ProfileActivity");
            var settings = Session.User().Settings;
            // Checks all five stored values in one tuple comparison. The query names Smoking and
            // Alcohol end up in Smoker and AlcoholConsumption.
            Assert.Equal(("1.70", "0", "1", "5", "6"), (settings.Height, settings.Smoker, settings.AlcoholConsumption, settings.Nutrition, settings.Diet));
            // The score is recomputed on the server from the new settings. It must therefore equal
            // a fresh server computation and differ from the seeded 88.
            Assert.Equal(MelvirenServer.Score(Session.User()).ToString(), UserState.MyHealthScore);
            Assert.NotEqual("88", UserState.MyHealthScore);
            // The new score is also stored as a float in LastHealthScore, so the next comparison
            // starts from it.
            Assert.Equal(float.Parse(UserState.MyHealthScore), Prefs.GetFloat("LastHealthScore", 0));
            // Restarts the settings screen directly, because the successful update left it for
            // Home.
            s.Run("start WellnessSettingsActivity");
            // Height -1 brings up the height dialog and no navigation happens. The stored height
            // keeps the 1.70 saved above.
            s.Open("UpdateSettings?Height=-1&Smoking=0&Alcohol=1&Nutrition=5&Diet=6").Has("dialog: Melviren | Please enter your height in metres. | OK").Lacks("activity started: ProfileActivity");
            Assert.Equal("1.70", Session.User().Settings.Height);
        }

        /// <summary>
        /// Home starts a message service that each alarm runs again. While the user is logged in, a
        /// new message brings a broadcast and a toast. After logout it brings notification 0
        /// instead, and tapping that notification opens Home.
        /// </summary>
        [Fact]
        public void Job26_NewMessageAlerts()
        {
            using var s = new Session();
            s.Home().Has("service started: MessageService");
            // A message added on the server after Home has started the service, stamped with the
            // current time. The next alarm run is expected to report it.
            Session.User().Messages.Insert(0, new UserMessage { From = "Ben Carter", To = "Alice Morgan", Subject = "Hello", MessageText = "How are you?", Timestamp = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) });
            // While the user is logged in, the message is announced by a toast only, with no
            // notification.
            s.Run("alarm").Has("service started: MessageService", "broadcast: MessagesUpdated", "toast: You have a new message from Ben Carter").Lacks("notification 0:");
            s.Open("Logout?load=1");
            s.Run("tap Log out");
            // After logout the same message is reported again, this time as a notification rather
            // than a toast.
            s.Run("alarm").Has("notification 0: New Message | You have a new message from Ben Carter");
            s.Run("notification 0").Has("activity started: ProfileActivity");
        }

        /// <summary>
        /// Health-data import runs in three steps. A failed connection comes first. The second step
        /// imports four records, including a heart-rate alert. The third re-import adds only one
        /// new step total.
        /// </summary>
        [Fact]
        public void Job30_QuavilorHealthImport()
        {
            using var s = new Session();
            s.Home();
            // With no data file named in the environment, the connection fails and the error
            // dialog is shown.
            Environment.SetEnvironmentVariable("QUAVILOR_HEALTH_DATA", null);
            s.Open("SHealth?load=1").Has("dialog: Quavilor Health | There was a problem connecting with Quavilor Health.");
            s.Run("tap OK");
            // A new Home: the failed connection's timer still fires on the old one, whose list of
            // new readings stays empty, so only the import below uploads.
            s.Open("Home?load=1");
            // The readings file lives in the session directory, and its path is handed to the
            // import through the environment variable set below.
            string readings = Path.Combine(s.Dir, "readings.json");
            // The date two days ago, matching the day of the step rows. The final assertion uses
            // it to select that day's step records.
            string day = DateTime.Today.AddDays(-2).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            // Builds one step_count row for that day at 09:00 plus the given minute, with
            // create_time in Unix milliseconds. For example, steps(30, 2500) is 2500 steps at
            // 09:30.
            Func<int, int, string> steps = (minute, count) => "{ \"create_time\": " + new DateTimeOffset(DateTime.Today.AddDays(-2).AddHours(9).AddMinutes(minute)).ToUnixTimeMilliseconds() + ", \"count\": " + count + ", \"calorie\": 0 }";
            // An offset that puts the heart rate at second 50 of a minute on the first import, so a time worked out anew on
            // each import would be in the next minute on the second, 15 s later.
            DateTime now = DateTime.Now, rate = now.AddHours(-3);
            // Example: at 14:20:07, rate is 11:20:07 and is moved to 11:20:50, giving
            // "-179.2833…m" minutes before now. The "m" suffix makes this a relative time, like
            // the "-1d" strings below.
            string offset = (rate.AddSeconds(50 - rate.Second) - now).TotalMinutes.ToString(CultureInfo.InvariantCulture) + "m";
            // Heart rate, weight and food rows kept in one string, so both imports send them
            // unchanged.
            string others = " \"com.quavilor.health.heart_rate\": [ { \"create_time\": \"" + offset + "\", \"heart_rate\": 130 } ], \"com.quavilor.health.weight\": [ { \"create_time\": \"-1d\", \"weight\": 81.6 } ],"
                + " \"com.quavilor.health.food_intake\": [ { \"meal_type\": 100002, \"name\": \"Soup\", \"start_time\": \"-1d\", \"calorie\": 300, \"create_time\": \"-1d\" } ] }";
            // Two step rows on the same day. The first import turns them into one day total: 3000
            // + 2500 = 5500.
            File.WriteAllText(readings, "{ \"com.quavilor.health.step_count\": [ " + steps(0, 3000) + ", " + steps(30, 2500) + " ]," + others);
            Environment.SetEnvironmentVariable("QUAVILOR_HEALTH_DATA", readings);
            // Before reading, the import asks permission for the listed data types. Only Allow
            // goes on to sync.
            s.Open("SHealth?load=1").Has("dialog: Quavilor Health | Allow this app to read your blood_glucose, blood_pressure, exercise, food_intake, heart_rate, weight, step_count, oxygen_saturation, sleep data? | Allow, Deny");
            s.Run("tap Allow");
            // Waits, with a limit of 30, for Home to load again once the import has finished.
            Assert.True(s.WaitFor("page loaded: ProfileActivity", 30));
            // The four records are one day of steps, the heart rate, the weight and the meal. The
            // heart rate of 130 also raises an alert and a feed line.
            s.All.Has("toast: Synchronising 4 records from Quavilor Health...", "not normal for you", "Heart Rate (bpm) - 130");
            var records = Session.User().Records;
            Assert.Equal("130", records.Single(r => r.Title == "Heart Rate Reading").Description.Reading);
            Assert.Equal("81.6", records.Single(r => r.Title == "Weight Measurement").Description.Reading);
            Assert.Single(records, r => r.Title == "Lunch - Soup");
            Assert.Contains("Heart Rate reading", s.Html("ProfileActivity"));

            // A later row of the same day changes that day's total; the other readings are unchanged.
            File.WriteAllText(readings, "{ \"com.quavilor.health.step_count\": [ " + steps(0, 3000) + ", " + steps(30, 2500) + ", " + steps(45, 300) + " ]," + others);
            s.Open("SHealth?load=1");
            Assert.True(s.WaitFor("page loaded: ProfileActivity", 30));
            // Only the changed day counts as new. Its total is 3000 + 2500 + 300 = 5800.
            s.All.Has("toast: Synchronising 1 records from Quavilor Health...");
            // The 5800 total is added as a new record rather than replacing the earlier one. It
            // comes first in the list order, ahead of the older 5500.
            Assert.Equal(new[] { "5800", "5500" }, Session.User().Records.Where(r => r.Title == "Step Count" && r.Date == day).Select(r => r.Description.Steps));
        }

        /// <summary>
        /// Opening the symptom checker loads the server's symptom list into UserState. The web view
        /// then points at the bot's address.
        /// </summary>
        [Fact]
        public void Job31_SymptomChecker()
        {
            using var s = new Session();
            s.Home();
            s.Open("CheckSymptoms?load=1").Has("activity started: SymptomCheckerActivity", "progress shown: Initialising MedeBot...", "progress closed");
            Assert.Equal(Session.State.Symptoms.Select(x => x.Name), UserState.Symptoms.Select(x => x.Name));
            Assert.Equal("https://symptombot.example/", s.Html("SymptomCheckerActivity"));
        }

        /// <summary>
        /// Connect Devices opens an embedded web portal. The login session's token is passed as a
        /// cookie on the app domain, and the user's ID goes in the URL.
        /// </summary>
        [Fact]
        public void Job32_ConnectDevices()
        {
            using var s = new Session();
            s.LogIn();
            s.Open("WellnessSettings?load=1");
            // Exactly one server session exists after LogIn, so Single takes its token.
            string token = Session.State.Sessions.Values.Single().Token;
            s.Open("ConnectDevices?load=1").Has("activity started: ConnectDevicesActivity", "cookie: app.melviren.com MelvirenSession=" + token);
            Assert.Equal("https://app.healthportal.example/embeddedportal/connectdevices/?normalfont=1&hidetitle=1&ID=" + Session.User().ID, s.Html("ConnectDevicesActivity"));
        }

        /// <summary>
        /// Health A to Z is reachable without logging in, since the test only launches the app. Its
        /// view starts on category A.
        /// </summary>
        [Fact]
        public void Job33_HealthAToZ()
        {
            using var s = new Session();
            s.Launch();
            s.Run("start HealthAZActivity").Has("activity started: HealthAZActivity", "page loaded: HealthAZActivity");
            Assert.Equal("https://api-bridge.example/conditions/?uid=YOUR_UID_HERE&category=A", s.Html("HealthAZActivity"));
            // Opening another category's address does not load a new page in the view.
            s.Run("open https://api-bridge.example/conditions/?uid=YOUR_UID_HERE&category=B").Lacks("page loaded");
        }

        /// <summary>
        /// The daily reminder is scheduled only once Home has loaded. An alarm before that shows no
        /// reminder, and tapping the reminder starts MainActivity.
        /// </summary>
        [Fact]
        public void Job34_DailyReminder()
        {
            using var s = new Session();
            s.LogIn();
            s.Run("alarm").Lacks("notification 1331");
            s.Open("Home?load=1");
            s.Run("alarm").Has("notification 1331: Melviren | Check your Healthscore... Has it improved?");
            s.Run("notification 1331").Has("activity started: MainActivity");
        }

        /// <summary>
        /// Builds the view directly, with no navigation. The test sets only the two UserState
        /// fields the view reads, then checks the symptom options and the preselected gender.
        /// </summary>
        [Fact]
        public void Job35_CheckSymptomsView()
        {
            using var s = new Session();
            UserState.LoggedInUser = Session.State.UserView(Session.User());
            UserState.Symptoms = Session.State.Symptoms;
            string html = new CheckSymptomsView().GenerateString();
            Assert.Contains("value=\"1\">Headache", html);
            Assert.Contains("value=\"20\">Palpitations", html);
            Assert.Contains("value=\"Female\" selected>", html);
            Assert.DoesNotContain("value=\"Male\" selected>", html);
        }
    }
}
