// Stand-in for the Melviren web service (app.melviren.com): a minimal API on loopback that serves
// every MelvirenHttpClient call from the in-memory state of ServerState, which each start loads
// from seed.json. The client reaches it as its HTTP proxy, so requests arrive for the host
// app.melviren.com; file URLs are built from the request's scheme and host.
//
// Session: a cookie set at login, Facebook login, two-factor and registration. Any call but
// login, facebook, register and logout needs a signed-in session, else 401; a user with
// two-factor on may only call twofactor until the code printed on the console is sent back.
//
// Health score (integer 0..100), from the user's wellness settings and readings:
//   - lifestyle: the answers are the points WellnessSettingsView sends (Smoking 0/3/9/11,
//     Nutrition 5/9/11, Diet 6/8/10, Alcohol 1/3/9/11; unanswered 0); their sum (at most 43) is
//     scaled to 60 points;
//   - weight: the BMI from the newest Weight reading (kg) and Height (m) gives 15 points from
//     18.5 to under 25, 8 from 17 to under 30, otherwise (or unknown) 0;
//   - blood pressure: the newest reading under 140/90 (both values) gives 10 points;
//   - activity: the steps of the newest Exercise record with steps, up to 10000, give up to 15
//     points pro rata;
//   the sum is rounded and kept within 0..100.
//
// Auto-detect: it cannot read digits from a photo. An image that is not a PNG or JPEG is refused.
// Otherwise it adds one Wellness record dated now (Date and Description.Time), in the category
// of the user's newest Wellness record (Weight if none), titled "Auto-detected reading", with
// the values left empty for the user to fill in and the photo attached as a stored file, and
// answers all records.
//
// Files: stored files are served at /api/files/<id> (HealthFile.Url); a record's files are also
// served at /api/records/<recordId>/files/<n>, numbered from 1 in the order of Record.Files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using Melviren.Core.Request;
using Melviren.Core.Response;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Melviren.Server
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int index = Array.IndexOf(args, "--urls");
            string url = index >= 0 && index + 1 < args.Length ? args[index + 1] : "http://127.0.0.1:5080";
            MelvirenServer.Start(url).WaitForShutdown();
        }
    }

    public static class MelvirenServer
    {
        public const string SessionCookie = "MelvirenSession";

        /// <summary>
        /// The state of the server started last.
        /// </summary>
        public static ServerState State { get; private set; }

        /// <summary>
        /// Starts a server on url (e.g. "http://127.0.0.1:5080"; port 0 picks a free one, read it
        /// from the result's Urls) with a fresh state from the seed file.
        /// </summary>
        public static WebApplication Start(string url, string seedFile = null)
        {
            var state = ServerState.Load(seedFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            State = state;

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);

            var app = builder.Build();
            app.Urls.Add(url);
            Map(app, state);
            app.StartAsync().GetAwaiter().GetResult();
            Console.WriteLine("Melviren server stand-in listening on " + string.Join(", ", app.Urls));
            return app;
        }

        private static void Map(WebApplication app, ServerState state)
        {
            var gate = new SemaphoreSlim(1, 1);
            string[] open = { "/api/account/login", "/api/account/facebook", "/api/account/register", "/api/account/logout" };

            // One request at a time works on the state; the session is checked here.
            app.Use(async (context, next) =>
            {
                await gate.WaitAsync();
                try
                {
                    string path = context.Request.Path.Value ?? "";
                    if (!open.Contains(path, StringComparer.OrdinalIgnoreCase))
                    {
                        state.Sessions.TryGetValue(context.Request.Cookies[SessionCookie] ?? "", out Session session);
                        if (session == null || (!session.Verified && !path.Equals("/api/account/twofactor", StringComparison.OrdinalIgnoreCase)))
                        {
                            context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                            return;
                        }

                        context.Items["session"] = session;
                        context.Items["me"] = state.Users.First(u => u.ID == session.UserID);
                    }

                    await next();
                }
                finally
                {
                    gate.Release();
                }
            });

            app.MapPost("/api/account/login", (LoginModel model, HttpContext c) =>
            {
                var account = state.FindUser(model.Username);
                if (account == null || account.Password != model.Password)
                {
                    return new User { Message = "The username or password is incorrect." };
                }

                return SignIn(state, account, c);
            });

            app.MapPost("/api/account/facebook", (TokenBody body, HttpContext c) =>
            {
                string token = body.AccessToken ?? "";
                var account = token.StartsWith("facebook:") ? state.FindUser(token.Substring("facebook:".Length)) : null;
                if (account == null)
                {
                    return new User { Message = "This Facebook account is not linked to a Melviren account." };
                }

                return SignIn(state, account, c);
            });

            app.MapPost("/api/account/twofactor", (CodeBody body, HttpContext c) =>
            {
                var session = (Session)c.Items["session"];
                if (!session.Verified && body.AuthCode?.Trim() != session.Code)
                {
                    return new User { Message = "The authentication code is incorrect. Please try again." };
                }

                session.Verified = true;
                session.Code = null;
                return state.UserView(Me(c));
            });

            app.MapPost("/api/account/register", (Register model, HttpContext c) =>
            {
                string email = model.Email?.Trim();
                if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(model.Forename) || string.IsNullOrEmpty(model.Surname) || string.IsNullOrEmpty(model.Password))
                {
                    return new User { Message = "Please complete all of the fields." };
                }
                if (model.Password != model.ConfirmPassword)
                {
                    return new User { Message = "The passwords do not match." };
                }
                if (state.FindUser(email) != null)
                {
                    return new User { Message = "An account already exists for " + email + "." };
                }

                var account = new Account
                {
                    ID = Guid.NewGuid().ToString(),
                    Username = email,
                    Password = model.Password,
                    Forename = model.Forename,
                    Surname = model.Surname,
                    Gender = model.Sex,
                    DateOfBirth = model.DOB
                };
                state.AddProfileImage(account);
                state.Users.Add(account);
                return SignIn(state, account, c);
            });

            app.MapPost("/api/account/logout", (HttpContext c) =>
            {
                state.Sessions.Remove(c.Request.Cookies[SessionCookie] ?? "");
                c.Response.Cookies.Delete(SessionCookie);
                return new BasicResponse { Message = "OK" };
            });

            app.MapGet("/api/records", (HttpContext c) => Records(c));
            app.MapPost("/api/records", (Record record, HttpContext c) => Commit(state, c, new List<Record> { record }));
            app.MapPost("/api/records/batch", (List<Record> records, HttpContext c) => Commit(state, c, records));

            app.MapDelete("/api/records/{id}", (string id, HttpContext c) =>
            {
                if (id == ServerState.ProfileImageRecordID)
                {
                    return new HealthData { Message = "The profile image record cannot be deleted." };
                }
                if (Me(c).Records.RemoveAll(r => r.RecordID == id) == 0)
                {
                    return new HealthData { Message = "The record could not be found." };
                }

                return Records(c);
            });

            app.MapPost("/api/records/autodetect", (ImageBody body, HttpContext c) =>
            {
                byte[] image = Decode(body.Image);
                bool png = image != null && image.Length > 8 && image[0] == 0x89 && image[1] == 'P' && image[2] == 'N' && image[3] == 'G';
                bool jpeg = image != null && image.Length > 3 && image[0] == 0xFF && image[1] == 0xD8 && image[2] == 0xFF;
                if (!png && !jpeg)
                {
                    return new HealthData { Message = "The image could not be read. Please take another photo of the display." };
                }

                var now = DateTime.Now;
                var record = new Record
                {
                    Type = "Wellness",
                    Category = Me(c).Records.FirstOrDefault(r => r.Type == "Wellness")?.Category ?? "Weight",
                    Title = "Auto-detected reading",
                    Date = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    Protected = true,
                    Description = new RecordDescription { Time = now.ToString("HH:mm", CultureInfo.InvariantCulture), Description = "Added from a photo of a device's display: enter the values it shows." },
                    Files = new List<HealthFile> { new HealthFile { Name = "AutoDetect-" + now.ToString("yyyyMMddHHmmss") + (png ? ".png" : ".jpg"), Base64FileContents = body.Image, IsNew = true } }
                };
                return Commit(state, c, new List<Record> { record });
            });

            app.MapGet("/api/files/{id}", (string id, HttpContext c) => ServeFile(state, Me(c), ServerState.FilePath + id));

            app.MapGet("/api/records/{id}/files/{number:int}", (string id, int number, HttpContext c) =>
            {
                var record = Me(c).Records.FirstOrDefault(r => r.RecordID == id);
                if (record == null || number < 1 || number > record.Files.Count)
                {
                    return Results.NotFound();
                }

                return ServeFile(state, Me(c), record.Files[number - 1].Url);
            });

            app.MapGet("/api/healthscore", (HttpContext c) => new HealthScore { Message = "OK", Score = Score(Me(c)) });
            app.MapGet("/api/feed", (HttpContext c) => new HealthFeed { Message = "OK", FeedItems = Feed(state, Me(c)) });

            app.MapGet("/api/wellness/settings", (HttpContext c) => Settings(Me(c)));
            app.MapPost("/api/wellness/settings", (WellnessSettings settings, HttpContext c) =>
            {
                if (!string.IsNullOrEmpty(settings.Height) && Number(settings.Height) <= 0)
                {
                    return new WellnessSettings { Message = "Please enter your height in metres." };
                }

                settings.Message = null;
                Me(c).Settings = settings;
                return Settings(Me(c));
            });

            app.MapGet("/api/symptoms", () => state.Symptoms);

            app.MapGet("/api/providers", (HttpContext c) => Providers(state, Me(c)));

            app.MapPost("/api/providers/connect", (HealthProvider provider, HttpContext c) =>
            {
                var found = state.Directory.FirstOrDefault(p => p.ID == provider.ID);
                if (found == null)
                {
                    return new HealthProviders { Message = "The provider could not be found." };
                }
                if (Me(c).ProviderIDs.Contains(found.ID))
                {
                    return new HealthProviders { Message = found.Name + " is already one of your providers." };
                }

                Me(c).ProviderIDs.Add(found.ID);
                return Providers(state, Me(c));
            });

            // Matches have the service type, the provider type and the country (each if given),
            // and a postcode that starts with the one searched (spaces and case ignored).
            app.MapPost("/api/providers/search", (ProviderSearch search) =>
            {
                string postcode = Squash(search.Postcode);
                var found = state.Directory
                    .Where(p => p.ServiceType == search.ServiceType
                        && (string.IsNullOrEmpty(search.ProviderType) || ServerState.Same(p.ProviderType, search.ProviderType))
                        && (string.IsNullOrEmpty(search.Country) || ServerState.Same(p.Country, search.Country))
                        && Squash(p.Postcode).StartsWith(postcode))
                    .Select(p => p.ToProvider(true))
                    .ToList();

                return found.Count == 0
                    ? new HealthProviders { Message = "No providers were found for your search." }
                    : new HealthProviders { Message = "OK", Providers = found };
            });

            app.MapPost("/api/sharing", (SharingRequest request, HttpContext c) =>
            {
                var account = Me(c);
                if (string.IsNullOrWhiteSpace(request.EmailAddress))
                {
                    return new BasicResponse { Message = "Please give the e-mail address to share the records with." };
                }
                if (request.Records == null || request.Records.Count == 0
                    || request.Records.Any(id => !account.Records.Any(r => Guid.TryParse(r.RecordID, out Guid g) && g == id)))
                {
                    return new BasicResponse { Message = "The record to share could not be found." };
                }

                account.Shares.Add(request);
                return new BasicResponse { Message = "OK" };
            });

            app.MapGet("/api/messages", (HttpContext c) => Messages(Me(c)));

            // To is a provider's name or e-mail, or a user's e-mail or name; a reply marks the
            // receiver's earlier messages to the sender as read.
            app.MapPost("/api/messages", (UserMessage message, HttpContext c) =>
            {
                var account = Me(c);
                string to = message.To?.Trim() ?? "";
                if (string.IsNullOrWhiteSpace(message.MessageText))
                {
                    return new UserMessages { Message = "Please enter a message." };
                }

                var provider = state.Directory.FirstOrDefault(p => ServerState.Same(p.Name, to) || ServerState.Same(p.Email, to));
                var receiver = provider != null
                    ? state.Users.FirstOrDefault(u => u.ID == provider.ProviderUserID)
                    : state.Users.FirstOrDefault(u => ServerState.Same(u.Username, to) || ServerState.Same(state.DisplayName(u), to));
                if (receiver == null || receiver == account)
                {
                    return new UserMessages { Message = "The message could not be sent to " + to + "." };
                }

                string from = state.DisplayName(account);
                string toName = state.DisplayName(receiver);
                string timestamp = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

                foreach (var earlier in account.Messages.Where(m => !m.Sent && m.From == toName))
                {
                    earlier.Read = true;
                }

                account.Messages.Insert(0, new UserMessage { Sent = true, Read = true, From = from, To = toName, Subject = message.Subject, MessageText = message.MessageText, Timestamp = timestamp });
                receiver.Messages.Insert(0, new UserMessage { Sent = false, Read = false, From = from, To = toName, Subject = message.Subject, MessageText = message.MessageText, Timestamp = timestamp });
                return Messages(account);
            });

            app.MapGet("/api/friends", (HttpContext c) => Friends(state, Me(c)));

            app.MapGet("/api/friends/requests", (HttpContext c) => new UserFriends
            {
                Message = "OK",
                Friends = state.LinksOf(Me(c)).Select(l => state.FriendView(l, Me(c))).Where(f => f.IsFriendRequest).ToList()
            });

            app.MapPost("/api/friends/accept", (UserFriend friend, HttpContext c) =>
            {
                var link = PendingRequest(state, Me(c), friend.ID);
                if (link == null)
                {
                    return new UserFriends { Message = "The friend request could not be found." };
                }

                link.Accepted = true;
                link.Date = DateTime.Now;
                return Friends(state, Me(c));
            });

            app.MapPost("/api/friends/reject", (UserFriend friend, HttpContext c) =>
            {
                var link = PendingRequest(state, Me(c), friend.ID);
                if (link == null)
                {
                    return new UserFriends { Message = "The friend request could not be found." };
                }

                state.Friends.Remove(link);
                return Friends(state, Me(c));
            });

            app.MapPost("/api/friends/invite", (UserFriend friend, HttpContext c) =>
            {
                var account = Me(c);
                string email = friend.Email?.Trim();
                if (string.IsNullOrWhiteSpace(friend.Name) || string.IsNullOrEmpty(email))
                {
                    return new UserFriends { Message = "Please enter your friend's name and e-mail address." };
                }
                if (ServerState.Same(email, account.Username))
                {
                    return new UserFriends { Message = "You cannot send a friend request to yourself." };
                }
                if (state.LinksOf(account).Any(l => ServerState.Same(state.FriendView(l, account).Email, email)))
                {
                    return new UserFriends { Message = email + " is already your friend or has a friend request pending." };
                }

                state.Friends.Add(new FriendLink { ID = Guid.NewGuid().ToString(), FromUserID = account.ID, ToEmail = email, ToName = friend.Name.Trim(), Date = DateTime.Now });
                return Friends(state, account);
            });

            app.MapGet("/api/alerts", (HttpContext c) => new RecordAlerts { Alerts = Me(c).Alerts });

            app.MapPost("/api/alerts", (RecordAlert alert, HttpContext c) =>
            {
                if (string.IsNullOrEmpty(alert.RecordCategory))
                {
                    return new BasicResponse { Message = "Please choose the reading to alert on." };
                }

                Me(c).Alerts.Add(alert);
                return new BasicResponse { Message = "OK" };
            });

            app.MapGet("/api/snapshots/{id:guid}", (Guid id, HttpContext c) =>
            {
                var snapshot = Me(c).Snapshots.FirstOrDefault(s => s.SnapshotID == id);
                return snapshot == null
                    ? new HealthSnapshotResponse { Message = "The health snapshot could not be found." }
                    : new HealthSnapshotResponse { Message = "OK", HealthSnapshots = new List<HealthSnapshotModel> { snapshot } };
            });

            app.MapPost("/api/snapshots", (HealthSnapshotModel snapshot, HttpContext c) =>
            {
                if (string.IsNullOrWhiteSpace(snapshot.MainConcern))
                {
                    return new BasicResponse { Message = "Please tell us your main concern." };
                }
                if (snapshot.SnapshotID == Guid.Empty)
                {
                    snapshot.SnapshotID = Guid.NewGuid();
                }
                if (snapshot.CreateDate == default)
                {
                    snapshot.CreateDate = DateTime.Now;
                }

                Me(c).Snapshots.Insert(0, snapshot);
                return new BasicResponse { Message = "OK" };
            });
        }

        private static Account Me(HttpContext c)
        {
            return (Account)c.Items["me"];
        }

        private static User SignIn(ServerState state, Account account, HttpContext c)
        {
            var session = state.NewSession(account);
            c.Response.Cookies.Append(SessionCookie, session.Token, new CookieOptions { Path = "/", HttpOnly = true });

            if (account.TwoFactor)
            {
                session.Code = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                state.LastTwoFactorCode = session.Code;
                Console.WriteLine("two-factor code for " + account.Username + ": " + session.Code);
            }

            return state.UserView(account);
        }

        /// <summary>
        /// A copy of the user's records, their file URLs on the request's scheme and host, each
        /// with its Date as its Description's Date, which the record forms read (the forms of
        /// Consultation, Personal, Problem, Notes and Other set only the record's Date).
        /// </summary>
        private static HealthData Records(HttpContext c)
        {
            string host = c.Request.Scheme + "://" + c.Request.Host;
            var records = JsonSerializer.Deserialize<List<Record>>(JsonSerializer.Serialize(Me(c).Records));
            records.ForEach(r => r.Description.Date = r.Date);

            foreach (var file in records.SelectMany(r => r.Files).Where(f => f.Url != null && f.Url.StartsWith(ServerState.FilePath)))
            {
                file.Url = host + file.Url;
            }

            return new HealthData { Message = "OK", Records = records };
        }

        /// <summary>
        /// Adds the records with an empty RecordID and replaces the ones with a known RecordID.
        /// </summary>
        private static HealthData Commit(ServerState state, HttpContext c, List<Record> records)
        {
            var account = Me(c);
            if (records == null || records.Count == 0 || records.Any(r => r == null || string.IsNullOrEmpty(r.Type) || string.IsNullOrEmpty(r.Category)))
            {
                return new HealthData { Message = "A record needs a type and a category." };
            }
            if (records.Any(r => !string.IsNullOrEmpty(r.RecordID) && !account.Records.Any(x => x.RecordID == r.RecordID)))
            {
                return new HealthData { Message = "The record could not be found." };
            }
            if (records.Where(r => r.Files != null).SelectMany(r => r.Files).Any(f => f.IsNew && !string.IsNullOrEmpty(f.Base64FileContents) && Decode(f.Base64FileContents) == null))
            {
                return new HealthData { Message = "A file of the record could not be read." };
            }

            foreach (var record in records)
            {
                state.Normalise(account, record);

                if (string.IsNullOrEmpty(record.RecordID))
                {
                    record.RecordID = Guid.NewGuid().ToString();
                    account.Records.Insert(0, record);
                }
                else
                {
                    account.Records[account.Records.FindIndex(x => x.RecordID == record.RecordID)] = record;
                }
            }

            ServerState.Sort(account);
            return Records(c);
        }

        private static IResult ServeFile(ServerState state, Account account, string url)
        {
            StoredFile file = null;
            if (url == null || !url.StartsWith(ServerState.FilePath)
                || !state.Files.TryGetValue(url.Substring(ServerState.FilePath.Length), out file) || file.OwnerID != account.ID)
            {
                return Results.NotFound();
            }

            string type = Path.GetExtension(file.Name ?? "").ToLowerInvariant() switch
            {
                ".png" => "image/png",
                ".jpg" or ".jpeg" => "image/jpeg",
                ".pdf" => "application/pdf",
                _ => "application/octet-stream"
            };
            return Results.File(file.Contents, type);
        }

        /// <summary>
        /// The health score by the rule at the top of this file.
        /// </summary>
        public static int Score(Account account)
        {
            var settings = account.Settings ?? new WellnessSettings();
            double score = (Number(settings.Smoker) + Number(settings.Nutrition) + Number(settings.Diet) + Number(settings.AlcoholConsumption)) * 60 / 43;

            var wellness = account.Records.Where(r => r.Type == "Wellness").ToList();
            double height = Number(settings.Height);
            double weight = Number(wellness.FirstOrDefault(r => r.Category == "Weight" && Number(r.Description.Reading) > 0)?.Description.Reading);
            if (height > 0 && weight > 0)
            {
                double bmi = weight / (height * height);
                score += bmi >= 18.5 && bmi < 25 ? 15 : bmi >= 17 && bmi < 30 ? 8 : 0;
            }

            var pressure = wellness.FirstOrDefault(r => r.Category == "Blood Pressure" && Number(r.Description.Systolic) > 0);
            if (pressure != null && Number(pressure.Description.Systolic) < 140 && Number(pressure.Description.Diastolic) < 90)
            {
                score += 10;
            }

            double steps = Number(wellness.FirstOrDefault(r => r.Category == "Exercise" && Number(r.Description.Steps) > 0)?.Description.Steps);
            score += Math.Min(steps, 10000) * 15 / 10000;

            return (int)Math.Round(Math.Clamp(score, 0, 100));
        }

        /// <summary>
        /// The newest 20 of: the user's records (not the profile image), health snapshots,
        /// messages, friends and friend requests received; Date is "dd/MM/yyyy HH:mm".
        /// </summary>
        public static List<FeedItemModel> Feed(ServerState state, Account account)
        {
            var items = new List<(DateTime When, FeedItemModel Item)>();

            foreach (var record in account.Records.Where(r => r.RecordID != ServerState.ProfileImageRecordID))
            {
                items.Add((ServerState.When(record), new FeedItemModel { ID = record.RecordID, Type = "Record", Title = record.Title, Description = record.Type == "Wellness" ? record.Category + " reading" : record.Category }));
            }

            foreach (var snapshot in account.Snapshots)
            {
                items.Add((snapshot.CreateDate, new FeedItemModel { ID = snapshot.SnapshotID.ToString(), Type = "HealthSnapshot", Title = "Health Snapshot", Description = snapshot.MainConcern }));
            }

            foreach (var message in account.Messages)
            {
                DateTime.TryParseExact(message.Timestamp, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime when);
                items.Add((when, new FeedItemModel { Type = "Message", Title = message.Sent ? "Message to " + message.To : "Message from " + message.From, Description = message.Subject }));
            }

            foreach (var link in state.LinksOf(account))
            {
                var friend = state.FriendView(link, account);
                if (friend.IsConnected || friend.IsFriendRequest)
                {
                    items.Add((link.Date, new FeedItemModel { ID = link.ID, Type = "Friend", Title = (friend.IsConnected ? "Friends with " : "Friend request from ") + friend.Name, Description = friend.Email }));
                }
            }

            return items.OrderByDescending(i => i.When).Take(20).Select(i =>
            {
                i.Item.Date = i.When.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                return i.Item;
            }).ToList();
        }

        private static WellnessSettings Settings(Account account)
        {
            var s = account.Settings;
            return new WellnessSettings { Message = "OK", Height = s.Height, Smoker = s.Smoker, AlcoholConsumption = s.AlcoholConsumption, Nutrition = s.Nutrition, Diet = s.Diet };
        }

        private static HealthProviders Providers(ServerState state, Account account)
        {
            return new HealthProviders
            {
                Message = "OK",
                Providers = account.ProviderIDs.Select(id => state.Directory.First(p => p.ID == id).ToProvider(false)).ToList()
            };
        }

        private static UserMessages Messages(Account account)
        {
            return new UserMessages { Message = "OK", Messages = account.Messages };
        }

        /// <summary>
        /// The user's friends and the requests the user sent that are not answered yet.
        /// </summary>
        private static UserFriends Friends(ServerState state, Account account)
        {
            return new UserFriends
            {
                Message = "OK",
                Friends = state.LinksOf(account).Select(l => state.FriendView(l, account)).Where(f => !f.IsFriendRequest).ToList()
            };
        }

        /// <summary>
        /// A friend request sent to the user that is not answered yet.
        /// </summary>
        private static FriendLink PendingRequest(ServerState state, Account account, string id)
        {
            return state.LinksOf(account).FirstOrDefault(l => l.ID == id && !l.Accepted && l.FromUserID != account.ID);
        }

        private static double Number(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : 0;
        }

        private static string Squash(string text)
        {
            return (text ?? "").Replace(" ", "").ToUpperInvariant();
        }

        private static byte[] Decode(string base64)
        {
            try
            {
                return string.IsNullOrEmpty(base64) ? null : Convert.FromBase64String(base64);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private class TokenBody
        {
            public string AccessToken { get; set; }
        }

        private class CodeBody
        {
            public string AuthCode { get; set; }
        }

        private class ImageBody
        {
            public string Image { get; set; }
        }
    }
}
