// Stand-in for Mono.Android's Android.App (and Android.Support.V4.App's NotificationCompat): activities, the application, services, dialogs, notifications, alarms and pending intents, run by the phone stand-in (Android.Host.Device).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public int Priority { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public class Application : Context
    {
        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static Context Context => Device.Current?.Application;

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        internal Activity Caller;
        internal int RequestCode = -1;
        internal bool Resumed;
        internal bool Stopped;
        internal bool Finished;
        internal View Content;
        // The phone the activity runs on; work posted after that phone is gone (a restart) is dropped.
        readonly Device phone = Device.Current;

        public Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformCreate()
        {
            OnCreate(null);
        }

        internal void PerformStart()
        {
            Stopped = false;
            OnStart();
        }

        internal void PerformResume()
        {
            Resumed = true;
            OnResume();
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        public void SetContentView(int layoutResID)
        {
            Content = Device.Current.Inflate(this, layoutResID);
        }

        public View FindViewById(int id)
        {
            string name = Device.Current.ResourceName("Id", id);
            return name == null ? null : Find(Content, name);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        static View Find(View view, string name)
        {
            if (view == null || view.IdName == name)
            {
                return view;
            }
            foreach (var child in view.Children)
            {
                var found = Find(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Device.Current.StartActivity(this, intent, requestCode);
        }

        public void Finish()
        {
            Device.Current.Finish(this);
        }

        public void RunOnUiThread(Action action)
        {
            var ui = phone.Ui;
            if (ui.OnThread)
            {
                action();
            }
            else
            {
                ui.Post(action);
            }
        }
    }

    public abstract class Service : Context
    {
        /// <summary>
        /// Returns null unless overridden in this stub; in Android, onBind is abstract and every
        /// service must implement it.
        /// </summary>
        public virtual IBinder OnBind(Intent intent)
        {
            return null;
        }
    }

    // Handles each start on a worker thread, one after another.
    public abstract class IntentService : Service
    {
        readonly object gate = new object();
        System.Threading.Tasks.Task work = System.Threading.Tasks.Task.CompletedTask;

        protected abstract void OnHandleIntent(Intent intent);

        internal void Enqueue(Intent intent, Device device)
        {
            device.Ui.WorkStarted();
            lock (gate)
            {
                work = work.ContinueWith(_ =>
                {
                    device.Worker.Execute(() => OnHandleIntent(intent));
                    device.Ui.WorkCompleted();
                });
            }
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly Context Owner;
        internal string Title;
        internal string Message;
        internal bool Cancelable = true;
        bool showing;

        public Dialog(Context context)
        {
            Owner = context;
        }

        internal virtual string Shown => "dialog: " + Title + " | " + Message;

        internal virtual string Closed => "dialog closed: " + Title;

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetMessage(string message)
        {
            Message = message;
        }

        public void Show()
        {
            // A finished activity has no window left to show a dialog in.
            if (showing || (Owner as Activity)?.Finished == true)
            {
                // A dialog shown for a finished activity is skipped silently in this stub, while
                // Android throws WindowManager.BadTokenException because the activity's window
                // token is no longer valid.
                return;
            }
            showing = true;
            Device.Current.Dialogs.Add(this);
            Device.Print(Shown);
        }

        public void Dismiss()
        {
            if (!showing)
            {
                return;
            }
            showing = false;
            Device.Current.Dialogs.Remove(this);
            Device.Print(Closed);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public class AlertDialog : Dialog
    {
        // Positive first, then negative.
        internal readonly List<(string Label, EventHandler<DialogClickEventArgs> Handler, bool Positive)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>, bool)>();

        public AlertDialog(Context context) : base(context)
        {
        }

        internal override string Shown => base.Shown + " | " + string.Join(", ", Buttons.ConvertAll(b => b.Label));

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.RemoveAll(b => b.Positive);
                dialog.Buttons.Insert(0, (text, handler, true));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.RemoveAll(b => !b.Positive);
                dialog.Buttons.Add((text, handler, false));
                return this;
            }

            /// <summary>
            /// Each call returns the one dialog the builder made, so later builder calls change
            /// dialogs already created; Android's Builder.create makes a new AlertDialog on each
            /// call.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public bool Indeterminate { get; set; }

        /// <summary>
        /// The style is ignored in this stub; Android switches the dialog between a spinner and a
        /// horizontal bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }

        internal override string Shown => "progress shown: " + Message;

        internal override string Closed => "progress closed";
    }

    [Flags]
    public enum NotificationDefaults
    {
        All = -1,
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title;
        internal string Text;
        internal bool AutoCancel;
        internal PendingIntent ContentIntent;
    }

    public class NotificationManager : Java.Lang.Object
    {
        public static NotificationManager FromContext(Context context)
        {
            return (NotificationManager)context.GetSystemService(Context.NotificationService);
        }

        public void Notify(int id, Notification notification)
        {
            Device.Current.Notifications[id] = notification;
            Device.Print("notification " + id + ": " + notification.Title + " | " + notification.Text);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        CancelCurrent = 0x10000000,
        NoCreate = 0x20000000,
        OneShot = 0x40000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal enum Kind
        {
            Activity,
            Service,
            Broadcast,
        }

        internal readonly Kind What;
        internal readonly int RequestCode;
        internal Intent Intent;
        readonly PendingIntentFlags flags;

        internal PendingIntent(Kind what, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            What = what;
            RequestCode = requestCode;
            Intent = intent;
            this.flags = flags;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Device.Current.GetPending(Kind.Activity, requestCode, intent, flags);
        }

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Device.Current.GetPending(Kind.Service, requestCode, intent, flags);
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return Device.Current.GetPending(Kind.Broadcast, requestCode, intent, flags);
        }

        // Sends the intent as the system does for the app; a one-shot intent is used up.
        internal void Send()
        {
            var device = Device.Current;
            if ((flags & PendingIntentFlags.OneShot) != 0)
            {
                lock (device.PendingIntents)
                {
                    // A one-shot intent that was already sent is skipped without error in this
                    // stub; Android throws PendingIntent.CanceledException when a used-up one-shot
                    // intent is sent again.
                    if (!device.PendingIntents.Remove(this))
                    {
                        return;
                    }
                }
            }
            switch (What)
            {
                case Kind.Activity: device.StartActivity(device.Application, Intent, -1); break;
                case Kind.Service: device.StartService(Intent); break;
                default: device.SendBroadcast(Intent, false); break;
            }
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
    }

    public class AlarmManager : Java.Lang.Object
    {
        public const long IntervalDay = 86400000;

        public void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            // The alarm type is ignored in this stub, so Rtc and RtcWakeup behave alike; on
            // Android only RtcWakeup wakes a sleeping device when the alarm goes off.
            Device.Current.SetAlarm(operation, triggerAtMillis, intervalMillis);
        }
    }
}

namespace Android.Support.V4.App
{
    using Android.App;

    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            /// <summary>
            /// The icon is dropped in this stub; Android stores it in the notification and shows it
            /// in the status bar.
            /// </summary>
            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            /// <summary>
            /// The sound is dropped in this stub, and so are the defaults and the time below;
            /// Android stores each of them in the built notification.
            /// </summary>
            public Builder SetSound(Android.Net.Uri sound)
            {
                return this;
            }

            public Builder SetDefaults(int defaults)
            {
                return this;
            }

            public Builder SetWhen(long when)
            {
                return this;
            }

            public Notification Build()
            {
                return notification;
            }
        }
    }
}
