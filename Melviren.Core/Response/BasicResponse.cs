namespace Melviren.Core.Response
{
    /// <summary>
    /// The answer of a call that returns only its outcome: "OK", or a message to show the user.
    /// </summary>
    public class BasicResponse
    {
        public string Message { get; set; }
    }
}
