// Stand-in for Mono.Android's Android.OS, Android.Database, Android.Util, Android.Net, Android.Media and Android.Provider: bundles, binders, the JNI-only parcel/looper types, storage folders, cursors, display metrics and Uris.
using System;
using System.IO;
using Android.Host;
using Android.Runtime;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    public interface IBinder : IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }

        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    // Java-side types that only the generated binding names.
    public sealed class Parcel : Java.Lang.Object
    {
    }

    public sealed class Looper : Java.Lang.Object
    {
    }

    public class Handler : Java.Lang.Object
    {
    }

    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
    }

    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        // Shared storage is the data folder's "external" folder.
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Device.Current.Dir(Path.Combine("external", type)));
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        bool MoveToNext();

        int GetColumnIndex(string columnName);

        long GetLong(int columnIndex);

        int GetInt(int columnIndex);

        double GetDouble(int columnIndex);

        float GetFloat(int columnIndex);

        string GetString(int columnIndex);
    }

    public class CursorWindow : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// A new DisplayMetrics already holds 1080 x 1920 here, whereas Android's constructor
        /// leaves every field 0 until it is filled from a display.
        /// </summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        }

        public string Scheme => text.IndexOf(':') > 0 ? text.Substring(0, text.IndexOf(':')) : null;

        // The decoded path of a hierarchical Uri ("scheme://authority/path"), null for an opaque one like "tel:123".
        public string Path
        {
            get
            {
                string rest = Scheme == null ? text : text.Substring(Scheme.Length + 1);
                if (Scheme != null && !rest.StartsWith("//"))
                {
                    return null;
                }
                if (rest.StartsWith("//"))
                {
                    int slash = rest.IndexOf('/', 2);
                    rest = slash < 0 ? "" : rest.Substring(slash);
                }
                int end = rest.IndexOfAny(new[] { '?', '#' });
                return System.Uri.UnescapeDataString(end < 0 ? rest : rest.Substring(0, end));
            }
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4,
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            // This gives ringtone_sound and alarm_sound for Ringtone and Alarm. Android's default
            // Uris end in ringtone and alarm_alert, so only notification_sound matches.
            return Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
