/*
 * Renders the new snapshot form. The "Save" button posts every element of the first form as a
 * query string. The records list offers only entries of Type "Record", keyed by RecordID, which
 * MyHealthSnapshotView later resolves back to a title. The providers list is keyed by e-mail
 * address.
 */
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The new health snapshot form. Mood and PhysicalState post 1 to 5, IncludeWellnessData
    /// "true" or "false", MedicalRecordToBeIncluded a RecordID and ProviderSharedWith a provider's
    /// e-mail address (both may be empty).
    /// </summary>
    public class NewHealthSnapshotView : HealthRecordsViewBase
    {
        // The 1 to 5 scale of Mood and PhysicalState.
        const string Scale = "<option value=\"1\">1</option><option value=\"2\">2</option><option value=\"3\" selected>3</option><option value=\"4\">4</option><option value=\"5\">5</option>";

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("New Health Snapshot", true));
            WriteLiteral(HybridPage.Button("AddMessage", "Add Message"));
            WriteLiteral(HybridPage.FormStart);
            // Both scales start on 3, so Mood and PhysicalState are posted even when the user
            // leaves them untouched.
            WriteLiteral("<header class=\"section-header\">How do you feel? (1 very bad to 5 very good)</header>\n<select name=\"Mood\">" + Scale + "</select>\n");
            // These options have no value attribute, so their text is posted, e.g. "A few days".
            WriteLiteral("<header class=\"section-header\">For how long?</header>\n<select name=\"MoodDuration\"><option>Today</option><option>A few days</option><option>About a week</option><option>More than a week</option></select>\n");
            WriteLiteral(HybridPage.Field("Main Concern", "text", "MainConcern"));
            WriteLiteral("<header class=\"section-header\">Main Symptoms</header>\n<textarea class=\"textarea\" name=\"MainSymptoms\" rows=\"3\"></textarea>\n");
            WriteLiteral("<header class=\"section-header\">Physical state (1 very bad to 5 very good)</header>\n<select name=\"PhysicalState\">" + Scale + "</select>\n");
            // Posts the string "true" or "false" rather than Yes or No.
            WriteLiteral("<header class=\"section-header\">Include my wellness data</header>\n<select name=\"IncludeWellnessData\"><option value=\"true\">Yes</option><option value=\"false\">No</option></select>\n");

            WriteLiteral("<header class=\"section-header\">Medical record to include</header>\n<select name=\"MedicalRecordToBeIncluded\"><option value=\"\">None</option>");
            if (UserState.HealthRecords != null && UserState.HealthRecords.Records != null)
            {
                foreach (Record record in UserState.HealthRecords.Records)
                {
                    // Entries of any other Type are not offered.
                    if (record.Type == "Record")
                    {
                        WriteLiteral("<option value=\"");
                        // The option value is the encoded RecordID; the label is built from
                        // Category, Title and Date, e.g. "Blood: Full count (date)".
                        Write(record.RecordID);
                        WriteLiteral("\">");
                        Write(record.Category + ": " + record.Title + " (" + record.Date + ")");
                        WriteLiteral("</option>");
                    }
                }
            }
            WriteLiteral("</select>\n");

            WriteLiteral("<header class=\"section-header\">Share with</header>\n<select name=\"ProviderSharedWith\"><option value=\"\">Nobody</option>");
            if (UserState.HealthProviders != null && UserState.HealthProviders.Providers != null)
            {
                // Every provider is listed; one without an e-mail posts an empty value, the same
                // as Nobody.
                foreach (HealthProvider provider in UserState.HealthProviders.Providers)
                {
                    WriteLiteral("<option value=\"");
                    Write(provider.Email);
                    WriteLiteral("\">");
                    // Only the name is shown, and Write encodes it.
                    Write(provider.Name);
                    WriteLiteral("</option>");
                }
            }
            WriteLiteral("</select>\n");
            WriteLiteral(HybridPage.FormEnd);
            // The first form's values go out as "hybrid:Save?Mood=3&MoodDuration=Today&...".
            WriteLiteral(HybridPage.FormButton("Save", "Save"));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
