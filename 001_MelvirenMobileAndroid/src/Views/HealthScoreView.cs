/*
 * Renders the health score page from a HealthScoreBreakdown, followed by buttons to Home, Wellness
 * Settings and Check Symptoms.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Today's health score, its movement since the last score, today's steps and the weight.
    /// </summary>
    public class HealthScoreView : HealthRecordsViewBase
    {
        public HealthScoreBreakdown Model { get; set; }

        public override void Execute()
        {
            // There is no Back button and no tab bar, so the page is left only through its three
            // buttons.
            WriteLiteral(HybridPage.Start("Health Score", false));
            WriteLiteral("<h1 class=\"health-score\">");
            // Write HTML-encodes the score's text.
            Write(Model.HealthScore);
            WriteLiteral("</h1>\n");
            // An upward movement is shown in preference to a downward one; when both are empty, no
            // movement line appears.
            if (!string.IsNullOrEmpty(Model.UpMovement))
            {
                WriteLiteral("<p>Up ");
                Write(Model.UpMovement);
                WriteLiteral(" since your last score</p>\n");
            }
            else if (!string.IsNullOrEmpty(Model.DownMovement))
            {
                WriteLiteral("<p>Down ");
                Write(Model.DownMovement);
                WriteLiteral(" since your last score</p>\n");
            }
            // Row encodes the value, and a null Steps or Weight shows as an empty paragraph.
            WriteLiteral(HybridPage.Row("Steps Today", Model.Steps));
            WriteLiteral(HybridPage.Row("Weight", Model.Weight));
            WriteLiteral(HybridPage.Button("Home", "Continue"));
            WriteLiteral(HybridPage.Button("WellnessSettings", "Wellness Settings"));
            WriteLiteral(HybridPage.Button("CheckSymptoms", "Check Symptoms"));
            WriteLiteral(HybridPage.End(false));
        }
    }
}
