namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Auto-detect: take or choose a photo of a reading to make records from it.
    /// </summary>
    public class AutoDetectView : HealthRecordsViewBase
    {
        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Auto Detect", true));
            WriteLiteral("<p>Take or choose a photo of your reading and Melviren will add the records it finds.</p>\n");
            WriteLiteral(HybridPage.Button("AutoDetect", "Take or Choose a Photo"));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
