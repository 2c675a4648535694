// Stand-in for the phone's person and launcher: starts the app on the Android stand-in and turns typed commands into touches, keys and system events.
using System;
using System.IO;
using System.Reflection;
using Android.Host;

namespace AndroidDevice
{
    /// <summary>
    /// One phone running the app. Only one Phone runs at a time in a process; disposing it and
    /// making another is a restart that keeps the data folder.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(60);

        readonly Device device;

        public Phone(string dataDir, TextWriter output)
        {
            Assembly.Load("Melviren.Mobile.Android");
            device = new Device(dataDir, output);
        }

        public void Launch()
        {
            device.Mark();
            device.Ui.Post(device.LaunchApp);
            device.WaitIdle(IdleTimeout);
        }

        /// <summary>Runs one typed command on the UI thread and waits until the app is idle.</summary>
        public void Execute(string command)
        {
            device.Mark();
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string rest = space < 0 ? "" : command.Substring(space + 1);
            Action action = verb switch
            {
                "open" => () => device.Open(rest),
                "tap" => () => device.Tap(rest),
                "back" => device.Back,
                "start" => () => device.Start(rest),
                "pick" when rest.Length > 0 => () => device.Pick(Path.GetFullPath(rest)),
                "cancel" => device.Cancel,
                "alarm" => device.FireAlarms,
                "notification" when int.TryParse(rest, out int id) => () => device.TapNotification(id),
                "page" => device.Page,
                "quit" => () => { },
                _ => () => Device.Print("phone: unknown command " + command),
            };
            device.Ui.Post(action);
            device.WaitIdle(IdleTimeout);
        }

        /// <summary>True when a printed line since the last Launch or Execute began contains fragment.</summary>
        public bool WaitFor(string fragment, TimeSpan timeout)
        {
            return device.WaitFor(fragment, timeout);
        }

        public void Dispose()
        {
            device.Dispose();
        }
    }
}
