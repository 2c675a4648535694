using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Pick a provider or a connected friend to share the current record with. "Provider?Id="
    /// and "Friend?Id=" carry the index in Model.Providers and Model.Friends.
    /// </summary>
    public class ShareProviderView : HealthRecordsViewBase
    {
        public ProviderResultsModel Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Share Record", true));
            WriteLiteral(HybridPage.ListStart("Providers"));
            if (Model.Providers != null)
            {
                for (int i = 0; i < Model.Providers.Count; i++)
                {
                    WriteLiteral("<a class=\"list__item ons-list-item-inner list__item--chevron\" href=\"hybrid:Provider?Id=" + i + "\"><span><span class=\"item-title\">");
                    Write(Model.Providers[i].Name);
                    WriteLiteral("</span> <span class=\"item-des\">");
                    Write(Model.Providers[i].Email);
                    WriteLiteral("</span></span></a>\n");
                }
            }
            WriteLiteral(HybridPage.ListEnd);

            WriteLiteral(HybridPage.ListStart("Friends and Family"));
            if (Model.Friends != null)
            {
                for (int i = 0; i < Model.Friends.Count; i++)
                {
                    WriteLiteral("<a class=\"list__item ons-list-item-inner list__item--chevron\" href=\"hybrid:Friend?Id=" + i + "\"><span><span class=\"item-title\">");
                    Write(Model.Friends[i].Name);
                    WriteLiteral("</span> <span class=\"item-des\">");
                    Write(Model.Friends[i].Email);
                    WriteLiteral("</span></span></a>\n");
                }
            }
            WriteLiteral(HybridPage.ListEnd);
            WriteLiteral(HybridPage.End(true));
        }
    }
}
