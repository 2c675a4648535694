/*
 * Renders the PIN confirmation page: the same PinFields form as the create page, a form button
 * that submits it under the action "SetPIN", and a "Skip" button outside the form.
 */
namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Enter the new PIN again to set it, or skip.
    /// </summary>
    public class PINConfirmView : HealthRecordsViewBase
    {
        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Confirm your PIN", false));
            WriteLiteral("<p>Please enter your PIN again.</p>\n");
            WriteLiteral(HybridPage.FormStart);
            WriteLiteral(HybridPage.PinFields());
            WriteLiteral(HybridPage.FormEnd);
            WriteLiteral(HybridPage.FormButton("SetPIN", "Set PIN"));
            WriteLiteral(HybridPage.Button("Skip", "Skip"));
            WriteLiteral(HybridPage.End(false));
        }
    }
}
