/*
 * Groups a user's details with two lists of Record, one for health records and one for contacts.
 */
using System.Collections.Generic;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
    public class EmergencyRecord
    {
        public EmergencyRecord()
        {
        }

        public User UserDetails { get; set; }
        public List<Record> HealthRecords { get; set; }
        public List<Record> Contacts { get; set; }
    }
}
