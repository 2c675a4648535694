/*
 * Renders one UserFriend, with its photo when it has one and its name and e-mail.
 */
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// One friend, or a friend request with Accept and Reject.
    /// </summary>
    public class FriendView : HealthRecordsViewBase
    {
        public UserFriend Model { get; set; }

        public override void Execute()
        {
            // Model must be set before Execute runs; IsFriendRequest chooses both the title and
            // the buttons.
            WriteLiteral(HybridPage.Start(Model.IsFriendRequest ? "Friend Request" : "Friend", true));
            if (!string.IsNullOrEmpty(Model.Photo))
            {
                WriteLiteral("<img class=\"profile-image\" width=\"100\" src=\"");
                Write(Model.Photo);
                WriteLiteral("\">\n");
            }
            WriteLiteral(HybridPage.Row("Name", Model.Name));
            WriteLiteral(HybridPage.Row("Email Address", Model.Email));
            if (Model.IsFriendRequest)
            {
                // Accept and Reject send only their action with "?load=1", not the friend, so the
                // activity must know which friend is shown.
                WriteLiteral(HybridPage.Button("Accept", "Accept"));
                WriteLiteral(HybridPage.Button("Reject", "Reject"));
            }
            WriteLiteral(HybridPage.End(true));
        }
    }
}
