/*
 * Wraps the Melviren web service's endpoints in static methods. Each method builds a path, and for
 * posts a JSON body, and hands them to SendAsync or GetBytesAsync. All calls go through one static
 * HttpClient whose handler uses the AuthCookies container, so a cookie a response sets is sent
 * with later requests for the rest of the process. JSON answers are deserialized with Json.NET
 * into the type each method names.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Melviren.Core.Request;
using Melviren.Core.Response;
using Newtonsoft.Json;

namespace Melviren.Core.Client
{
    /// <summary>
    /// The Melviren web service, called with JSON over one HttpClient. The session cookie that
    /// login sets is kept in AuthCookies and sent with every later call. A call that fails for any
    /// reason (no network, an error status, a body that is not the expected JSON) answers null.
    /// </summary>
    public static class MelvirenHttpClient
    {
        /// <summary>
        /// Static and handed to the handler below, so cookies from any response are stored here for
        /// the life of the process. They are read back on each request to a matching host.
        /// </summary>
        public static CookieContainer AuthCookies { get; } = new CookieContainer();

        /// <summary>
        /// Relative paths such as "api/records" resolve against BaseAddress, giving the base
        /// address followed by api/records. A base taken from the setting must end in "/", or its
        /// last path segment is replaced.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = AuthCookies })
        {
            // The setting MELVIREN_API_URL points the app at another host of the service.
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("MELVIREN_API_URL") ?? "https://app.melviren.com/")
        };

        public static Task<User> LoginUserAsync(LoginModel model)
        {
            return PostAsync<User>("api/account/login", model);
        }

        public static Task<User> LoginUserWithFacebook(string accessToken)
        {
            return PostAsync<User>("api/account/facebook", new { AccessToken = accessToken });
        }

        public static Task<User> AuthenticateTwoFactorCodeAsync(string authCode)
        {
            return PostAsync<User>("api/account/twofactor", new { AuthCode = authCode });
        }

        public static Task<User> RegisterUserAsync(Register model)
        {
            return PostAsync<User>("api/account/register", model);
        }

        /// <summary>
        /// Ends the session on the server. Callers do not wait for it.
        /// </summary>
        public static Task<BasicResponse> LogoutUser()
        {
            // Posts the empty JSON object "{}", since PostAsync always serializes a body.
            return PostAsync<BasicResponse>("api/account/logout", new { });
        }

        public static Task<HealthData> GetAllHealthRecords()
        {
            return GetAsync<HealthData>("api/records");
        }

        public static Task<HealthData> CommitRecord(Record record)
        {
            return PostAsync<HealthData>("api/records", record);
        }

        public static Task<HealthData> CommitRecords(List<Record> records)
        {
            return PostAsync<HealthData>("api/records/batch", records);
        }

        public static Task<HealthData> DeleteRecord(Record record)
        {
            // RecordID must not be null. Uri.EscapeDataString would throw while the request is
            // being built, outside SendAsync's catch, so the caller would get the exception
            // instead of null.
            return SendAsync<HealthData>(new HttpRequestMessage(HttpMethod.Delete, "api/records/" + Uri.EscapeDataString(record.RecordID)));
        }

        /// <summary>
        /// Sends a photo of a device's display; the service reads the readings from it and answers
        /// with all records, the new ones among them.
        /// </summary>
        public static Task<HealthData> UseAutoDetect(string imageBase64)
        {
            return PostAsync<HealthData>("api/records/autodetect", new { Image = imageBase64 });
        }

        /// <summary>
        /// Downloads a record's file from the address in HealthFile.Url.
        /// </summary>
        public static Task<byte[]> GetFileAsync(string url)
        {
            // An absolute url is fetched as it is, and a relative one against BaseAddress. Either
            // way, the shared cookies go along for a matching host.
            return GetBytesAsync(url);
        }

        /// <summary>
        /// Downloads file number fileId of a record.
        /// </summary>
        public static Task<byte[]> GetFileAsync(string recordId, string fileId)
        {
            // Both ids are escaped as single path segments, so recordId "a/b" becomes "a%2Fb" and
            // cannot add a segment.
            return GetBytesAsync("api/records/" + Uri.EscapeDataString(recordId) + "/files/" + Uri.EscapeDataString(fileId));
        }

        public static Task<HealthScore> GetHealthScore()
        {
            return GetAsync<HealthScore>("api/healthscore");
        }

        public static Task<HealthFeed> GetHealthFeed()
        {
            return GetAsync<HealthFeed>("api/feed");
        }

        public static Task<WellnessSettings> GetWellnessSettings()
        {
            return GetAsync<WellnessSettings>("api/wellness/settings");
        }

        public static Task<WellnessSettings> UpdateWellnessSettings(WellnessSettings settings)
        {
            return PostAsync<WellnessSettings>("api/wellness/settings", settings);
        }

        public static Task<List<HealthItem>> GetSymptomList()
        {
            return GetAsync<List<HealthItem>>("api/symptoms");
        }

        public static Task<HealthProviders> GetHealthProviders()
        {
            return GetAsync<HealthProviders>("api/providers");
        }

        public static Task<HealthProviders> ConnectWithHealthProvider(HealthProvider provider)
        {
            return PostAsync<HealthProviders>("api/providers/connect", provider);
        }

        public static Task<HealthProviders> SearchHealthProviders(ProviderSearch search)
        {
            return PostAsync<HealthProviders>("api/providers/search", search);
        }

        public static Task<BasicResponse> SharingRequest(SharingRequest request)
        {
            return PostAsync<BasicResponse>("api/sharing", request);
        }

        public static Task<UserMessages> GetUserMessages()
        {
            return GetAsync<UserMessages>("api/messages");
        }

        public static Task<UserMessages> SendMessage(UserMessage message)
        {
            return PostAsync<UserMessages>("api/messages", message);
        }

        public static Task<UserFriends> GetFriends()
        {
            return GetAsync<UserFriends>("api/friends");
        }

        public static Task<UserFriends> GetFriendRequests()
        {
            return GetAsync<UserFriends>("api/friends/requests");
        }

        public static Task<UserFriends> AcceptFriendRequest(UserFriend friend)
        {
            return PostAsync<UserFriends>("api/friends/accept", friend);
        }

        public static Task<UserFriends> RejectFriendRequest(UserFriend friend)
        {
            return PostAsync<UserFriends>("api/friends/reject", friend);
        }

        public static Task<UserFriends> SendFriendRequest(UserFriend friend)
        {
            return PostAsync<UserFriends>("api/friends/invite", friend);
        }

        public static Task<RecordAlerts> GetRecordAlerts()
        {
            return GetAsync<RecordAlerts>("api/alerts");
        }

        public static Task<BasicResponse> AddRecordAlert(RecordAlert alert)
        {
            return PostAsync<BasicResponse>("api/alerts", alert);
        }

        public static Task<HealthSnapshotResponse> MyHealthSnapshot(Guid snapshotId)
        {
            // The Guid is written in its default hyphenated 36-character form.
            return GetAsync<HealthSnapshotResponse>("api/snapshots/" + snapshotId);
        }

        public static Task<BasicResponse> AddHealthSnapshot(HealthSnapshotModel snapshot)
        {
            return PostAsync<BasicResponse>("api/snapshots", snapshot);
        }

        private static Task<T> GetAsync<T>(string path) where T : class
        {
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Get, path));
        }

        private static Task<T> PostAsync<T>(string path, object body) where T : class
        {
            // Json.NET names the JSON properties after the C# ones, so new { AuthCode = "123456" }
            // goes out as {"AuthCode":"123456"}.
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Post, path)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            });
        }

        /// <summary>
        /// Owns the request and disposes it together with the response. Because of
        /// ConfigureAwait(false), the code after each await may run on a thread-pool thread rather
        /// than in the caller's context.
        /// </summary>
        private static async Task<T> SendAsync<T>(HttpRequestMessage request) where T : class
        {
            try
            {
                using (request)
                using (var response = await Client.SendAsync(request).ConfigureAwait(false))
                {
                    // An error status ends here with null, without reading the body, so callers
                    // cannot tell it apart from a network failure.
                    if (!response.IsSuccessStatusCode)
                        return null;

                    // A body that is not valid JSON for T throws and is caught below. A body of
                    // "null" also deserializes to null.
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch (Exception ex)
            {
                // Only the message reaches the console; the exception goes no further.
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        private static async Task<byte[]> GetBytesAsync(string url)
        {
            try
            {
                // GetAsync builds and disposes its own request, so only the response needs a
                // using.
                using (var response = await Client.GetAsync(url).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        return null;

                    // The whole body is buffered into one array.
                    return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
