/*
 * Renders the PIN creation page: an explanatory paragraph, the PinFields form, a form button
 * submitting it under the action "Confirm", and a "Skip" button that sits outside the form.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Choose a five-digit PIN, or skip.
    /// </summary>
    public class PINCreateView : HealthRecordsViewBase
    {
        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Create a PIN", false));
            WriteLiteral("<p>Choose a 5 digit PIN to log in to Melviren quickly next time.</p>\n");
            WriteLiteral(HybridPage.FormStart);
            WriteLiteral(HybridPage.PinFields());
            WriteLiteral(HybridPage.FormEnd);
            WriteLiteral(HybridPage.FormButton("Confirm", "Continue"));
            WriteLiteral(HybridPage.Button("Skip", "Skip"));
            WriteLiteral(HybridPage.End(false));
        }
    }
}
