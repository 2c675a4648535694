/*
 * Posts a fixed reminder notification each time a broadcast reaches this receiver. Tapping the
 * notification opens MainActivity, and auto-cancel then removes the notification.
 */
using Android.App;
using Android.Support.V4.App;
using Android.Content;
using Android.Media;

using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
    [BroadcastReceiver(Exported = true)]
    public class AlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            string message = "Check your Healthscore... Has it improved?";
            string title = "Melviren";

            Intent mainIntent = new Intent(context, typeof(MainActivity));
            // A receiver has no activity stack, so NewTask is required. ClearTop closes a running
            // MainActivity, and the screens above it, rather than stacking another one.
            mainIntent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);

            // OneShot lets this pending intent be used only once. Request code 0 with the same
            // intent means a later reminder reuses the matching pending intent.
            PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, mainIntent, PendingIntentFlags.OneShot);
            Notification notification = new global::Android.Support.V4.App.NotificationCompat.Builder(context)
                .SetSmallIcon(Resource.Drawable.melviren_logo)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent)
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetDefaults((int)NotificationDefaults.All)
                .Build();

            NotificationManager notificationManager = NotificationManager.FromContext(context);
            // The fixed id 1331 means a new reminder replaces one still showing, rather than
            // adding a second notification.
            notificationManager.Notify(1331, notification);
        }
    }
}
