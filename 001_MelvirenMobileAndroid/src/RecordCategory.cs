/*
 * Pairs a category name with the list of Record objects under it.
 */
using Melviren.Core.Response;
using System.Collections.Generic;

namespace Melviren.Mobile.Android
{
    public class RecordCategory
    {
        public string Name { get; set; }
        public List<Record> Records { get; set; }
    }
}
