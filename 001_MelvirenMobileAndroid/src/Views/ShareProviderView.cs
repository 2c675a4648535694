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
                    WriteLiteral(HybridPage.LinkItem("Provider?Id=" + i, Model.Providers[i].Name, Model.Providers[i].Email));
                }
            }
            WriteLiteral(HybridPage.ListEnd);

            WriteLiteral(HybridPage.ListStart("Friends and Family"));
            if (Model.Friends != null)
            {
                for (int i = 0; i < Model.Friends.Count; i++)
                {
                    WriteLiteral(HybridPage.LinkItem("Friend?Id=" + i, Model.Friends[i].Name, Model.Friends[i].Email));
                }
            }
            WriteLiteral(HybridPage.ListEnd);
            WriteLiteral(HybridPage.End(true));
        }
    }
}
