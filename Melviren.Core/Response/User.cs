namespace Melviren.Core.Response
{
    /// <summary>
    /// The signed-in user, as the login, two-factor and registration calls return it. Message is
    /// "OK" on success; the yes/no settings are the strings "Yes" and "No".
    /// </summary>
    public class User
    {
        public string Message { get; set; }
        public string ID { get; set; }
        public string Username { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string DateOfBirth { get; set; }
        public string TwoFactorAuthenticationEnabled { get; set; }
        public string OptOutOfEmergencyRecord { get; set; }
        public string LocalProfileImage { get; set; }
    }
}
