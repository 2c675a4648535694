// Stand-in for the Melviren web service's storage: users and their records, files, messages,
// providers, alerts, settings, snapshots and shares, friend links, the provider directory, the
// symptom list and the sessions, all in memory and loaded from seed.json on every start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using Melviren.Core.Request;
using Melviren.Core.Response;

namespace Melviren.Server
{
    public class ServerState
    {
        public const string ProfileImageRecordID = "00000000-0000-0000-0000-000000000007";

        /// <summary>
        /// The path under which stored files are served; a record's HealthFile.Url holds it and
        /// the answers put scheme://host of the request in front.
        /// </summary>
        public const string FilePath = "/api/files/";

        public string PlaceholderImage { get; set; }
        public List<HealthItem> Symptoms { get; set; } = new List<HealthItem>();
        public List<DirectoryProvider> Directory { get; set; } = new List<DirectoryProvider>();
        public List<Account> Users { get; set; } = new List<Account>();
        public List<FriendLink> Friends { get; set; } = new List<FriendLink>();
        public Dictionary<string, StoredFile> Files { get; } = new Dictionary<string, StoredFile>();
        public Dictionary<string, Session> Sessions { get; } = new Dictionary<string, Session>();

        /// <summary>
        /// The two-factor code printed last.
        /// </summary>
        public string LastTwoFactorCode { get; set; }

        public static ServerState Load(string seedFile)
        {
            var options = new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip, PropertyNameCaseInsensitive = true };
            var state = JsonSerializer.Deserialize<ServerState>(File.ReadAllText(seedFile), options);

            foreach (var account in state.Users)
            {
                foreach (var record in account.Records)
                {
                    state.Normalise(account, record);
                }

                if (!account.Records.Any(r => r.RecordID == ProfileImageRecordID))
                {
                    state.AddProfileImage(account);
                }

                Sort(account);
            }

            return state;
        }

        public void AddProfileImage(Account account)
        {
            var record = new Record
            {
                RecordID = ProfileImageRecordID,
                Type = "Record",
                Category = "Personal",
                Title = "Profile Image",
                Date = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                Protected = true,
                Description = new RecordDescription { Description = "Profile image" },
                Files = new List<HealthFile> { new HealthFile { Name = "profile.png", Base64FileContents = PlaceholderImage, IsNew = true } }
            };
            Normalise(account, record);
            account.Records.Add(record);
        }

        /// <summary>
        /// Fills a record's missing parts and stores its new files (IsNew with contents) under a
        /// new id; a file already stored keeps its id, found from the URL the client holds.
        /// </summary>
        public void Normalise(Account account, Record record)
        {
            record.Description ??= new RecordDescription();
            record.Files ??= new List<HealthFile>();
            // The summary the record page lists: a "<strong>Name:</strong> value<br/>" line per filled value.
            record.Description.Summary = string.Concat(typeof(RecordDescription).GetProperties()
                .Where(p => p.Name != nameof(RecordDescription.Summary) && !string.IsNullOrEmpty((string)p.GetValue(record.Description)))
                .Select(p => "<strong>" + p.Name + ":</strong> " + p.GetValue(record.Description) + "<br/>"));
            record.ReturnAllRecords = false;

            if (string.IsNullOrEmpty(record.Date))
            {
                record.Date = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            foreach (var file in record.Files)
            {
                if (file.IsNew && !string.IsNullOrEmpty(file.Base64FileContents))
                {
                    string id = Guid.NewGuid().ToString();
                    Files[id] = new StoredFile { OwnerID = account.ID, Name = file.Name, Contents = Convert.FromBase64String(file.Base64FileContents) };
                    file.Url = FilePath + id;
                    file.IsNew = false;
                    file.Base64FileContents = null;
                }
                else if (file.Url != null && file.Url.Contains(FilePath))
                {
                    file.Url = file.Url.Substring(file.Url.IndexOf(FilePath));
                }
            }
        }

        /// <summary>
        /// Puts the records newest first; records of the same time keep their order.
        /// </summary>
        public static void Sort(Account account)
        {
            account.Records = account.Records.OrderByDescending(When).ToList();
        }

        /// <summary>
        /// A record's Date ("dd/MM/yyyy") and Description.Time ("HH:mm"), if given.
        /// </summary>
        public static DateTime When(Record record)
        {
            DateTime.TryParseExact(record.Date, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date);

            if (TimeSpan.TryParseExact(record.Description?.Time ?? "", @"hh\:mm", CultureInfo.InvariantCulture, out TimeSpan time))
            {
                date = date.Add(time);
            }

            return date;
        }

        public Session NewSession(Account account)
        {
            var session = new Session { Token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)), UserID = account.ID, Verified = !account.TwoFactor };
            Sessions[session.Token] = session;
            return session;
        }

        public Account FindUser(string username)
        {
            return Users.FirstOrDefault(u => Same(u.Username, username?.Trim()));
        }

        /// <summary>
        /// A provider's user goes by the provider's name, anyone else by forename and surname.
        /// </summary>
        public string DisplayName(Account account)
        {
            var provider = Directory.FirstOrDefault(p => p.ProviderUserID == account.ID);
            return provider != null ? provider.Name : account.Forename + " " + account.Surname;
        }

        public User UserView(Account account)
        {
            return new User
            {
                Message = "OK",
                ID = account.ID,
                Username = account.Username,
                Email = account.Username,
                Forename = account.Forename,
                Surname = account.Surname,
                Gender = account.Gender,
                DateOfBirth = account.DateOfBirth,
                TwoFactorAuthenticationEnabled = account.TwoFactor ? "Yes" : "No",
                OptOutOfEmergencyRecord = account.OptOutOfEmergencyRecord
            };
        }

        /// <summary>
        /// The friend links the account is on either side of.
        /// </summary>
        public List<FriendLink> LinksOf(Account account)
        {
            return Friends.Where(l => l.FromUserID == account.ID || Same(l.ToEmail, account.Username)).ToList();
        }

        /// <summary>
        /// A link as the account sees it: the other person, connected, or a request to answer.
        /// </summary>
        public UserFriend FriendView(FriendLink link, Account account)
        {
            bool sent = link.FromUserID == account.ID;
            var other = sent ? FindUser(link.ToEmail) : Users.FirstOrDefault(u => u.ID == link.FromUserID);

            return new UserFriend
            {
                ID = link.ID,
                Name = other != null ? DisplayName(other) : link.ToName,
                Email = other != null ? other.Username : link.ToEmail,
                IsConnected = link.Accepted,
                IsFriendRequest = !link.Accepted && !sent
            };
        }

        public static bool Same(string a, string b)
        {
            return a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }

    public class Account
    {
        public string ID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string Gender { get; set; }
        public string DateOfBirth { get; set; }
        public string OptOutOfEmergencyRecord { get; set; } = "No";
        public bool TwoFactor { get; set; }
        public WellnessSettings Settings { get; set; } = new WellnessSettings();
        public List<string> ProviderIDs { get; set; } = new List<string>();

        /// <summary>
        /// Newest first (Date and Description.Time).
        /// </summary>
        public List<Record> Records { get; set; } = new List<Record>();

        /// <summary>
        /// Newest first.
        /// </summary>
        public List<UserMessage> Messages { get; set; } = new List<UserMessage>();
        public List<RecordAlert> Alerts { get; set; } = new List<RecordAlert>();
        public List<HealthSnapshotModel> Snapshots { get; set; } = new List<HealthSnapshotModel>();
        public List<SharingRequest> Shares { get; set; } = new List<SharingRequest>();
    }

    /// <summary>
    /// A provider of the directory. ServiceType "1" is a provider registered with Melviren, "2"
    /// an NHS service.
    /// </summary>
    public class DirectoryProvider : HealthProvider
    {
        public string ServiceType { get; set; }
        public string Country { get; set; }
        public string Postcode { get; set; }

        public HealthProvider ToProvider(bool isSearchResult)
        {
            return new HealthProvider
            {
                ID = ID,
                Name = Name,
                Email = Email,
                ProviderType = ProviderType,
                PhoneNumber = PhoneNumber,
                ProviderUserID = ProviderUserID,
                MainContact = MainContact,
                IsSearchResult = isSearchResult
            };
        }
    }

    /// <summary>
    /// A friend request from a user to an e-mail address; accepted, it is a friendship.
    /// </summary>
    public class FriendLink
    {
        public string ID { get; set; }
        public string FromUserID { get; set; }
        public string ToEmail { get; set; }
        public string ToName { get; set; }
        public bool Accepted { get; set; }
        public DateTime Date { get; set; }
    }

    public class StoredFile
    {
        public string OwnerID { get; set; }
        public string Name { get; set; }
        public byte[] Contents { get; set; }
    }

    /// <summary>
    /// A signed-in client. A user with two-factor on is not Verified until Code is sent back.
    /// </summary>
    public class Session
    {
        public string Token { get; set; }
        public string UserID { get; set; }
        public bool Verified { get; set; }
        public string Code { get; set; }
    }
}
