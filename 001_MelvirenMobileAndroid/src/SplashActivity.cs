/*
 * Launcher activity that shows the splash theme in portrait, waits 3.5 seconds, then opens
 * MainActivity.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Melviren",
        MainLauncher = true,
        NoHistory = true,
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
        Icon = "@drawable/icon",
        Theme = "@style/Theme.Splash")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            System.Threading.Thread.Sleep(3500); //loading screen
            
            // Because the attribute sets NoHistory, this activity leaves the back stack once
            // MainActivity opens, so Back never returns to the splash.
            StartActivity(typeof(MainActivity));
        }
    }
}
