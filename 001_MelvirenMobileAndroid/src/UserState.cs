/*
 * Holds the app's session data in static properties that the whole process shares: the logged-in
 * user, health records, messages, friends and the currently selected record or file. Any code may
 * read or replace a value at any time, and nothing here locks access. Clear ends a session by
 * resetting some of these values and logging out the HTTP client. FindNewRecord swaps in freshly
 * loaded health records and notes which one is new.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
    public static class UserState
    {
        public static User LoggedInUser
        {
            set;
            get;
        }

        public static HealthProviders HealthProviders
        {
            set;
            get;
        }

        public static HealthProviders HealthProvidersSearchResults
        {
            set;
            get;
        }

        public static HealthData HealthRecords
        {
            set;
            get;
        }

        public static UserMessages PrivateMessages
        {
            set;
            get;
        }

        public static string CurrentRecordID
        {
            set;
            get;
        }

        public static string CurrentFileID
        {
            set;
            get;
        }

        public static HealthFile CurrentFile
        {
            set;
            get;
        }

        public static string LoggedInUsername
        {
            set;
            get;
        }

        public static bool SessionTimedOut
        {
            set;
            get;
        }

        public static string ProfileImageFile
        {
            set;
            get;
        }

        public static Record NewRecord
        {
            set;
            get;
        }

        public static bool IsNewRecordWellness
        {
            get;
            set;
        }

        public static HealthFeed Feed
        {
            set;
            get;
        }

        public static UserFriends Friends
        {
            set;
            get;
        }

        public static UserFriends FriendRequests
        {
            set;
            get;
        }

        public static RecordAlerts WellnessRecordAlerts
        {
            set;
            get;
        }

        /// <summary>
        /// Holds Guid.Empty until a value is assigned, since Guid is a value type and is never
        /// null.
        /// </summary>
        public static Guid CurrentHealthSnapshotID
        {
            set;
            get;
        }

        public static UserMessage LastNewMessage
        {
            set;
            get;
        }

        public static List<HealthItem> Symptoms
        {
            get;
            set;
        }

        public static string LastSymptoms
        {
            set;
            get;
        }

        public static string LastDiagnosis
        {
            set;
            get;
        }

        public static string MyHealthScore
        {
            set;
            get;
        }

        public static string UserPassword
        {
            set;
            get;
        }

        public static bool SyncWithSHealth
        {
            set;
            get;
        }

        public static string VideoCallRoom
        {
            set;
            get;
        }

        /// <summary>
        /// Resets only five properties and logs out the HTTP client, so every other property here
        /// keeps its value into the next session.
        /// </summary>
        public static void Clear()
        {
            LoggedInUser = null;
            HealthProviders = null;
            HealthRecords = null;
            CurrentRecordID = null;
            LoggedInUsername = null;
            Core.Client.MelvirenHttpClient.LogoutUser();
        }

        /// <summary>
        /// Requires HealthRecords and its Records to be non-null, because each incoming record is
        /// looked up in the old list, which is replaced only after the loop.
        /// </summary>
        public static void FindNewRecord(HealthData data)
        {
            foreach (var record in data.Records)
            {
                // Compares the incoming record against every old record by RecordID, so the work
                // grows with the sizes of both lists.
                var foundMatch =
                    HealthRecords.Records.Where(r => r.RecordID == record.RecordID).FirstOrDefault() != null;

                // If several records are new, the last one wins; for example, old IDs A and B
                // against new A, B, C and D leave CurrentRecordID as D. With no new record,
                // CurrentRecordID keeps its earlier value.
                if (!foundMatch)
                    CurrentRecordID = record.RecordID;
            }

            // Replacing HealthRecords only after the loop keeps the comparison against the
            // previous records.
            HealthRecords = data;
        }
    }
}
