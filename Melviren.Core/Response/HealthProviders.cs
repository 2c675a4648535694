using System.Collections.Generic;

namespace Melviren.Core.Response
{
    public class HealthProviders
    {
        public string Message { get; set; }
        public List<HealthProvider> Providers { get; set; }
    }

    /// <summary>
    /// A health provider. ProviderUserID is the provider's Melviren user, also the video room of
    /// a consultation; IsSearchResult marks a provider found by a search and not yet connected.
    /// </summary>
    public class HealthProvider
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string ProviderType { get; set; }
        public string PhoneNumber { get; set; }
        public string ProviderUserID { get; set; }
        public string MainContact { get; set; }
        public bool IsSearchResult { get; set; }
    }
}
