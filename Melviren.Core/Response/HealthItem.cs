namespace Melviren.Core.Response
{
    /// <summary>
    /// A named health item, such as a symptom of the symptom checker.
    /// </summary>
    public class HealthItem
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
