using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Com.Opentok.Android.Session;

namespace Melviren.Mobile.Android
{
    /// <summary>
    /// A video consultation: joins the session of the room in UserState.VideoCallRoom and leaves
    /// it when the user goes back.
    /// </summary>
    [Activity(Label = "Video Consultation", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RoomActivity : Activity
    {
        Session session;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            session = new Session(this, UserState.VideoCallRoom, new AndroidSessionOptions());
            session.Connected += (sender, e) =>
            {
                Toast.MakeText(this, "You are connected to the video consultation.", ToastLength.Long).Show();
            };
            session.Connect();
        }

        public override void OnBackPressed()
        {
            session.Disconnect();
            base.OnBackPressed();
        }
    }
}
