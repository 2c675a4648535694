/*
 * Classes shaped like the JSON result of a LUIS query, so a serializer can fill them by property
 * name. The lower-case property names mirror the JSON keys.
 */
using System.Collections.Generic;

namespace Melviren.Mobile.Android.Models
{
    public class TopScoringIntent
    {
        public string intent { get; set; }
        public double score { get; set; }
    }

    public class LUISIntent
    {
        public string intent { get; set; }
        public double score { get; set; }
    }

    public class Entity
    {
        public string entity { get; set; }
        public string type { get; set; }
        public int startIndex { get; set; }
        public int endIndex { get; set; }
        public double score { get; set; }
    }

    public class RootObject
    {
        public string query { get; set; }
        public string alteredQuery { get; set; }
        /// <summary>
        /// topScoringIntent holds only the best intent, while intents lists the scored intents;
        /// both types carry the same fields.
        /// </summary>
        public TopScoringIntent topScoringIntent { get; set; }
        public List<LUISIntent> intents { get; set; }
        public List<Entity> entities { get; set; }
    }
}
