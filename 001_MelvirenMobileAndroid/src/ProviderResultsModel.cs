using System.Collections.Generic;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
    /// <summary>
    /// The model of HealthProvidersView and ShareProviderView: the providers listed and the
    /// connected friends (null for search results), in the order the pages' Ids index.
    /// </summary>
    public class ProviderResultsModel
    {
        public bool IsSearchResult { get; set; }
        public List<UserFriend> Friends { get; set; }
        public List<HealthProvider> Providers { get; set; }
    }
}
