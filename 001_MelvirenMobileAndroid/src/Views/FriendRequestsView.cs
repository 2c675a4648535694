/*
 * Lists the friend requests as links under an Invite button; a tap sends the request's position in
 * Model.
 */
using System.Collections.Generic;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The friend requests; "Friend?Id=" carries the index in Model.
    /// </summary>
    public class FriendRequestsView : HealthRecordsViewBase
    {
        public List<UserFriend> Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Friend Requests", true));
            WriteLiteral(HybridPage.Button("Invite", "Invite a Friend"));
            WriteLiteral(HybridPage.ListStart("Requests"));
            if (Model != null)
            {
                // The Id is only a position, so the activity has to resolve it against a list in
                // this same order.
                for (int i = 0; i < Model.Count; i++)
                {
                    WriteLiteral(HybridPage.LinkItem("Friend?Id=" + i, Model[i].Name, Model[i].Email));
                }
            }
            WriteLiteral(HybridPage.ListEnd);
            WriteLiteral(HybridPage.End(true));
        }
    }
}
