using System.Collections.Generic;

namespace Melviren.Core.Response
{
    public class RecordAlerts
    {
        public List<RecordAlert> Alerts { get; set; }
    }

    /// <summary>
    /// A reading alert: a reading of RecordCategory outside the limits is reported to the mobile
    /// number and the provider's e-mail.
    /// </summary>
    public class RecordAlert
    {
        public string RecordCategory { get; set; }
        public decimal LowerLimit { get; set; }
        public decimal UpperLimit { get; set; }
        public string MobileNumberToAlert { get; set; }
        public string ProviderEmailToAlert { get; set; }
    }
}
