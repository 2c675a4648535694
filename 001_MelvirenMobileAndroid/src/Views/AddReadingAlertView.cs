/*
 * Renders the reading alert form from fixed categories and the loaded providers. The "AddAlert"
 * form button posts every element of the page's first form as a query string: Category, the two
 * limits, Mobile and the chosen provider's e-mail. The "Add Message" button sits outside the form,
 * so nothing it does is posted.
 */
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The reading alert form: a wellness category, the limits, and a mobile number and/or a
    /// provider's e-mail address to alert.
    /// </summary>
    public class AddReadingAlertView : HealthRecordsViewBase
    {
        // The alert categories that RecordFormat.RaiseAlert checks readings against.
        static readonly string[] Categories = { "Blood Glucose", "BP Systolic", "BP Diastolic", "Weight", "Cholesterol", "Heart Rate" };

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Add Reading Alert", true));
            WriteLiteral(HybridPage.Button("AddMessage", "Add Message"));
            WriteLiteral(HybridPage.FormStart);
            WriteLiteral("<header class=\"section-header\">Reading</header>\n<select name=\"Category\">");
            foreach (string category in Categories)
            {
                // These options have no value attribute, so the select posts the category text
                // itself.
                WriteLiteral("<option>" + category + "</option>");
            }
            WriteLiteral("</select>\n");
            // The step "any" lets the limits take decimals as well as whole numbers.
            WriteLiteral("<header class=\"section-header\">Minimum</header>\n<input type=\"number\" step=\"any\" class=\"text-input\" name=\"LowerLimit\">\n");
            WriteLiteral("<header class=\"section-header\">Maximum</header>\n<input type=\"number\" step=\"any\" class=\"text-input\" name=\"UpperLimit\">\n");
            WriteLiteral(HybridPage.Field("Mobile Number to send an SMS to", "tel", "Mobile"));
            WriteLiteral("<header class=\"section-header\">Provider to e-mail</header>\n<select name=\"Provider\"><option value=\"\">None</option>");
            // When providers are not loaded, only None, with its empty value, is offered.
            if (UserState.HealthProviders != null && UserState.HealthProviders.Providers != null)
            {
                foreach (HealthProvider provider in UserState.HealthProviders.Providers)
                {
                    // A provider without an e-mail is left out, because its empty value would post
                    // the same as None.
                    if (!string.IsNullOrEmpty(provider.Email))
                    {
                        WriteLiteral("<option value=\"");
                        // Write HTML-encodes the address, so a quote in it cannot end the value
                        // attribute early.
                        Write(provider.Email);
                        WriteLiteral("\">");
                        Write(provider.Name + " (" + provider.Email + ")");
                        WriteLiteral("</option>");
                    }
                }
            }
            WriteLiteral("</select>\n");
            WriteLiteral(HybridPage.FormEnd);
            WriteLiteral(HybridPage.FormButton("AddAlert", "Add Alert"));
            WriteLiteral(HybridPage.End(true));
        }
    }
}
