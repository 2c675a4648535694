/*
 * Static state shared across the app for the health bot: the next message and command, two symptom
 * lists, and the user's Gender and YOB.
 */
using System.Collections.Generic;

using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Models
{
    public static class Healthbot
    {
        public static string NextMessage { get; set; }
        public static string NextCommand { get; set; }

        public static List<HealthItem> NextSymptoms { get; set; }
        public static List<HealthItem> OtherSymptoms { get; set; }

        public static string Gender { get; set; }
        public static string YOB { get; set; }
    }
}
