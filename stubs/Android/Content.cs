// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: contexts, intents, receivers, service connections and shared preferences, backed by the phone stand-in's data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string NotificationService = "notification";

        public Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Returns the context itself in this stub; on Android, a wrapping context such as an
        /// activity or application returns the context it wraps.
        /// </summary>
        public Context BaseContext => this;

        public Resources Resources => new Resources();

        public ContentResolver ContentResolver => new ContentResolver();

        public AssetManager Assets => new AssetManager();

        public Java.IO.File CacheDir => new Java.IO.File(Device.Current.Dir("cache"));

        public Java.IO.File ExternalCacheDir => new Java.IO.File(Device.Current.Dir(Path.Combine("external", "cache")));

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public void StartActivity(Intent intent)
        {
            Device.Current.StartActivity(this, intent, -1);
        }

        public void StartService(Intent intent)
        {
            Device.Current.StartService(intent);
        }

        public bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            // The flags are ignored in this stub; on Android, Bind.AutoCreate is what lets the
            // binding create the service when it is not yet running.
            return Device.Current.BindService(this, service, conn);
        }

        public void SendBroadcast(Intent intent)
        {
            Device.Current.SendBroadcast(intent, false);
        }

        public void SendOrderedBroadcast(Intent intent, string receiverPermission)
        {
            // The permission is ignored in this stub, so every matching receiver gets the
            // broadcast; Android delivers it only to receivers that hold the given permission.
            Device.Current.SendBroadcast(intent, true);
        }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            var receivers = Device.Current.Receivers;
            receivers.RemoveAll(r => r.Receiver == receiver);
            receivers.Add((receiver, filter, this));
            // Always null in this stub; Android returns the current sticky broadcast that matches
            // the filter, if there is one.
            return null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            var device = Device.Current;
            lock (device.Preferences)
            {
                if (!device.Preferences.TryGetValue(name, out var preferences))
                {
                    preferences = new SharedPreferences(Path.Combine(device.Dir("shared_prefs"), name + ".xml"));
                    device.Preferences[name] = preferences;
                }
                return preferences;
            }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case AlarmService: return Device.Current.AlarmManager;
                case NotificationService: return Device.Current.NotificationManager;
                default: return null;
            }
        }

        public Permission CheckCallingOrSelfPermission(string permission)
        {
            return Device.Current.HasPermission(permission) ? Permission.Granted : Permission.Denied;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string ActionChooser = "android.intent.action.CHOOSER";

        internal System.Type Component;
        internal Intent Target;
        // Set by stand-ins whose screen is not an activity of the app (the sign-in page).
        internal System.Action<Context> Ui;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, System.Type type)
        {
            Component = type;
        }

        internal string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        internal string Type { get; private set; }

        internal ActivityFlags Flags { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, Android.Net.Uri value)
        {
            extras[name] = value;
            return this;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return extras.TryGetValue(name, out var value) && value is bool b ? b : defaultValue;
        }

        internal object GetExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value : null;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Target = target;
            return chooser;
        }

        // Intent.filterEquals: the same action, data, type and component; extras do not count.
        internal bool FilterEquals(Intent other)
        {
            return Action == other.Action && Data?.ToString() == other.Data?.ToString() && Type == other.Type && Component == other.Component;
        }
    }

    public enum IntentFilterPriority
    {
        LowPriority = -1000,
        HighPriority = 1000,
    }

    public class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();

        public IntentFilter(string action)
        {
            Actions.Add(action);
        }

        public int Priority { get; set; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        internal bool Ordered;
        internal bool Aborted;

        public abstract void OnReceive(Context context, Intent intent);

        public void InvokeAbortBroadcast()
        {
            Aborted = Ordered;
        }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        internal ComponentName(System.Type type)
        {
        }
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public class ContentResolver : Java.Lang.Object
    {
        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            // Only file URIs open in this stub; Android also opens content and android.resource
            // URIs through the matching provider.
            if (uri.Scheme != "file")
            {
                throw new FileNotFoundException("No content provider: " + uri);
            }
            return File.OpenRead(uri.Path);
        }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        bool GetBoolean(string key, bool defValue);

        float GetFloat(string key, float defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor PutBoolean(string key, bool value);

        ISharedPreferencesEditor PutFloat(string key, float value);

        void Apply();
    }

    // One file per name in the data folder's shared_prefs, in Android's XML layout.
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public SharedPreferences(string file)
        {
            this.file = file;
            if (File.Exists(file))
            {
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    string key = (string)e.Attribute("name");
                    switch (e.Name.LocalName)
                    {
                        case "string": values[key] = e.Value; break;
                        case "boolean": values[key] = (bool)e.Attribute("value"); break;
                        case "float": values[key] = float.Parse((string)e.Attribute("value"), CultureInfo.InvariantCulture); break;
                    }
                }
            }
        }

        T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                return values.TryGetValue(key, out var value) ? (T)value : defValue;
            }
        }

        public string GetString(string key, string defValue) => Get(key, defValue);

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);

        public float GetFloat(string key, float defValue) => Get(key, defValue);

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences preferences;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences preferences)
            {
                this.preferences = preferences;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);

            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);

            /// <summary>
            /// Writes the whole file at once on the calling thread in this stub; Android's Apply
            /// updates the values in memory at once and writes them to disk in the background.
            /// </summary>
            public void Apply()
            {
                var values = preferences.values;
                lock (values)
                {
                    foreach (var change in changes)
                    {
                        values[change.Key] = change.Value;
                    }
                    new XElement("map", values.Select(v => v.Value switch
                    {
                        bool b => new XElement("boolean", new XAttribute("name", v.Key), new XAttribute("value", b)),
                        float f => new XElement("float", new XAttribute("name", v.Key), new XAttribute("value", f.ToString(CultureInfo.InvariantCulture))),
                        _ => new XElement("string", new XAttribute("name", v.Key), v.Value),
                    })).Save(preferences.file);
                }
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        // A fixed 1080 x 1920 phone.
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        // Assets are the app assembly's embedded "assets/<name>" resources.
        public Stream Open(string fileName)
        {
            // A missing asset throws System.IO.FileNotFoundException in this stub, while Android's
            // AssetManager throws Java.IO.FileNotFoundException.
            return Device.Current.App.GetManifestResourceStream("assets/" + fileName)
                ?? throw new FileNotFoundException(fileName);
        }
    }
}
