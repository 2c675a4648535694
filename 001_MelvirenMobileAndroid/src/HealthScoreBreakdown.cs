/*
 * Plain holder for a health score and its parts (up and down movement, steps and weight), all kept
 * as unparsed strings.
 */
using Android.App;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Melviren.Mobile.Android
{
    public class HealthScoreBreakdown
    {
        public HealthScoreBreakdown()
        {
        }

        public string HealthScore { get; set; }
        public string UpMovement { get; set; }
        public string DownMovement { get; set; }
        public string Steps { get; set; }
        public string Weight { get; set; }
    }
}
