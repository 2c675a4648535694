// Test support: the server stand-in on one loopback port for the whole run (fresh state per
// session), and a phone on a temporary data folder whose printed lines the tests read.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using AndroidDevice;
using Melviren.Mobile.Android;
using Melviren.Server;
using Microsoft.AspNetCore.Builder;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melviren.Tests
{
    public sealed class Session : IDisposable
    {
        public const string Alice = "alice.morgan@example.com";
        static readonly int Port;
        static WebApplication server;
        readonly Output output = new Output();
        public readonly string Dir = Directory.CreateTempSubdirectory("melviren-").FullName;
        public Phone Phone;

        static Session()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("MELVIREN_API_URL", "http://app.melviren.com/");
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + Port);
        }

        public Session()
        {
            if (server != null)
            {
                server.StopAsync().GetAwaiter().GetResult();
                server.DisposeAsync().AsTask().GetAwaiter().GetResult();
            }
            server = MelvirenServer.Start("http://127.0.0.1:" + Port);
            // A new app process: the static UserState starts empty.
            foreach (var p in typeof(UserState).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                p.SetValue(null, p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null);
            }
            Phone = new Phone(Dir, output);
        }

        public static ServerState State => MelvirenServer.State;

        /// <summary>Takes the server off line until the next session.</summary>
        public static void StopServer()
        {
            server.StopAsync().GetAwaiter().GetResult();
        }

        /// <summary>Writes a small PNG photo into the data folder and gives its path.</summary>
        public string Png()
        {
            string path = Path.Combine(Dir, "photo.png");
            using (var image = new Image<Rgba32>(64, 48, new Rgba32(200, 40, 40)))
            {
                image.SaveAsPng(path);
            }
            return path;
        }

        public static Account User(string email = Alice) => State.FindUser(email);

        /// <summary>Every line the phone printed in this session.</summary>
        public string[] All => output.Lines();

        public string[] Launch() => Lines(Phone.Launch);

        public string[] Run(string command) => Lines(() => Phone.Execute(command));

        public string[] Open(string url) => Run("open hybrid:" + url);

        /// <summary>Quits the app and starts it again on the same data folder.</summary>
        public string[] Restart()
        {
            Phone.Dispose();
            Phone = new Phone(Dir, output);
            return Launch();
        }

        public bool WaitFor(string fragment, int seconds = 10) => Phone.WaitFor(fragment, TimeSpan.FromSeconds(seconds));

        /// <summary>Launches and logs in with password, skipping the PIN: the health score shows.</summary>
        public string[] LogIn(string user = Alice, string password = "Password1")
        {
            Launch();
            Open("Login?Username=" + user + "&Password=" + password);
            return Open("Skip?");
        }

        /// <summary>Logs Alice in and goes on to Home (ProfileActivity).</summary>
        public string[] Home()
        {
            LogIn();
            return Open("Home?");
        }

        /// <summary>The text of the current page.</summary>
        public string Page() => Run("page").Last(l => l.Contains("page: "));

        /// <summary>The HTML of the page last loaded by the activity.</summary>
        public string Html(string activity)
        {
            string mark = "page loaded: " + activity + " ";
            string line = output.Lines().Last(l => l.Contains(mark));
            return File.ReadAllText(line.Substring(line.IndexOf(mark) + mark.Length));
        }

        string[] Lines(Action action)
        {
            int from = output.Length;
            action();
            return output.Lines(from);
        }

        public void Dispose()
        {
            Phone.Dispose();
            try
            {
                Directory.Delete(Dir, true);
            }
            catch (IOException)
            {
            }
        }

        sealed class Output : TextWriter
        {
            readonly StringBuilder text = new StringBuilder();

            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value)
            {
                lock (text)
                {
                    text.Append(value);
                }
            }

            public int Length
            {
                get
                {
                    lock (text)
                    {
                        return text.Length;
                    }
                }
            }

            /// <summary>The lines written from the given length on.</summary>
            public string[] Lines(int from = 0)
            {
                lock (text)
                {
                    return text.ToString(from, text.Length - from).Split('\n', StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }
    }

    public static class Shown
    {
        /// <summary>Asserts that each fragment is in one of the lines.</summary>
        public static string[] Has(this string[] lines, params string[] fragments)
        {
            foreach (string fragment in fragments)
            {
                if (!lines.Any(l => l.Contains(fragment)))
                {
                    throw new XunitException("No line has \"" + fragment + "\":\n" + string.Join("\n", lines));
                }
            }
            return lines;
        }

        public static string[] Lacks(this string[] lines, string fragment)
        {
            if (lines.Any(l => l.Contains(fragment)))
            {
                throw new XunitException("A line has \"" + fragment + "\":\n" + string.Join("\n", lines));
            }
            return lines;
        }
    }
}
