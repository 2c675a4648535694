// Stands in for the Quavilor Health SDK's HealthPermissionManager and for the phone's health service permission screen: the person answers on the phone, and the grants are kept in the device's data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Host;
using Com.Quavilor.Android.Sdk.Internal.Healthdata;

namespace Com.Quavilor.Android.Sdk.Healthdata
{
    public class HealthPermissionManager : Java.Lang.Object
    {
        public enum PermissionType
        {
            Read,
        }

        public class PermissionKey : Java.Lang.Object
        {
            public PermissionKey(string dataType, PermissionType permissionType)
            {
                DataType = dataType;
                Type = permissionType;
            }

            public string DataType { get; }

            internal PermissionType Type { get; }

            // How a grant is stored: one line per granted key.
            internal string Line => DataType + " " + Type;

            public override bool Equals(object obj)
            {
                return obj is PermissionKey other && other.DataType == DataType && other.Type == Type;
            }

            public override int GetHashCode()
            {
                return Line.GetHashCode();
            }
        }

        public class PermissionResult : Java.Lang.Object
        {
            internal PermissionResult(IDictionary<PermissionKey, Java.Lang.Boolean> resultMap)
            {
                ResultMap = resultMap;
            }

            public IDictionary<PermissionKey, Java.Lang.Boolean> ResultMap { get; }
        }

        static string GrantsFile => Path.Combine(Device.DataFolder, "quavilor-health-grants.txt");

        readonly HealthDataStore store;

        public HealthPermissionManager(HealthDataStore store)
        {
            this.store = store;
        }

        internal static HashSet<string> Grants()
        {
            return new HashSet<string>(File.Exists(GrantsFile) ? File.ReadAllLines(GrantsFile) : new string[0]);
        }

        public IDictionary<PermissionKey, Java.Lang.Boolean> IsPermissionAcquired(ICollection<PermissionKey> keys)
        {
            var grants = Grants();
            return keys.Distinct().ToDictionary(k => k, k => grants.Contains(k.Line) ? Java.Lang.Boolean.True : Java.Lang.Boolean.False);
        }

        public IHealthResultHolder RequestPermissions(ICollection<PermissionKey> keys)
        {
            var asked = keys.Distinct().ToList();
            var holder = new ResultHolder();
            Device.Post(() =>
            {
                new AlertDialog.Builder(store.Context)
                    .SetTitle("Quavilor Health")
                    .SetMessage("Allow this app to read your " + string.Join(", ", asked.Select(k => k.DataType.Substring(k.DataType.LastIndexOf('.') + 1))) + " data?")
                    .SetCancelable(false)
                    .SetPositiveButton("Allow", (sender, e) => Answer(asked, true, holder))
                    .SetNegativeButton("Deny", (sender, e) => Answer(asked, false, holder))
                    .Create()
                    .Show();
            });
            return holder;
        }

        static void Answer(List<PermissionKey> asked, bool allow, ResultHolder holder)
        {
            var grants = Grants();
            foreach (var key in asked)
            {
                if (allow)
                {
                    grants.Add(key.Line);
                }
                else
                {
                    grants.Remove(key.Line);
                }
            }
            File.WriteAllLines(GrantsFile, grants);
            holder.SetResult(new PermissionResult(asked.ToDictionary(k => k, k => allow ? Java.Lang.Boolean.True : Java.Lang.Boolean.False)));
        }
    }
}
