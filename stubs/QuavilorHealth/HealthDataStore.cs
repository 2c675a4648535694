// Stands in for the Quavilor Health SDK's HealthDataService, HealthDataStore, HealthConnectionErrorResult and HealthDevice, and for the phone's health service behind them: its readings come from the JSON file named by the setting QUAVILOR_HEALTH_DATA.
//
// The file is an object whose keys are data types ("com.quavilor.health.step_count", ...) and whose values are arrays of
// rows, each an object of column -> number or string; // comments are allowed. Times are Unix milliseconds; a time column
// (a name ending in "_time") may instead hold an offset from when the phone program started: a signed number and a unit
// d, h or m, e.g. "-2d", "-3h", "-90m". No setting or no file means the health app is not installed: the connection fails.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Android.Content;
using Android.Host;

namespace Com.Quavilor.Android.Sdk.Healthdata
{
    public class HealthDataService : Java.Lang.Object
    {
        // Nothing to set up: the health service is reached through HealthDataStore.ConnectService.
        public void Initialize(Context context)
        {
        }
    }

    public class HealthConnectionErrorResult : Java.Lang.Object
    {
    }

    public class HealthDevice : Java.Lang.Object
    {
    }

    public class HealthDataStore : Java.Lang.Object
    {
        public interface IConnectionListener : global::Android.Runtime.IJavaObject
        {
            void OnConnected();

            void OnConnectionFailed(HealthConnectionErrorResult error);

            void OnDisconnected();
        }

        internal readonly Context Context;
        readonly IConnectionListener listener;

        // Rows per data type, read when the service connects.
        internal Dictionary<string, List<Dictionary<string, object>>> Readings;

        public HealthDataStore(Context context, IConnectionListener listener)
        {
            Context = context;
            this.listener = listener;
        }

        public void ConnectService()
        {
            string path = Environment.GetEnvironmentVariable("QUAVILOR_HEALTH_DATA");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Device.Post(() => listener.OnConnectionFailed(new HealthConnectionErrorResult()));
                return;
            }
            Readings = Load(path);
            Device.Post(listener.OnConnected);
        }

        static Dictionary<string, List<Dictionary<string, object>>> Load(string path)
        {
            long started = new DateTimeOffset(System.Diagnostics.Process.GetCurrentProcess().StartTime).ToUnixTimeMilliseconds();
            var readings = new Dictionary<string, List<Dictionary<string, object>>>();
            using var json = JsonDocument.Parse(File.ReadAllText(path), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
            foreach (var type in json.RootElement.EnumerateObject())
            {
                var rows = new List<Dictionary<string, object>>();
                foreach (var item in type.Value.EnumerateArray())
                {
                    var row = new Dictionary<string, object>();
                    foreach (var column in item.EnumerateObject())
                    {
                        if (column.Value.ValueKind == JsonValueKind.Number)
                        {
                            row[column.Name] = column.Value.GetDouble();
                        }
                        else if (column.Name.EndsWith("_time"))
                        {
                            row[column.Name] = started + Offset(column.Value.GetString());
                        }
                        else
                        {
                            row[column.Name] = column.Value.GetString();
                        }
                    }
                    rows.Add(row);
                }
                readings[type.Name] = rows;
            }
            return readings;
        }

        static double Offset(string text)
        {
            double amount = double.Parse(text.Substring(0, text.Length - 1), NumberStyles.Float, CultureInfo.InvariantCulture);
            return amount * text[text.Length - 1] switch
            {
                'd' => 86400000,
                'h' => 3600000,
                'm' => 60000,
                _ => throw new FormatException("Not a time offset: " + text),
            };
        }
    }
}
