using System;
using System.Collections.Generic;

namespace Melviren.Core.Request
{
    /// <summary>
    /// Shares the listed records with the person at EmailAddress.
    /// </summary>
    public class SharingRequest
    {
        public string EmailAddress { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public List<Guid> Records { get; set; }
    }
}
