// Stand-in for Mono.Android's Java.Lang, Java.IO and Java.Util types: Java.Lang.Object as the base of every platform object, Boolean, Exception, JavaSystem, File, Calendar and Locale on plain .NET.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        IntPtr handle;

        public Object()
        {
        }

        // Xamarin creates peers of Java objects through this constructor; here it only keeps the handle.
        protected Object(IntPtr javaReference, JniHandleOwnership transfer)
        {
            handle = javaReference;
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => throw new NotSupportedException("There is no Java VM on this phone stand-in.");

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            throw new NotSupportedException("There is no Java VM on this phone stand-in.");
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            throw new NotSupportedException("There is no Java VM on this phone stand-in.");
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    // java.lang.Boolean: True and False are the only instances, so they compare by reference.
    public sealed class Boolean : Object
    {
        public static readonly Boolean True = new Boolean(true);
        public static readonly Boolean False = new Boolean(false);

        readonly bool value;

        Boolean(bool value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value ? "true" : "false";
        }
    }

    /// <summary>
    /// This class derives only from Java.Lang.Object here, so it cannot be thrown or caught. In
    /// Mono.Android it derives through Java.Lang.Throwable from System.Exception.
    /// </summary>
    public class Exception : Object
    {
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        /// <summary>
        /// A null parent throws NullReferenceException here, whereas Java treats it as the
        /// one-argument constructor.
        /// </summary>
        public File(File parent, string child)
        {
            Path = System.IO.Path.Combine(parent.Path, child);
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        }

        public bool Mkdirs()
        {
            if (Exists())
            {
                return false;
            }
            // If the folder cannot be created, this throws here, where Java's mkdirs returns
            // false.
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }
    }
}

namespace Java.Util
{
    public enum CalendarField
    {
        HourOfDay = 11,
        Minute = 12,
        Second = 13,
        Millisecond = 14,
    }

    public sealed class Locale : Java.Lang.Object
    {
        public static Locale Default { get; } = new Locale();
    }

    // java.util.Calendar in the phone's local time zone.
    public class Calendar : Java.Lang.Object
    {
        DateTime time = DateTime.Now;

        public static Calendar GetInstance(Locale locale)
        {
            return new Calendar();
        }

        public void Set(CalendarField field, int value)
        {
            switch (field)
            {
                case CalendarField.HourOfDay: time = time.AddHours(value - time.Hour); break;
                case CalendarField.Minute: time = time.AddMinutes(value - time.Minute); break;
                case CalendarField.Second: time = time.AddSeconds(value - time.Second); break;
                case CalendarField.Millisecond: time = time.AddMilliseconds(value - time.Millisecond); break;
            }
        }

        public long TimeInMillis => new DateTimeOffset(time).ToUnixTimeMilliseconds();
    }
}
