namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Log in with the PIN. Model is true when the offline emergency record (Emergency.json) exists.
    /// </summary>
    public class PINLoginView : HealthRecordsViewBase
    {
        public bool Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Enter your PIN", false));
            WriteLiteral(HybridPage.FormStart);
            WriteLiteral(HybridPage.PinFields());
            WriteLiteral(HybridPage.FormEnd);
            WriteLiteral(HybridPage.FormButton("Login", "Log In"));
            WriteLiteral(HybridPage.Button("LoginPwd", "Log In with Username and Password"));
            if (Model)
            {
                WriteLiteral(HybridPage.Button("OpenEmergency", "Open Emergency Record"));
            }
            WriteLiteral(HybridPage.End(false));
        }
    }
}
