/*
 * Renders the profile page as one labelled row per user field, with the local profile image above
 * them when there is one.
 */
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
            WriteLiteral(HybridPage.Row("Forename", Model.Forename));
            WriteLiteral(HybridPage.Row("Surname", Model.Surname));
            WriteLiteral(HybridPage.Row("Email Address", Model.Email));
            WriteLiteral(HybridPage.Row("Gender", Model.Gender));
            WriteLiteral(HybridPage.Row("Date of Birth", Model.DateOfBirth));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
