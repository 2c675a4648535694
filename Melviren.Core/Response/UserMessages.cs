using System.Collections.Generic;

namespace Melviren.Core.Response
{
    public class UserMessages
    {
        public string Message { get; set; }
        public List<UserMessage> Messages { get; set; }
    }

    /// <summary>
    /// A private message. Sent is true for the user's own messages; From and To are names or
    /// e-mail addresses.
    /// </summary>
    public class UserMessage
    {
        public bool Sent { get; set; }
        public bool Read { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string MessageText { get; set; }
        public string Timestamp { get; set; }
    }
}
