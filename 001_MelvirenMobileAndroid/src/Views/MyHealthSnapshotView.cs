/*
 * Renders one health snapshot as labelled rows. The stored record id is replaced by a readable
 * title when it can be found.
 */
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
            // The lookup runs only when an id is set and the records are loaded. When nothing
            // matches, the raw id is shown, and an empty id gives an empty row.
            if (!string.IsNullOrEmpty(record) && UserState.HealthRecords != null && UserState.HealthRecords.Records != null)
            {
                Record found = UserState.HealthRecords.Records.FirstOrDefault(r => r.RecordID == record);
                if (found != null)
                {
                    // The shown label joins the record's Title with its Date in brackets.
                    record = found.Title + " (" + found.Date + ")";
                }
            }

            WriteLiteral(HybridPage.Start("Health Snapshot", true));
            // The snapshot's creation time is shown as day/month/year with a 24-hour time.
            WriteLiteral(HybridPage.Row("Date", Model.CreateDate.ToString("dd/MM/yyyy HH:mm")));
            WriteLiteral(HybridPage.Row("Mood (1 to 5)", Model.Mood));
            WriteLiteral(HybridPage.Row("For how long", Model.MoodDuration));
            WriteLiteral(HybridPage.Row("Main Concern", Model.MainConcern));
            WriteLiteral(HybridPage.Row("Main Symptoms", Model.MainSymptoms));
            WriteLiteral(HybridPage.Row("Physical State (1 to 5)", Model.PhysicalState));
            // The bool is shown as Yes or No.
            WriteLiteral(HybridPage.Row("Wellness Data Included", Model.IncludeWellnessData ? "Yes" : "No"));
            WriteLiteral(HybridPage.Row("Medical Record Included", record));
            WriteLiteral(HybridPage.Row("Shared With", Model.ProviderSharedWith));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
