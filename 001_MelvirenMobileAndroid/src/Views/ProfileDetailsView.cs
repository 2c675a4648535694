using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The user's details.
    /// </summary>
    public class ProfileDetailsView : HealthRecordsViewBase
    {
        public User Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("My Profile", true));
            if (!string.IsNullOrEmpty(Model.LocalProfileImage))
            {
                WriteLiteral("<img class=\"profile-image\" width=\"100\" src=\"file://");
                Write(Model.LocalProfileImage);
                WriteLiteral("\">\n");
            }
            Row("Forename", Model.Forename);
            Row("Surname", Model.Surname);
            Row("Email Address", Model.Email);
            Row("Gender", Model.Gender);
            Row("Date of Birth", Model.DateOfBirth);
            WriteLiteral(HybridPage.End(true));
        }

        void Row(string label, object value)
        {
            WriteLiteral("<header class=\"section-header\">" + label + "</header>\n<p>");
            Write(value);
            WriteLiteral("</p>\n");
        }
    }
}
