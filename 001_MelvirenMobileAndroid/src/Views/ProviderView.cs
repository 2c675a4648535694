using System;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// One provider. A search result can be added to the network; a connected provider can be
    /// messaged or called by video. "Dial?Number=" is offered when there is a phone number.
    /// </summary>
    public class ProviderView : HealthRecordsViewBase
    {
        public HealthProvider Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Provider", true));
            WriteLiteral(HybridPage.Row("Name", Model.Name));
            WriteLiteral(HybridPage.Row("Type", Model.ProviderType));
            WriteLiteral(HybridPage.Row("Main Contact", Model.MainContact));
            WriteLiteral(HybridPage.Row("Email Address", Model.Email));
            WriteLiteral(HybridPage.Row("Phone Number", Model.PhoneNumber));
            if (!string.IsNullOrEmpty(Model.PhoneNumber))
            {
                WriteLiteral("<a class=\"effeckt-button button--large--cta button--blue button\" href=\"hybrid:Dial?Number=");
                Write(Uri.EscapeDataString(Model.PhoneNumber));
                WriteLiteral("\"><span class=\"label ons-button-inner\">Call</span></a><br/>\n");
            }
            if (Model.IsSearchResult)
            {
                WriteLiteral(HybridPage.Button("AddProvider", "Add to My Network"));
            }
            else
            {
                WriteLiteral(HybridPage.Button("LoadMessage", "Messages"));
                WriteLiteral(HybridPage.Button("VideoConsultation", "Video Consultation"));
            }
            WriteLiteral(HybridPage.End(true));
        }
    }
}
