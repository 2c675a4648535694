namespace Melviren.Core.Response
{
    /// <summary>
    /// The user's health score, from 0 to 100.
    /// </summary>
    public class HealthScore
    {
        public string Message { get; set; }
        public int Score { get; set; }
    }
}
