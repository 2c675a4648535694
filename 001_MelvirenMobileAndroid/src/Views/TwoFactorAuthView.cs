/*
 * Renders the page for the two-factor code: a text field named AuthCode, a form button that
 * submits it under the action "Login", and a forgotten-password button.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Enter the two-factor authentication code.
    /// </summary>
    public class TwoFactorAuthView : HealthRecordsViewBase
    {
        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Two-Factor Authentication", false));
            WriteLiteral("<p>Please enter the authentication code we have sent you.</p>\n");
            WriteLiteral(HybridPage.FormStart);
            // AuthCode is also the property name that AuthenticateTwoFactorCodeAsync posts to the
            // service.
            WriteLiteral(HybridPage.Field("Authentication Code", "text", "AuthCode"));
            WriteLiteral(HybridPage.FormEnd);
            WriteLiteral(HybridPage.FormButton("Login", "Log In"));
            WriteLiteral(HybridPage.Button("ForgotPassword", "Forgotten your password?"));
            WriteLiteral(HybridPage.End(false));
        }
    }
}
