using System.Collections.Generic;

namespace Melviren.Core.Response
{
    public class UserFriends
    {
        public string Message { get; set; }
        public List<UserFriend> Friends { get; set; }
    }

    /// <summary>
    /// A friend, or a pending friend request when IsFriendRequest is set.
    /// </summary>
    public class UserFriend
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Photo { get; set; }
        public bool IsConnected { get; set; }
        public bool IsFriendRequest { get; set; }
    }
}
