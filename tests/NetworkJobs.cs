// Jobs 22-25, 27 and 28: providers, the provider search, sharing, messages, friends and health snapshots.
using System;
using System.Linq;
using Melviren.Mobile.Android;
using Melviren.Server;
using Xunit;

namespace Melviren.Tests
{
    /// <summary>
    /// Tests for providers, provider search, record sharing, messages, friends and health
    /// snapshots. Each test works on the seeded network of users, providers and friend links.
    /// </summary>
    public class NetworkJobs
    {
        /// <summary>
        /// ID of the seeded provider. It identifies that provider's message thread and is the first
        /// entry in the user's ProviderIDs.
        /// </summary>
        const string Riverside = "10000000-0000-0000-0000-000000000001";

        /// <summary>
        /// The Providers page lists providers and friends, and each detail page opens from there.
        /// Adding an existing provider is refused, and a video consultation replaces the provider
        /// page.
        /// </summary>
        [Fact]
        public void Job22_ProvidersAndFriends()
        {
            using var s = new Session();
            s.Home();
            s.Open("Providers?load=1").Has("activity started: HealthProvidersActivity");
            Assert.Contains("Riverside Surgery GP Friends and Family Ben Carter", s.Page());
            // Id here is a position in the listed items, not a GUID as in Record?Id.
            s.Open("Friend?Id=0").Has("activity started: FriendActivity");
            Assert.Contains("ben.carter@example.com", s.Page());
            s.Run("back");
            s.Open("Provider?Id=0").Has("activity started: ProviderActivity");
            // The number arrives URL-encoded (%20 for each space). The dialog title shows it
            // decoded, and the tel intent keeps the spaces.
            s.Open("Dial?Number=020%207946%200001").Has("dialog: 020 7946 0001 | Calls will be charged. Costs from mobiles will vary. Continue? | Cancel, Call");
            s.Run("tap Call").Has("intent: android.intent.action.VIEW tel:020 7946 0001");
            // Adding a provider the user already has ends in a dialog, not a duplicate.
            s.Open("AddProvider?load=1").Has("progress shown: Adding...", "dialog: Melviren | Riverside Surgery is already one of your providers. | OK");
            s.Run("tap OK");
            // ProviderActivity is finished here, so after back the test opens the provider again
            // before loading its message.
            s.Open("VideoConsultation?load=1").Has("activity started: RoomActivity", "video: connected to room 20000000-0000-0000-0000-000000000011", "toast: You are connected to the video consultation.", "activity finished: ProviderActivity");
            s.Run("back");
            s.Open("Provider?Id=0");
            s.Open("LoadMessage?load=1").Has("activity started: MessageActivity");
            Assert.Contains("Your blood test results are back and are normal.", s.Html("MessageActivity"));
        }

        /// <summary>
        /// Provider search offers Ireland as a country. A search with no results shows a dialog. A
        /// consultant search near d02 finds one clinic, and adding that clinic adds it to the
        /// user's providers.
        /// </summary>
        [Fact]
        public void Job23_FindProviders()
        {
            using var s = new Session();
            s.Home();
            s.Open("Providers?load=1");
            s.Open("FindProvider?load=1").Has("activity started: FindProvidersActivity", "activity finished: HealthProvidersActivity");
            Assert.Contains(">Ireland<", s.Html("FindProvidersActivity"));
            s.Open("Search?serviceType=1&providerType=Dentists&postcode=&country=Ireland").Has("dialog: Melviren | No providers were found for your search. | OK");
            s.Run("tap OK");
            s.Open("Search?serviceType=1&providerType=Consultant&postcode=d02&country=Ireland").Has("progress shown: Searching...", "activity started: HealthProvidersActivity");
            Assert.Contains("Search Results Find a Provider Friend Requests Providers Found Harbour Heart Clinic Consultant", s.Page());
            s.Open("Provider?Id=0").Has("activity started: ProviderActivity");
            s.Open("AddProvider?load=1").Has("activity started: HealthProvidersActivity");
            Assert.Contains("Harbour Heart Clinic", s.Page());
            // The existing provider stays first, and the new one is appended after it.
            Assert.Equal(new[] { Riverside, "10000000-0000-0000-0000-000000000002" }, Session.User().ProviderIDs);
        }

        /// <summary>
        /// Sharing a record needs an email address for the recipient. The provider share fails for
        /// lack of one, and the friend share succeeds and is recorded as a share.
        /// </summary>
        [Fact]
        public void Job24_ShareARecord()
        {
            using var s = new Session();
            // The email is cleared before Home loads, so the provider share reaches the no-email
            // case.
            Session.State.Directory.First(p => p.ID == Riverside).Email = null;
            s.Home();
            s.Open("Records?load=1");
            s.Open("Record?Id=30000000-0000-0000-0000-000000000001");
            s.Open("Share?load=1").Has("activity started: ShareProviderActivity");
            s.Open("Provider?Id=0").Has("dialog: Melviren | Are you sure you wish to share the record with the selected health provider? Click OK to continue | OK, Cancel");
            s.Run("tap OK").Has("dialog: Melviren | The selected record could not be shared as we do no have an email address for the health provider. | OK");
            s.Run("tap OK");
            s.Open("Friend?Id=0").Has("dialog: Melviren | Are you sure you wish to share the record with the selected friend / family member? Click OK to continue | OK, Cancel");
            // The success dialog stays open, and ShareProviderActivity is not finished until OK is
            // tapped.
            s.Run("tap OK").Has("progress shown: Sharing record...", "dialog: Melviren | The selected record has been shared with your friend / family member.").Lacks("activity finished");
            s.Run("tap OK").Has("activity finished: ShareProviderActivity");
            var share = Session.User().Shares.Single();
            // The share holds the friend's email, the record's GUID and, in Forename, the friend's
            // full display name.
            Assert.Equal(("ben.carter@example.com", "Ben Carter", Guid.Parse("30000000-0000-0000-0000-000000000001")), (share.EmailAddress, share.Forename, share.Records.Single()));
        }

        /// <summary>
        /// The message thread with the provider opens by the provider's ID. An empty message is
        /// refused. A sent message is stored for the sender, delivered to the recipient and added
        /// to UserState.
        /// </summary>
        [Fact]
        public void Job25_Messages()
        {
            using var s = new Session();
            s.Home();
            s.Open("Messages?load=1").Has("activity started: MessagesActivity");
            Assert.Contains("Riverside Surgery", s.Page());
            s.Open("LoadMessage?Id=" + Riverside).Has("activity started: MessageActivity");
            Assert.Contains("Are my blood test results back yet?", s.Html("MessageActivity"));
            s.Open("AddMessage?message=&provider=reception@riverside-surgery.example").Has("dialog: Melviren | Please enter a message. | OK");
            s.Run("tap OK");
            // %253F is decoded twice, first to %3F and then to "?", so the stored text ends with a
            // question mark.
            s.Open("AddMessage?message=Can I book a check-up%253F&provider=reception@riverside-surgery.example");
            Assert.Equal("Can I book a check-up?", Session.User().Messages.First().MessageText);
            var received = Session.User("reception@riverside-surgery.example").Messages.First();
            // The recipient's copy is marked as from the sender's name, with subject "New
            // Message", and is unread.
            Assert.Equal(("Alice Morgan", "New Message", false), (received.From, received.Subject, received.Read));
            Assert.Equal("Can I book a check-up?", UserState.PrivateMessages.Messages.First().MessageText);
            s.Run("back");
            // AddMessage with load=1 opens the message screen again.
            s.Open("AddMessage?load=1").Has("activity started: MessageActivity");
        }

        /// <summary>
        /// Friend requests can be accepted, rejected or sent. Accepting keeps the link and marks it
        /// as accepted. Rejecting removes the link. An invite is stored as an unaccepted link to
        /// the email given.
        /// </summary>
        [Fact]
        public void Job27_Friends()
        {
            using var s = new Session();
            // A second pending request is seeded from the clinic user. After the first request is
            // accepted, this one is still listed at position 0 and gets rejected.
            var liam = Session.User("clinic@harbourheart.example");
            Session.State.Friends.Add(new FriendLink { ID = "40000000-0000-0000-0000-000000000009", FromUserID = liam.ID, ToEmail = Session.Alice, Date = DateTime.Now });
            s.Home();
            s.Open("FriendRequests?load=1").Has("activity started: FriendRequestsActivity");
            Assert.Contains("Chloe Davies", s.Page());
            s.Open("Friend?Id=0").Has("activity started: FriendActivity");
            s.Open("Accept?load=1").Has("progress shown: Accepting...", "activity started: HealthProvidersActivity");
            Assert.Contains("Chloe Davies", s.Page());
            Assert.True(Session.State.Friends.Single(l => l.ID == "40000000-0000-0000-0000-000000000002").Accepted);
            s.Open("FriendRequests?load=1");
            s.Open("Friend?Id=0");
            s.Open("Reject?load=1").Has("progress shown: Rejecting...", "activity started: HealthProvidersActivity");
            Assert.DoesNotContain(Session.State.Friends, l => l.FromUserID == liam.ID);
            s.Open("FriendRequests?load=1");
            s.Open("Invite?load=1").Has("activity started: InviteFriendActivity");
            s.Open("SendInvite?Name=Dan&Email=").Has("dialog: Melviren | In order to send a friend request please enter the name and email address of your friend / family member. | OK");
            s.Run("tap OK");
            // The success dialog is shown first; the request list opens only after OK is tapped.
            s.Open("SendInvite?Name=Dan&Email=dan@example.com").Has("dialog: Melviren | Your friend request to Dan has been sent successfully. | OK").Lacks("activity started");
            s.Run("tap OK").Has("activity started: FriendRequestsActivity", "activity finished: InviteFriendActivity");
            Assert.Contains(Session.State.Friends, l => l.FromUserID == Session.User().ID && l.ToEmail == "dan@example.com" && !l.Accepted);
        }

        /// <summary>
        /// A health snapshot is refused without a main concern. A saved snapshot returns to Home
        /// and opens by its SnapshotID.
        /// </summary>
        [Fact]
        public void Job28_HealthSnapshots()
        {
            using var s = new Session();
            s.Home();
            s.Open("NewHealthSnapshot?load=1").Has("activity started: NewHealthSnapshotActivity");
            s.Open("Save?Mood=2&MoodDuration=A week&MainConcern=&MainSymptoms=Stiff back").Has("dialog: Melviren | Please tell us your main concern and your symptoms. | OK");
            s.Run("tap OK");
            // Mood and PhysicalState arrive as text and are stored as the numbers 2 and 3.
            // IncludeWellnessData "true" becomes a bool. An empty MedicalRecordToBeIncluded is
            // accepted.
            s.Open("Save?Mood=2&MoodDuration=A week&MainConcern=Back pain&MainSymptoms=Stiff back&IncludeWellnessData=true&MedicalRecordToBeIncluded=&PhysicalState=3&ProviderSharedWith=Riverside Surgery")
                .Has("progress shown: Saving...", "activity started: ProfileActivity", "activity finished: NewHealthSnapshotActivity");
            // The new snapshot is first in the user's list.
            var snapshot = Session.User().Snapshots.First();
            Assert.Equal(("Back pain", "Stiff back", 2, 3, true), (snapshot.MainConcern, snapshot.MainSymptoms, snapshot.Mood, snapshot.PhysicalState, snapshot.IncludeWellnessData));
            // The snapshot opens by its ID, the same form the hybrid:HealthSnapshot links on Home
            // use.
            s.Open("HealthSnapshot?ID=" + snapshot.SnapshotID).Has("activity started: MyHealthSnapshotActivity", "progress shown: Loading");
            Assert.Contains("Back pain", s.Page());
        }
    }
}
