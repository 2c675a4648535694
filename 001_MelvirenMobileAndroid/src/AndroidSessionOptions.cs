/*
 * Session options for video sessions that ask for streams to be rendered with texture views.
 */
using Com.Opentok.Android.Session;

namespace Melviren.Mobile.Android
{
    // USED IN VIDEO SESSIONS
    public class AndroidSessionOptions : SessionOptions
    {
        public override bool UseTextureViews()
        {
            return true;
        }
    }

}
