/*
 * Lists providers, then friends, as links that send each entry's index. The title and the provider
 * header switch on IsSearchResult.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The user's network (providers and connected friends) or provider search results.
    /// "Provider?Id=" and "Friend?Id=" carry the index in Model.Providers and Model.Friends.
    /// </summary>
    public class HealthProvidersView : HealthRecordsViewBase
    {
        public ProviderResultsModel Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start(Model.IsSearchResult ? "Search Results" : "My Network", true));
            WriteLiteral(HybridPage.Button("FindProvider", "Find a Provider"));
            WriteLiteral(HybridPage.Button("FriendRequests", "Friend Requests"));

            WriteLiteral(HybridPage.ListStart(Model.IsSearchResult ? "Providers Found" : "My Providers"));
            // With null Providers the list header is still written, over an empty list.
            if (Model.Providers != null)
            {
                for (int i = 0; i < Model.Providers.Count; i++)
                {
                    // Each provider shows its ProviderType under its name.
                    WriteLiteral(HybridPage.LinkItem("Provider?Id=" + i, Model.Providers[i].Name, Model.Providers[i].ProviderType));
                }
            }
            WriteLiteral(HybridPage.ListEnd);

            // With null Friends the whole friends section, header included, is left out.
            if (Model.Friends != null)
            {
                WriteLiteral(HybridPage.ListStart("Friends and Family"));
                for (int i = 0; i < Model.Friends.Count; i++)
                {
                    WriteLiteral(HybridPage.LinkItem("Friend?Id=" + i, Model.Friends[i].Name, Model.Friends[i].Email));
                }
                WriteLiteral(HybridPage.ListEnd);
            }
            WriteLiteral(HybridPage.End(true));
        }
    }
}
