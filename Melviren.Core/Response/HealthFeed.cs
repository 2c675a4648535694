using System.Collections.Generic;

namespace Melviren.Core.Response
{
    /// <summary>
    /// The home page's news feed, newest item first.
    /// </summary>
    public class HealthFeed
    {
        public string Message { get; set; }
        public List<FeedItemModel> FeedItems { get; set; }
    }

    /// <summary>
    /// One feed entry. Type is "Record", "HealthSnapshot", "Message" or "Friend"; ID is the id of
    /// the thing it tells of (a snapshot's Guid for a health snapshot).
    /// </summary>
    public class FeedItemModel
    {
        public string ID { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Date { get; set; }
    }
}
