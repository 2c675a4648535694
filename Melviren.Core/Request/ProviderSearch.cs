namespace Melviren.Core.Request
{
    /// <summary>
    /// The find-provider form. ServiceType "1" searches the providers registered with Melviren,
    /// "2" the NHS services of the UK; an empty Postcode searches the whole country.
    /// </summary>
    public class ProviderSearch
    {
        public string ServiceType { get; set; }
        public string ProviderType { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
    }
}
