using Android.Content;

namespace Melviren.Mobile.Android
{
    public static class Utilities
    {
        /// <summary>
        /// The Uri through which other apps (camera, media scanner, document viewers) reach a file
        /// of this app.
        /// </summary>
        public static global::Android.Net.Uri GetFileURI(Context context, Java.IO.File file)
        {
            return global::Android.Net.Uri.FromFile(file);
        }
    }
}
