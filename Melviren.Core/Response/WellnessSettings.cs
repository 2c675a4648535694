namespace Melviren.Core.Response
{
    /// <summary>
    /// The lifestyle answers the health score is computed from.
    /// </summary>
    public class WellnessSettings
    {
        public string Message { get; set; }
        public string Height { get; set; }
        public string Smoker { get; set; }
        public string AlcoholConsumption { get; set; }
        public string Nutrition { get; set; }
        public string Diet { get; set; }
    }
}
