/*
 * Renders the registration form: e-mail, names, date of birth, a sex selector, password and
 * confirmation, followed by the password rules and a "Register" form button.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The registration form. The username is the e-mail address.
    /// </summary>
    public class RegistrationView : HealthRecordsViewBase
    {
        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Register", true));
            WriteLiteral(HybridPage.FormStart);
            // The input is named "Username" though it is labelled as the e-mail address.
            WriteLiteral(HybridPage.Field("Email Address", "email", "Username"));
            WriteLiteral(HybridPage.Field("Forename", "text", "Forename"));
            WriteLiteral(HybridPage.Field("Surname", "text", "Surname"));
            WriteLiteral(HybridPage.Field("Date of Birth", "date", "DOB"));
            // Written as raw markup rather than through Field. With no empty option, the browser
            // preselects Male.
            WriteLiteral("<header class=\"section-header\">Sex</header>\n<select name=\"Sex\"><option value=\"Male\">Male</option><option value=\"Female\">Female</option></select>\n");
            WriteLiteral(HybridPage.Field("Password", "password", "Password"));
            WriteLiteral(HybridPage.Field("Confirm Password", "password", "ConfirmPassword"));
            WriteLiteral(HybridPage.FormEnd);
            // This text is only displayed; nothing on this page checks the password against it.
            WriteLiteral("<p>Your password must be at least 8 characters long and contain lowercase and uppercase letters, with no spaces.</p>\n");
            WriteLiteral(HybridPage.FormButton("Register", "Register"));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
