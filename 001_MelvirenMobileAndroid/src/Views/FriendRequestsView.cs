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
                for (int i = 0; i < Model.Count; i++)
                {
                    WriteLiteral("<a class=\"list__item ons-list-item-inner list__item--chevron\" href=\"hybrid:Friend?Id=" + i + "\"><span><span class=\"item-title\">");
                    Write(Model[i].Name);
                    WriteLiteral("</span> <span class=\"item-des\">");
                    Write(Model[i].Email);
                    WriteLiteral("</span></span></a>\n");
                }
            }
            WriteLiteral(HybridPage.ListEnd);
            WriteLiteral(HybridPage.End(true));
        }
    }
}
