/*
 * The body that RegisterUserAsync posts as JSON to create an account.
 */
namespace Melviren.Core.Request
{
    /// <summary>
    /// A new account. Email is the username.
    /// </summary>
    public class Register
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string ProviderKey { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// A string, named like the registration page's date field "DOB". An HTML date input gives
        /// yyyy-MM-dd.
        /// </summary>
        public string DOB { get; set; }
        public string NationalHealthNumber { get; set; }
        /// <summary>
        /// The registration page offers only "Male" and "Female".
        /// </summary>
        public string Sex { get; set; }
        public int SubscriptionDurationInMonths { get; set; }
        public bool SendRegistrationEmail { get; set; }
    }
}
