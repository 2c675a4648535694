using System.Linq;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// One health snapshot. Mood and physical state are on the 1 to 5 scale of NewHealthSnapshotView.
    /// </summary>
    public class MyHealthSnapshotView : HealthRecordsViewBase
    {
        public HealthSnapshotModel Model { get; set; }

        public override void Execute()
        {
            // The included record is stored by its RecordID; its title is shown when it is known.
            string record = Model.MedicalRecordToBeIncluded;
            if (!string.IsNullOrEmpty(record) && UserState.HealthRecords != null && UserState.HealthRecords.Records != null)
            {
                Record found = UserState.HealthRecords.Records.FirstOrDefault(r => r.RecordID == record);
                if (found != null)
                {
                    record = found.Title + " (" + found.Date + ")";
                }
            }

            WriteLiteral(HybridPage.Start("Health Snapshot", true));
            Row("Date", Model.CreateDate.ToString("dd/MM/yyyy HH:mm"));
            Row("Mood (1 to 5)", Model.Mood);
            Row("For how long", Model.MoodDuration);
            Row("Main Concern", Model.MainConcern);
            Row("Main Symptoms", Model.MainSymptoms);
            Row("Physical State (1 to 5)", Model.PhysicalState);
            Row("Wellness Data Included", Model.IncludeWellnessData ? "Yes" : "No");
            Row("Medical Record Included", record);
            Row("Shared With", Model.ProviderSharedWith);
            WriteLiteral(HybridPage.End(true));
        }

        void Row(string label, object value)
        {
            WriteLiteral("<header class=\"section-header\">" + label + "</header>\n<p>");
            Write(value);
            WriteLiteral("</p>\n");
        }
    }
}
