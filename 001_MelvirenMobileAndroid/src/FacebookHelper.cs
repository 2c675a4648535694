/*
 * Runs a Facebook OAuth2 sign-in through Xamarin.Auth and returns its outcome as a task. The
 * authenticator's UI intent is started from the given activity. The Completed and Error events
 * later settle a TaskCompletionSource that the caller awaits.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Xamarin.Auth;

namespace Melviren.Mobile.Android
{
    public static class FacebookHelper
    {
        public static Task<Account> Authenticate(Activity parentActivity)
        {
            var tcs = new TaskCompletionSource<Account>();

            var auth = new OAuth2Authenticator(
                clientId: "YOUR_FACEBOOK_APP_ID",
                scope: "email,public_profile",
                authorizeUrl: new Uri("https://www.facebook.com/v3.3/dialog/oauth/"),
                redirectUrl: new System.Uri("https://www.health-portal.example/"));

            var intent = auth.GetUI(parentActivity);

            // Both handlers are attached before StartActivity, so neither event can fire before
            // its handler is attached.
            auth.Completed += (sender, e) =>
            {
                // A sign-in that ends unauthenticated yields a null Account rather than an
                // exception, so callers must check for null.
                tcs.SetResult(e.IsAuthenticated ? e.Account : null);
            };

            auth.Error += (sender, e) =>
            {
                tcs.SetException(e.Exception);
            };

            auth.AllowCancel = false;

            parentActivity.StartActivity(intent);

            return tcs.Task;
        }
    }
}
