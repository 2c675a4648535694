// Stand-in for the Android system around the app (no Android type of its own): the phone's one UI thread, activity stack, dialogs, notifications, alarms, broadcasts, services, resources and data folder, and the lines the phone prints. AndroidDevice.Phone drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

[assembly: InternalsVisibleTo("AndroidDevice")]

namespace Android.Host
{
    /// <summary>
    /// Keeps the simulated phone's state in lists and maps that the app-facing calls share.
    /// Lifecycle steps, results, broadcasts and alarm sends are posted to one UiThread queue and
    /// run there in order. An exception thrown by that work goes to Crash, which clears the
    /// activities, dialogs, receivers, bindings and services and gives the thread a fresh
    /// UiContext. Console output is redirected into a LineLog, so WaitFor can find a printed
    /// fragment after the last Mark. WaitIdle returns once the queue is empty, no worker work is
    /// counted, and the app's pending async operations are no more than UserWaits. Only one Device
    /// is current at a time: constructing one disposes the previous one, and Dispose puts the old
    /// console writer back.
    /// </summary>
    public sealed class Device : IDisposable
    {
        internal static Device Current;

        internal readonly string DataDir;
        internal readonly Assembly App;
        internal readonly UiThread Ui;
        internal readonly WorkerContext Worker;
        internal Android.App.Application Application;
        internal readonly List<Activity> Activities = new List<Activity>();
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal readonly Dictionary<int, Notification> Notifications = new Dictionary<int, Notification>();
        internal readonly List<PendingIntent> PendingIntents = new List<PendingIntent>();
        internal readonly Dictionary<PendingIntent, Timer> Alarms = new Dictionary<PendingIntent, Timer>();
        internal readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Owner)> Receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        internal readonly List<(IServiceConnection Connection, Service Service, Context Owner)> Bindings = new List<(IServiceConnection, Service, Context)>();
        internal readonly Dictionary<Type, Service> Services = new Dictionary<Type, Service>();
        internal readonly Dictionary<string, SharedPreferences> Preferences = new Dictionary<string, SharedPreferences>();
        internal readonly Dictionary<string, string> Cookies = new Dictionary<string, string>();
        internal (Activity Activity, int RequestCode, Intent Intent)? PendingResult;
        internal readonly AlarmManager AlarmManager = new AlarmManager();
        internal readonly NotificationManager NotificationManager = new NotificationManager();
        internal int UserWaits;
        readonly LineLog log;
        readonly TextWriter oldOut;
        int pages;

        internal Device(string dataDir, TextWriter output)
        {
            Current?.Dispose();
            DataDir = Path.GetFullPath(string.IsNullOrEmpty(dataDir) ? "device-data" : dataDir);
            Directory.CreateDirectory(DataDir);
            App = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(HasApplication)
                ?? throw new InvalidOperationException("No assembly with an [Application] class is loaded.");
            pages = Directory.GetFiles(Dir("pages")).Length;
            oldOut = Console.Out;
            log = new LineLog(output);
            Console.SetOut(log);
            Ui = new UiThread(this);
            Worker = new WorkerContext(this);
            Current = this;
        }

        static bool HasApplication(Assembly assembly)
        {
            try
            {
                return !assembly.IsDynamic && assembly.GetTypes().Any(t => t.IsDefined(typeof(ApplicationAttribute), false));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Runs action on the phone's UI thread (after what is queued before it).</summary>
        public static void Post(Action action)
        {
            Current.Ui.Post(action);
        }

        /// <summary>Prints one line of what the phone shows.</summary>
        public static void Print(string line)
        {
            Console.Out.WriteLine(line);
        }

        /// <summary>The device's data folder.</summary>
        public static string DataFolder => Current.DataDir;

        internal string Dir(string relative)
        {
            string path = Path.Combine(DataDir, relative);
            Directory.CreateDirectory(path);
            return path;
        }

        internal void Mark()
        {
            log.Mark();
        }

        internal bool WaitFor(string fragment, TimeSpan timeout)
        {
            return log.WaitFor(fragment, timeout);
        }

        internal void WaitIdle(TimeSpan timeout)
        {
            Ui.WaitIdle(timeout);
        }

        public void Dispose()
        {
            if (Current != this)
            {
                return;
            }
            Ui.Stop();
            lock (Alarms)
            {
                foreach (var timer in Alarms.Values)
                {
                    timer.Dispose();
                }
                Alarms.Clear();
            }
            Current = null;
            Console.Out.Flush();
            Console.SetOut(oldOut);
        }

        internal static void Crash(Exception e)
        {
            while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null)
            {
                e = e.InnerException;
            }
            string at = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
            Print("crash: " + e.GetType().FullName + ": " + e.Message + (at == null ? "" : " (" + at + ")"));
            var device = Current;
            if (device == null)
            {
                return;
            }
            Action kill = () =>
            {
                // Android kills the app: every activity, window, receiver and service goes without callbacks, and its pending work with it.
                device.Ui.NewProcess();
                foreach (var activity in device.Activities)
                {
                    activity.Finished = true;
                }
                device.Activities.Clear();
                device.Dialogs.Clear();
                device.Receivers.Clear();
                device.Bindings.Clear();
                device.Services.Clear();
                device.PendingResult = null;
            };
            if (device.Ui.OnThread)
            {
                kill();
            }
            else
            {
                device.Ui.Post(kill);
            }
        }

        // ---- the app and its activities ----

        internal void LaunchApp()
        {
            var appType = App.GetTypes().First(t => t.IsDefined(typeof(ApplicationAttribute), false));
            var ctor = appType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            Application = (Android.App.Application)(ctor != null
                ? ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                : Activator.CreateInstance(appType));
            Application.OnCreate();
            var main = App.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Launch(main, new Intent(Application, main), null, -1);
        }

        internal Activity Top => Activities.LastOrDefault();

        internal Type FindType(string name)
        {
            return App.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))
                ?? App.GetTypes().FirstOrDefault(t => t.Name == name);
        }

        internal void StartActivity(Context from, Intent intent, int requestCode)
        {
            if (intent.Ui != null)
            {
                Ui.Post(() => intent.Ui(from));
                return;
            }
            if (intent.Component == null)
            {
                // An intent for another app: the phone shows it and, when asked for a result, waits for pick or cancel.
                var target = intent.Action == Intent.ActionChooser ? intent.Target : null;
                Print("intent: " + string.Join(" ", new[] { intent.Action, target?.Action, (target ?? intent).Data?.ToString(), (target ?? intent).Type }.Where(s => !string.IsNullOrEmpty(s))));
                if (requestCode >= 0 && from is Activity activity)
                {
                    PendingResult = (activity, requestCode, target ?? intent);
                }
                return;
            }
            if (!typeof(Activity).IsAssignableFrom(intent.Component))
            {
                throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component.FullName);
            }
            Ui.Post(() => Launch(intent.Component, intent, from as Activity, requestCode));
        }

        internal void Launch(Type type, Intent intent, Activity caller, int requestCode)
        {
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                int index = Activities.FindLastIndex(a => a.GetType() == type);
                for (int i = Activities.Count - 1; index >= 0 && i >= index; i--)
                {
                    Finish(Activities[i]);
                }
            }
            var previous = Top;
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            if (previous != null)
            {
                previous.Resumed = false;
                previous.Stopped = true;
            }
            Activities.Add(activity);
            Print("activity started: " + type.Name);
            activity.PerformCreate();
            if (!activity.Finished)
            {
                activity.PerformStart();
                activity.PerformResume();
            }
            if (previous != null && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
            {
                Finish(previous);
            }
        }

        internal void Finish(Activity activity)
        {
            if (activity.Finished)
            {
                return;
            }
            activity.Finished = true;
            Activities.Remove(activity);
            Print("activity finished: " + activity.GetType().Name);
            Dialogs.RemoveAll(d => d.Owner == activity);
            Receivers.RemoveAll(r => r.Owner == activity);
            Bindings.RemoveAll(b => b.Owner == activity);
            var caller = activity.Caller;
            // The caller is always sent Result.Canceled with no data here, whereas Android
            // delivers the result code and data that the finished activity set with SetResult.
            if (caller != null && activity.RequestCode >= 0)
            {
                Ui.Post(() =>
                {
                    if (!caller.Finished)
                    {
                        caller.PerformActivityResult(activity.RequestCode, Result.Canceled, null);
                    }
                });
            }
            Ui.Post(ResumeTop);
        }

        void ResumeTop()
        {
            var top = Top;
            if (top != null && !top.Resumed)
            {
                if (top.Stopped)
                {
                    top.PerformStart();
                }
                top.PerformResume();
            }
        }

        // ---- resources ----

        Type ResourceClass(string kind)
        {
            return App.GetTypes().Where(t => t.Name == "Resource" && !t.IsNested)
                .Select(t => t.GetNestedType(kind)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("The app has no Resource." + kind + " class.");
        }

        internal string ResourceName(string kind, int id)
        {
            return ResourceClass(kind).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id)?.Name;
        }

        internal View Inflate(Context context, int layoutId)
        {
            string name = ResourceName("Layout", layoutId)
                ?? throw new InvalidOperationException("Resource ID #0x" + layoutId.ToString("x") + " is not a layout.");
            using var stream = App.GetManifestResourceStream("layout/" + name + ".axml")
                ?? throw new InvalidOperationException("The app has no layout/" + name + ".axml.");
            return CreateView(XDocument.Load(stream).Root, context);
        }

        View CreateView(XElement element, Context context)
        {
            string name = element.Name.LocalName;
            var platform = typeof(Device).Assembly;
            var type = name.Contains('.')
                ? platform.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase)) ?? FindType(name)
                : new[] { "Android.Webkit.", "Android.Widget.", "Android.Views." }.Select(ns => platform.GetType(ns + name)).FirstOrDefault(t => t != null);
            if (type == null || !typeof(View).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
            }
            // The view is built with a null attribute set, so no XML attribute of the layout
            // reaches it apart from the id read below. Android's inflater passes all of the
            // element's attributes to the view.
            var withAttributes = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) });
            var view = (View)(withAttributes != null
                ? withAttributes.Invoke(new object[] { context, null })
                : Activator.CreateInstance(type, context));
            string id = element.Attributes().FirstOrDefault(a => a.Name.LocalName == "id")?.Value;
            view.IdName = id?.Substring(id.IndexOf('/') + 1);
            foreach (var child in element.Elements())
            {
                view.Children.Add(CreateView(child, context));
            }
            return view;
        }

        internal bool HasPermission(string permission)
        {
            using var stream = App.GetManifestResourceStream("AndroidManifest.xml");
            // Only the manifest is checked. On current Android, a dangerous permission also needs
            // a runtime grant from the user, and this stub never asks for one.
            return stream != null && XDocument.Load(stream).Descendants("uses-permission")
                .Any(e => e.Attributes().Any(a => a.Name.LocalName == "name" && a.Value == permission));
        }

        // ---- pages ----

        internal void PageLoaded(WebView view, string content, string extension, string url)
        {
            string activity = view.Context.GetType().Name;
            string file = Path.Combine(Dir("pages"), (Interlocked.Increment(ref pages)).ToString("D4") + "-" + activity + extension);
            File.WriteAllText(file, content);
            Print("page loaded: " + activity + " " + file);
            Ui.Post(() =>
            {
                view.Client?.OnPageStarted(view, url, null);
                view.Client?.OnPageFinished(view, url);
            });
        }

        static IEnumerable<View> AllViews(View view)
        {
            return view == null ? Enumerable.Empty<View>() : new[] { view }.Concat(view.Children.SelectMany(AllViews));
        }

        WebView TopWebView => AllViews(Top?.Content).OfType<WebView>().FirstOrDefault();

        // ---- typed commands (run on the UI thread) ----

        internal void Open(string url)
        {
            var view = TopWebView;
            if (view == null)
            {
                Print("phone: no page to open " + url + " on");
                return;
            }
            if (view.Client == null || !view.Client.ShouldOverrideUrlLoading(view, url))
            {
                view.LoadUrl(url);
            }
        }

        internal void Tap(string label)
        {
            for (int i = Dialogs.Count - 1; i >= 0; i--)
            {
                if (Dialogs[i] is AlertDialog dialog && dialog.Buttons.Any(b => b.Label == label))
                {
                    var button = dialog.Buttons.First(b => b.Label == label);
                    dialog.Dismiss();
                    button.Handler?.Invoke(dialog, new DialogClickEventArgs());
                    return;
                }
            }
            Print("phone: no button " + label);
        }

        internal void Back()
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null)
            {
                // A showing dialog takes the back key; only a cancelable one closes.
                if (dialog.Cancelable)
                {
                    dialog.Dismiss();
                }
                return;
            }
            Top?.OnBackPressed();
        }

        internal void Start(string name)
        {
            var type = FindType(name);
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
            {
                Print("phone: no activity " + name);
                return;
            }
            var intent = new Intent(Application, type);
            intent.SetFlags(ActivityFlags.NewTask);
            Launch(type, intent, null, -1);
        }

        internal void Pick(string file)
        {
            if (PendingResult == null)
            {
                Print("phone: nothing is waiting for a pick");
                return;
            }
            if (!File.Exists(file))
            {
                Print("phone: no file " + file);
                return;
            }
            var (activity, requestCode, intent) = PendingResult.Value;
            PendingResult = null;
            Intent data = null;
            if (intent.Action == Android.Provider.MediaStore.ActionImageCapture)
            {
                // The camera writes the photo to the EXTRA_OUTPUT Uri and returns no data.
                string output = intent.GetExtra(Android.Provider.MediaStore.ExtraOutput)?.ToString();
                string path = Android.Net.Uri.Parse(output).Path;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.Copy(file, path, true);
            }
            else
            {
                data = new Intent();
                data.SetData(Android.Net.Uri.FromFile(new Java.IO.File(file)));
            }
            if (!activity.Finished)
            {
                activity.PerformActivityResult(requestCode, Result.Ok, data);
            }
        }

        internal void Cancel()
        {
            if (PendingResult == null)
            {
                Print("phone: nothing is waiting for a pick");
                return;
            }
            var (activity, requestCode, _) = PendingResult.Value;
            PendingResult = null;
            if (!activity.Finished)
            {
                activity.PerformActivityResult(requestCode, Result.Canceled, null);
            }
        }

        internal void FireAlarms()
        {
            List<PendingIntent> due;
            lock (Alarms)
            {
                due = Alarms.Keys.ToList();
            }
            foreach (var operation in due)
            {
                operation.Send();
            }
        }

        internal void TapNotification(int id)
        {
            if (!Notifications.TryGetValue(id, out var notification))
            {
                Print("phone: no notification " + id);
                return;
            }
            if (notification.AutoCancel)
            {
                Notifications.Remove(id);
            }
            notification.ContentIntent?.Send();
        }

        internal void Page()
        {
            if (Top == null)
            {
                Print("phone: no activity is showing");
                return;
            }
            var view = TopWebView;
            string text = view != null
                ? view.Html ?? view.Url
                : string.Join(" ", AllViews(Top?.Content).Select(v => v is TextView t ? t.Text
                    : v is ImageView i && i.Bitmap != null ? "[image " + i.Bitmap.Width + "x" + i.Bitmap.Height + "]" : null).Where(s => s != null));
            text = Regex.Replace(text ?? "", "<(script|style)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
            Print("page: " + Regex.Replace(text, "\\s+", " ").Trim());
        }

        // ---- pending intents, alarms, services, broadcasts ----

        internal PendingIntent GetPending(PendingIntent.Kind kind, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (PendingIntents)
            {
                var existing = PendingIntents.FirstOrDefault(p => p.What == kind && p.RequestCode == requestCode && p.Intent.FilterEquals(intent));
                // A matching intent is returned as it is even when CancelCurrent is set, whereas
                // Android cancels the existing one and creates a new one.
                if (existing != null)
                {
                    if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
                    {
                        existing.Intent = intent;
                    }
                    return existing;
                }
                if ((flags & PendingIntentFlags.NoCreate) != 0)
                {
                    return null;
                }
                var created = new PendingIntent(kind, requestCode, intent, flags);
                PendingIntents.Add(created);
                return created;
            }
        }

        internal void SetAlarm(PendingIntent operation, long triggerAtMillis, long intervalMillis)
        {
            long due = Math.Max(0, triggerAtMillis - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            lock (Alarms)
            {
                if (Alarms.TryGetValue(operation, out var old))
                {
                    old.Dispose();
                }
                Alarms[operation] = new Timer(_ => Ui.Post(operation.Send), null, due, intervalMillis);
            }
        }

        Service GetService(Type type)
        {
            if (type == null || !typeof(Service).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("Not a service: " + type);
            }
            lock (Services)
            {
                if (!Services.TryGetValue(type, out var service))
                {
                    // A service created here gets no OnCreate call, whereas Android calls OnCreate
                    // once before the first start or bind.
                    service = (Service)Activator.CreateInstance(type);
                    Services[type] = service;
                }
                return service;
            }
        }

        internal void StartService(Intent intent)
        {
            var service = GetService(intent.Component);
            Print("service started: " + intent.Component.Name);
            (service as IntentService)?.Enqueue(intent, this);
        }

        internal bool BindService(Context owner, Intent intent, IServiceConnection connection)
        {
            var service = GetService(intent.Component);
            // OnBind runs at once on the calling thread, and only the connection callback waits
            // for the queue. Android runs OnBind on the main thread.
            var binder = service.OnBind(intent);
            Bindings.Add((connection, service, owner));
            Ui.Post(() =>
            {
                if (Bindings.Any(b => b.Connection == connection))
                {
                    connection.OnServiceConnected(new ComponentName(intent.Component), binder);
                }
            });
            return true;
        }

        internal void SendBroadcast(Intent intent, bool ordered)
        {
            Print("broadcast: " + (intent.Action ?? intent.Component?.Name));
            Ui.Post(() =>
            {
                var targets = new List<(int Priority, Func<BroadcastReceiver> Receiver, Context Context)>();
                if (intent.Component != null)
                {
                    targets.Add((0, () => (BroadcastReceiver)Activator.CreateInstance(intent.Component), Application));
                }
                else
                {
                    foreach (var registered in Receivers.Where(r => r.Filter.Actions.Contains(intent.Action)))
                    {
                        targets.Add((registered.Filter.Priority, () => registered.Receiver, registered.Owner));
                    }
                    foreach (var type in App.GetTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.IsDefined(typeof(BroadcastReceiverAttribute), false)))
                    {
                        foreach (var filter in type.GetCustomAttributes<IntentFilterAttribute>().Where(f => f.Actions.Contains(intent.Action)))
                        {
                            targets.Add((filter.Priority, () => (BroadcastReceiver)Activator.CreateInstance(type), Application));
                        }
                    }
                }
                foreach (var target in targets.OrderByDescending(t => t.Priority).ToList())
                {
                    var receiver = target.Receiver();
                    receiver.Ordered = ordered;
                    receiver.Aborted = false;
                    receiver.OnReceive(target.Context, intent);
                    if (ordered && receiver.Aborted)
                    {
                        break;
                    }
                }
            });
        }
    }

    // The main looper: one thread that runs posted work in order. Its SynchronizationContext counts the app's async void operations so the phone knows when the app is idle.
    sealed class UiThread
    {
        readonly Queue<Action> queue = new Queue<Action>();
        readonly Thread thread;
        readonly Device device;
        int workers;
        bool busy;
        bool stopped;

        public UiThread(Device device)
        {
            this.device = device;
            Context = new UiContext(this);
            thread = new Thread(Run) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        // The context of the app's current process; a crash replaces it.
        public UiContext Context { get; private set; }

        public bool OnThread => Thread.CurrentThread == thread;

        public void Post(Action action)
        {
            lock (queue)
            {
                if (!stopped)
                {
                    queue.Enqueue(action);
                    Monitor.PulseAll(queue);
                }
            }
        }

        // After a crash the app's pending continuations belong to a dead process and never run.
        public void NewProcess()
        {
            Context.Dead = true;
            Context = new UiContext(this);
            device.UserWaits = 0;
        }

        public void WorkStarted()
        {
            Interlocked.Increment(ref workers);
        }

        public void WorkCompleted()
        {
            Interlocked.Decrement(ref workers);
        }

        public void Pulse()
        {
            lock (queue)
            {
                Monitor.PulseAll(queue);
            }
        }

        void Run()
        {
            while (true)
            {
                Action action;
                lock (queue)
                {
                    while (queue.Count == 0 && !stopped)
                    {
                        Monitor.Wait(queue);
                    }
                    if (stopped)
                    {
                        return;
                    }
                    action = queue.Dequeue();
                    busy = true;
                }
                SynchronizationContext.SetSynchronizationContext(Context);
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Device.Crash(e);
                }
                finally
                {
                    lock (queue)
                    {
                        busy = false;
                        Monitor.PulseAll(queue);
                    }
                }
            }
        }

        bool Idle => queue.Count == 0 && !busy && Volatile.Read(ref Context.Operations) <= device.UserWaits && Volatile.Read(ref workers) == 0;

        public void WaitIdle(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            lock (queue)
            {
                while (DateTime.UtcNow < end && !stopped)
                {
                    if (Idle)
                    {
                        // Still idle a moment later: nothing was about to post.
                        Monitor.Wait(queue, 30);
                        if (Idle)
                        {
                            return;
                        }
                    }
                    Monitor.Wait(queue, 20);
                }
            }
        }

        public void Stop()
        {
            lock (queue)
            {
                stopped = true;
                queue.Clear();
                Monitor.PulseAll(queue);
            }
            if (!OnThread)
            {
                thread.Join(5000);
            }
        }
    }

    sealed class UiContext : SynchronizationContext
    {
        readonly UiThread ui;
        public int Operations;
        public bool Dead;

        public UiContext(UiThread ui)
        {
            this.ui = ui;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            if (!Dead)
            {
                ui.Post(() => d(state));
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (ui.OnThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            ui.Post(() =>
            {
                try
                {
                    d(state);
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref Operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref Operations);
            ui.Pulse();
        }
    }

    // The context of service worker threads: their async work runs on the thread pool and counts as busy.
    sealed class WorkerContext : SynchronizationContext
    {
        readonly Device device;

        public WorkerContext(Device device)
        {
            this.device = device;
        }

        public void Execute(Action action)
        {
            var old = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
            }
            catch (Exception e)
            {
                Device.Crash(e);
            }
            finally
            {
                SetSynchronizationContext(old);
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            device.Ui.WorkStarted();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Execute(() => d(state));
                device.Ui.WorkCompleted();
            });
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void OperationStarted()
        {
            device.Ui.WorkStarted();
        }

        public override void OperationCompleted()
        {
            device.Ui.WorkCompleted();
        }
    }

    // What the phone prints, kept line by line so that WaitFor can look for a line.
    sealed class LineLog : TextWriter
    {
        readonly TextWriter inner;
        readonly List<string> lines = new List<string>();
        readonly StringBuilder partial = new StringBuilder();
        int mark;

        public LineLog(TextWriter inner)
        {
            this.inner = inner;
        }

        public override Encoding Encoding => inner.Encoding;

        public override void Write(char value)
        {
            lock (lines)
            {
                inner.Write(value);
                if (value == '\n')
                {
                    lines.Add(partial.ToString().TrimEnd('\r'));
                    partial.Clear();
                    inner.Flush();
                    Monitor.PulseAll(lines);
                }
                else
                {
                    partial.Append(value);
                }
            }
        }

        public override void Write(string value)
        {
            lock (lines)
            {
                foreach (char c in value ?? "")
                {
                    Write(c);
                }
            }
        }

        public override void Flush()
        {
            inner.Flush();
        }

        public void Mark()
        {
            lock (lines)
            {
                mark = lines.Count;
            }
        }

        public bool WaitFor(string fragment, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            lock (lines)
            {
                while (true)
                {
                    if (lines.Skip(mark).Any(l => l.Contains(fragment)) || partial.ToString().Contains(fragment))
                    {
                        return true;
                    }
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                    {
                        return false;
                    }
                    Monitor.Wait(lines, left < TimeSpan.FromMilliseconds(100) ? left : TimeSpan.FromMilliseconds(100));
                }
            }
        }
    }
}
