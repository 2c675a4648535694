/*
 * Credentials that LoginUserAsync posts as JSON.
 */
namespace Melviren.Core.Request
{
    public class LoginModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string ProviderKey { get; set; }
    }
}
