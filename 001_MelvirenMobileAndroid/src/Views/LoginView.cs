/*
 * Renders the login form and the buttons for Facebook login, registration and password reset.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The login page. Model is true when the offline emergency record (Emergency.json) exists.
    /// </summary>
    public class LoginView : HealthRecordsViewBase
    {
        public bool Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Melviren", false));
            WriteLiteral(HybridPage.FormStart);
            // The username is prefilled from UserState.LoggedInUsername and encoded so that quotes
            // stay inside the attribute; a null username leaves the value empty.
            WriteLiteral("<header class=\"section-header\">Username</header>\n<input type=\"email\" class=\"text-input\" name=\"Username\" value=\"");
            Write(UserState.LoggedInUsername);
            WriteLiteral("\">\n");
            WriteLiteral(HybridPage.Field("Password", "password", "Password"));
            WriteLiteral(HybridPage.FormEnd);
            // "Login" posts Username and Password as a query string.
            WriteLiteral(HybridPage.FormButton("Login", "Log In"));
            WriteLiteral(HybridPage.Button("FacebookLogin", "Log In with Facebook"));
            WriteLiteral(HybridPage.Button("Register", "Register"));
            WriteLiteral(HybridPage.Button("ForgotPassword", "Forgotten your password?"));
            // The emergency record button appears only when the caller reports the offline record
            // exists.
            if (Model)
            {
                WriteLiteral(HybridPage.Button("OpenEmergency", "Open Emergency Record"));
            }
            WriteLiteral(HybridPage.End(false));
        }
    }
}
