/*
 * Renders the invite form, whose "SendInvite" button posts Name and Email as a query string.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Invite a friend or family member by name and e-mail address.
    /// </summary>
    public class InviteFriendView : HealthRecordsViewBase
    {
        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Invite a Friend", true));
            // This button sits outside the form, so its action carries only "?load=1".
            WriteLiteral(HybridPage.Button("AddMessage", "Add Message"));
            WriteLiteral(HybridPage.FormStart);
            WriteLiteral(HybridPage.Field("Name", "text", "Name"));
            WriteLiteral(HybridPage.Field("Email Address", "email", "Email"));
            WriteLiteral(HybridPage.FormEnd);
            WriteLiteral(HybridPage.FormButton("SendInvite", "Send Invite"));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
