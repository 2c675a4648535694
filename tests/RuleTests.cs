// The rules the jobs rest on: Crypto, RecordFormat, the view pages' actions, UserState.FindNewRecord
// and the emergency file's filters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Melviren.Core.Response;
using Melviren.Mobile.Android;
using Melviren.Mobile.Android.Views;
using Newtonsoft.Json;
using Xunit;
using Record = Melviren.Core.Response.Record;

namespace Melviren.Tests
{
    /// <summary>
    /// Encrypt must change the text and Decrypt must restore it. Decrypt hands back text that is
    /// not a cipher unchanged. Empty input gives empty output, and a null cipher gives an empty
    /// string.
    /// </summary>
    public class CryptoRules
    {
        [Fact]
        public void RoundTripAndFallback()
        {
            string cipher = Crypto.Encrypt("alice.morgan@example.com", Crypto.EncryptionPassword);
            Assert.NotEqual("alice.morgan@example.com", cipher);
            Assert.Equal("alice.morgan@example.com", Crypto.Decrypt(cipher, Crypto.EncryptionPassword));
            Assert.Equal("not a cipher", Crypto.Decrypt("not a cipher", Crypto.EncryptionPassword));
            Assert.Equal("", Crypto.Encrypt("", Crypto.EncryptionPassword));
            Assert.Equal("", Crypto.Decrypt("", Crypto.EncryptionPassword));
            Assert.Equal("", Crypto.Decrypt(null, Crypto.EncryptionPassword));
        }
    }

    /// <summary>A launched app whose RecordFormat has read its asset, as the form does before any save.</summary>
    public sealed class LaunchedApp : IDisposable
    {
        /// <summary>
        /// Creating the Session restarts the server, clears UserState and gives a phone on a new
        /// temporary folder.
        /// </summary>
        readonly Session session = new Session();

        public LaunchedApp()
        {
            session.Launch();
            // The call reads the format asset. xUnit creates this fixture once before the
            // RecordFormatRules tests run and disposes it after them.
            RecordFormat.GetCategoryFields(new Record { Type = "Record", Category = "Allergy", Description = new RecordDescription() });
        }

        public void Dispose() => session.Dispose();
    }

    /// <summary>
    /// The fixture is never used directly; asking for it is what makes the format readable before
    /// these tests.
    /// </summary>
    public class RecordFormatRules : IClassFixture<LaunchedApp>
    {
        static Record New(string type, string category, RecordDescription description = null)
        {
            // Date is set and Description is never null, so field values can be read from it and
            // processing can write into it.
            return new Record { Type = type, Category = category, Date = "01/01/2025", Description = description ?? new RecordDescription() };
        }

        [Fact]
        public void GetCategoryFieldsBuildsTheFormatsFieldsWithTheRecordsValues()
        {
            var fields = RecordFormat.GetCategoryFields(New("Record", "Allergy", new RecordDescription { What = "Peanuts", Description = "Hives" }));
            // Each field appears as name:title:value:required. Allergy has a required what titled
            // Allergy, a required date and an optional description, and the values come from the
            // record's Description.
            Assert.Equal(new[] { "what:Allergy:Peanuts:True", "date:Date::True", "description:Description:Hives:False" }, fields.Select(f => f.Name + ":" + f.Title + ":" + f.Value + ":" + f.Required));
            Assert.Equal(new[] { "text", "date", "textbox" }, fields.Select(f => f.Type));
            // Every field carries the category as its RecordType. The form uses this as the prefix
            // of input names, as in Allergywhat.
            Assert.All(fields, f => Assert.Equal("Allergy", f.RecordType));

            // An unknown category falls back to title, date and description fields, each with
            // RecordType "Record".
            var fallback = RecordFormat.GetCategoryFields(New("Record", "Unknown"));
            Assert.Equal(new[] { "Record:title", "Record:date", "Record:description" }, fallback.Select(f => f.RecordType + ":" + f.Name));

            var exercise = RecordFormat.GetCategoryFields(New("Wellness", "Exercise", new RecordDescription { Steps = "1200" }));
            // The Exercise type field defaults to Walking when Description.Type is unset, while
            // steps shows the record's 1200.
            Assert.Equal(("Walking", "1200"), (exercise.Single(f => f.Name == "type").Value, exercise.Single(f => f.Name == "steps").Value));
        }

        [Fact]
        public void ProcessRecordChecksTheOwnInputCategoriesAndUsesFormatDefaults()
        {
            var consultation = New("Record", "Consultation");
            // An empty description gives a message naming Title, Date and Description. The record
            // is passed by ref and filled in.
            Assert.Equal("The record Title, Date and Description are required fields. Please complete the required fields and try again.",
                RecordFormat.ProcessRecord(ref consultation, HttpUtility.ParseQueryString("Consultationtitle=GP visit&Consultationdate=2025-06-01&Consultationdescription=")));
            Assert.Equal("", RecordFormat.ProcessRecord(ref consultation, HttpUtility.ParseQueryString("Consultationtitle=GP visit&Consultationdate=2025-06-01&Consultationdescription=Check-up")));
            // A valid query returns an empty string. The title, the day-first date 01/06/2025 and
            // the description are written back.
            Assert.Equal(("GP visit", "01/06/2025", "Check-up"), (consultation.Title, consultation.Date, consultation.Description.Description));

            var exercise = New("Wellness", "Exercise");
            Assert.Equal("", RecordFormat.ProcessRecord(ref exercise, HttpUtility.ParseQueryString("Exercisedate=2025-06-03&Exercisesteps=4000")));
            // The type was not in the query, so the format's default Walking is stored along with
            // the steps.
            Assert.Equal(("03/06/2025", "Walking", "4000"), (exercise.Date, exercise.Description.Type, exercise.Description.Steps));
        }
    }

    /// <summary>
    /// RaiseAlert reads the static UserState.WellnessRecordAlerts. These tests set it directly,
    /// with no phone or server.
    /// </summary>
    public class RaiseAlertRules
    {
        static Record Reading(string category, string reading, string systolic = null)
        {
            return new Record { Type = "Wellness", Category = category, Description = new RecordDescription { Reading = reading, Systolic = systolic } };
        }

        [Fact]
        public void AlertsOnlyOutsideTheLimitsOfTheReadingsCategory()
        {
            UserState.WellnessRecordAlerts = null;
            // With no alerts loaded, no reading raises anything.
            Assert.Equal("", RecordFormat.RaiseAlert(Reading("Weight", "40")));

            UserState.WellnessRecordAlerts = new RecordAlerts { Alerts = new List<RecordAlert> { new RecordAlert { RecordCategory = "Weight", LowerLimit = 50, UpperLimit = 80 } } };
            Assert.Equal("", RecordFormat.RaiseAlert(Reading("Weight", "65")));
            // 40 is below the Weight lower limit of 50. The message labels the reading Weight
            // (kgs) and repeats its value; 65 lies inside the 50 to 80 range.
            Assert.Equal("The Weight (kgs) reading of 40 is not normal for you and the specified health provider, friend or family member  will be alerted", RecordFormat.RaiseAlert(Reading("Weight", "40")));
            // An alert applies only to its own category, so a Heart Rate reading ignores the
            // Weight alert.
            Assert.Equal("", RecordFormat.RaiseAlert(Reading("Heart Rate", "40")));

            UserState.WellnessRecordAlerts.Alerts = new List<RecordAlert> { new RecordAlert { RecordCategory = "Weight" }, new RecordAlert { RecordCategory = "BP Systolic", LowerLimit = 90, UpperLimit = 140 } };
            // A Weight alert with neither limit set raises nothing, even for 400.
            Assert.Equal("", RecordFormat.RaiseAlert(Reading("Weight", "400")));
            // A Blood Pressure record is checked against the BP Systolic alert by its Systolic
            // value. With true as the second argument, the result is the short form "label -
            // value".
            Assert.Equal("Systolic (mmHg) - 150", RecordFormat.RaiseAlert(Reading("Blood Pressure", null, "150"), true));
        }
    }

    /// <summary>
    /// Views are rendered in-process with GenerateString, without a phone. Each page is checked for
    /// a link to every action and an input for every field its activity handles.
    /// </summary>
    public class ViewRules
    {
        static readonly string[] Tabs = { "Home", "Records", "Wellness", "Providers", "Messages" };

        /// <summary>The hybrid links a page can send: buttons and tabs add "?load=1", form buttons "?" and the form.</summary>
        static List<string> Links(string html)
        {
            // Both script helpers must be present, or the collected names would never become
            // links.
            Assert.Contains("location.href = \"hybrid:\" + action + \"?load=1\";", html);
            Assert.Contains("location.href = \"hybrid:\" + elm + \"?\" + qs;", html);
            // Collects action names from three patterns. An element with id or name and onclick
            // InvokeCSharp(this) gives "Save?load=1". InvokeCSharpWithFormValues('Save') gives
            // "Save?". An href of hybrid:Save? gives "Save?".
            return Regex.Matches(html, "(?:id|name)=\"(\\w+)\" onclick=\"InvokeCSharp\\(this\\)\"").Select(m => m.Groups[1].Value + "?load=1")
                .Concat(Regex.Matches(html, "InvokeCSharpWithFormValues\\('(\\w+)'\\)").Select(m => m.Groups[1].Value + "?"))
                .Concat(Regex.Matches(html, "href=\"hybrid:(\\w+\\?)").Select(m => m.Groups[1].Value))
                .ToList();
        }

        [Fact]
        public void EachNewViewOffersTheActionsAndFieldsItsActivityHandles()
        {
            var user = new User { Forename = "Alice", Surname = "Morgan", Email = "alice.morgan@example.com" };
            var friend = new UserFriend { ID = "1", Name = "Ben Carter", Email = "ben.carter@example.com", IsConnected = true };
            var provider = new HealthProvider { ID = "2", Name = "Riverside Surgery", PhoneNumber = "020 7946 0001" };
            var network = new ProviderResultsModel { Providers = new List<HealthProvider> { provider }, Friends = new List<UserFriend> { friend } };
            var record = new Record { RecordID = "3", Type = "Record", Title = "Chest X-ray", Description = new RecordDescription(), Files = new List<HealthFile> { new HealthFile { Name = "x.png" } } };
            // The static UserState is filled before the views are generated.
            UserState.Feed = new HealthFeed { FeedItems = new List<FeedItemModel> { new FeedItemModel { ID = Guid.NewGuid().ToString(), Type = "HealthSnapshot", Title = "Health Snapshot" } } };
            UserState.HealthProviders = new HealthProviders { Providers = new List<HealthProvider> { provider } };
            UserState.HealthRecords = new HealthData { Records = new List<Record> { record } };
            string pin = "PIN1 PIN2 PIN3 PIN4 PIN5";
            // Each row holds the view name, its HTML, a space-separated list of actions and a
            // space-separated list of input names; an empty string means none.
            var pages = new (string View, string Html, string Actions, string Fields)[]
            {
                ("Login", new LoginView { Model = true }.GenerateString(), "Login FacebookLogin Register ForgotPassword OpenEmergency", "Username Password"),
                ("TwoFactorAuth", new TwoFactorAuthView().GenerateString(), "Login ForgotPassword", "AuthCode"),
                ("PINCreate", new PINCreateView().GenerateString(), "Confirm Skip", pin),
                ("PINConfirm", new PINConfirmView().GenerateString(), "SetPIN Skip", pin),
                ("PINLogin", new PINLoginView { Model = true }.GenerateString(), "Login LoginPwd OpenEmergency", pin),
                ("Registration", new RegistrationView().GenerateString(), "Register Back", "Username Forename Surname DOB Sex Password ConfirmPassword"),
                ("HealthScore", new HealthScoreView { Model = new HealthScoreBreakdown() }.GenerateString(), "Home WellnessSettings CheckSymptoms", ""),
                ("Profile", new ProfileView { Model = user }.GenerateString(), "Profile NewHealthSnapshot Emergency CheckSymptoms GPService SHealth FriendRequests Logout HealthSnapshot", ""),
                ("ProfileDetails", new ProfileDetailsView { Model = user }.GenerateString(), "Back", ""),
                ("HealthProviders", new HealthProvidersView { Model = network }.GenerateString(), "Provider Friend FindProvider FriendRequests Back", ""),
                ("SearchResult", new ProviderView { Model = new HealthProvider { Name = "Harbour Heart Clinic", PhoneNumber = "1", IsSearchResult = true } }.GenerateString(), "Dial AddProvider Back", ""),
                ("Provider", new ProviderView { Model = provider }.GenerateString(), "Dial LoadMessage VideoConsultation Back", ""),
                ("ShareProvider", new ShareProviderView { Model = network }.GenerateString(), "Provider Friend Back", ""),
                ("FriendRequests", new FriendRequestsView { Model = new List<UserFriend> { friend } }.GenerateString(), "Friend Invite Back", ""),
                ("Friend", new FriendView { Model = new UserFriend { Name = "Chloe", IsFriendRequest = true } }.GenerateString(), "Accept Reject Back", ""),
                ("InviteFriend", new InviteFriendView().GenerateString(), "SendInvite Back", "Name Email"),
                ("AddReadingAlert", new AddReadingAlertView().GenerateString(), "AddAlert Back", "Category LowerLimit UpperLimit Mobile Provider"),
                ("AutoDetect", new AutoDetectView().GenerateString(), "AutoDetect Back", ""),
                ("NewHealthSnapshot", new NewHealthSnapshotView().GenerateString(), "Save Back", "Mood MoodDuration MainConcern MainSymptoms PhysicalState IncludeWellnessData MedicalRecordToBeIncluded ProviderSharedWith"),
                ("MyHealthSnapshot", new MyHealthSnapshotView { Model = new HealthSnapshotModel { MedicalRecordToBeIncluded = "3" } }.GenerateString(), "Back", ""),
                ("OpenEmergencyRecord", new OpenEmergencyRecordView { Model = new EmergencyRecord { UserDetails = user, HealthRecords = new List<Record> { record }, Contacts = new List<Record>() } }.GenerateString(), "File Login Back", ""),
            };
            foreach (var page in pages)
            {
                var links = Links(page.Html);
                bool tabs = page.Html.Contains("tab-bar");
                // A page containing tab-bar must also link each of the five tabs.
                foreach (string action in page.Actions.Split(' ').Concat(tabs ? Tabs : new string[0]))
                {
                    // Matching on action plus "?" accepts both the ?load=1 form and the
                    // form-values form.
                    Assert.True(links.Any(l => l.StartsWith(action + "?")), page.View + "View has no " + action + "? link");
                }
                // RemoveEmptyEntries makes an empty field list check nothing.
                foreach (string field in page.Fields.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    Assert.True(page.Html.Contains("name=\"" + field + "\""), page.View + "View has no " + field + " field");
                }
            }
        }
    }

    /// <summary>
    /// FindNewRecord compares a fresh list with UserState.HealthRecords and always stores the fresh
    /// list.
    /// </summary>
    public class UserStateRules
    {
        static HealthData Data(params string[] ids)
        {
            return new HealthData { Records = ids.Select(id => new Record { RecordID = id }).ToList() };
        }

        [Fact]
        public void FindNewRecordPointsAtTheUnseenRecordOrKeepsTheCurrentOne()
        {
            UserState.HealthRecords = Data("a", "b");
            var next = Data("a", "c", "b");
            UserState.FindNewRecord(next);
            // Old IDs are a and b, and new ones are a, c and b. c is the unseen one, so it becomes
            // the current record.
            Assert.Equal("c", UserState.CurrentRecordID);
            Assert.Same(next, UserState.HealthRecords);

            UserState.CurrentRecordID = "b";
            var same = Data("c", "a");
            UserState.FindNewRecord(same);
            // In c and a every ID was seen before, so the current record stays b, even though b is
            // not in the new list.
            Assert.Equal("b", UserState.CurrentRecordID);
            Assert.Same(same, UserState.HealthRecords);
        }
    }

    public class EmergencyFileRules
    {
        [Fact]
        public void HoldsOnlyUnprotectedHealthRecordsAndTheContactsAndGoesOnOptOut()
        {
            using var s = new Session();
            var alice = Session.User();
            // A protected contact and an unprotected wellness reading are added before login
            // writes the file.
            alice.Records.Add(new Record { RecordID = Guid.NewGuid().ToString(), Type = "Contact", Category = "Contact", Title = "Jane Morgan", Date = "01/01/2020", Protected = true, Description = new RecordDescription(), Files = new List<HealthFile>() });
            alice.Records.Add(new Record { RecordID = Guid.NewGuid().ToString(), Type = "Wellness", Category = "Weight", Title = "Weight", Date = "01/01/2020", Protected = false, Description = new RecordDescription { Reading = "60" }, Files = new List<HealthFile>() });
            s.LogIn();
            string file = Path.Combine(s.Dir, "cache", "Emergency.json");
            string cipher = File.ReadAllText(file);
            // The file on disk is the encrypted text, so a record title must not appear in it.
            Assert.DoesNotContain("Penicillin", cipher);
            var emergency = JsonConvert.DeserializeObject<EmergencyRecord>(Crypto.Decrypt(cipher, Crypto.EncryptionPassword));
            // Only the two health records are kept, in this order. The unprotected Weight reading
            // is left out.
            Assert.Equal(new[] { "Chest X-ray", "Penicillin allergy" }, emergency.HealthRecords.Select(r => r.Title));
            // Contacts are kept even when protected, with the seeded one first.
            Assert.Equal(new[] { "Tom Morgan", "Jane Morgan" }, emergency.Contacts.Select(r => r.Title));
            Assert.Equal(Session.Alice, emergency.UserDetails.Email);

            alice.OptOutOfEmergencyRecord = "Yes";
            s.Restart();
            // After opt-out, the next login goes straight to PIN creation and the emergency file
            // must be gone.
            s.Open("Login?Username=" + Session.Alice + "&Password=Password1").Has("activity started: PINCreateActivity");
            Assert.False(File.Exists(file));
        }
    }
}
