using System;
using System.Collections.Generic;

namespace Melviren.Mobile.Android.Views
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]

    public class FindProvidersView : HealthRecordsViewBase
    {

        public List<string> Model
        {
            get;
            set;
        }

        public override void Execute()
        {
            
	var countries = Model;

WriteLiteral("<!doctype html>\r\n<html");

WriteLiteral(" lang=\"en\"");

WriteLiteral(" ng-app=\"app\"");

WriteLiteral(">\r\n<head>\r\n  <meta");

WriteLiteral(" charset=\"utf-8\"");

WriteLiteral(">\r\n  <meta");

WriteLiteral(" name=\"apple-mobile-web-app-capable\"");

WriteLiteral(" content=\"yes\"");

WriteLiteral(">\r\n  <meta");

WriteLiteral(" name=\"mobile-web-app-capable\"");

WriteLiteral(" content=\"yes\"");

WriteLiteral(">\r\n  <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, initial-scale=1\"");

WriteLiteral(">\r\n  <title>Melviren</title>  \r\n  <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"lib/onsen/css/onsenui.css\"");

WriteLiteral(">  \r\n  <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"css/app.css\"");

WriteLiteral("/>\r\n  <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"css/onsen-css-components.css\"");

WriteLiteral(">  \r\n  <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"css/style.css\"");

WriteLiteral("/>\r\n  <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\t\t\t\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL" +
" with a custom scheme that is registered in C#.  \r\n" +
"\t\t// All values are sent to C# as part of the querystring  \r\n" +
"\t\tfunction InvokeCSharpWithFormValues(elm) {\r\n" +
"\t\t\tvar qs = \"\";\r\n" +
"\t\t\tvar elms = document.forms[0].elements;\r\n\r\n" +
"\t\t\tfor (var i = 0; i < elms.length;i++) {\r\n" +
"\t\t\t\tqs += \"&\" + elms[i].name + \"=\" + encodeURIComponent(elms[i].value);\r\n" +
"\t\t\t}\r\n\r\n" +
"\t\t\tif (elms.length > 0) \r\n" +
"\t\t\t\tqs = qs.substring(1);\r\n\r\n" +
"\t\t\tlocation.href = \"hybrid:\" + elm + \"?\" + qs;\r\n" +
"\t\t}\r\n\r\n" +
"\t\t// This javascript method calls C# by setting the browser \r\n" +
"\t\t// to a URL with a custom scheme that is registered in C#.    \r\n" +
"\t\tfunction InvokeCSharp(elm) {\r\n\r\n" +
"\t\t\tvar action = elm.name;\r\n\r\n" +
"\t\t\tif (action === undefined)\r\n" +
"\t\t\t\taction = elm.id;\r\n\r\n" +
"\t\t\tlocation.href = \"hybrid:\" + action + \"?load=1\";\r\n" +
"\t\t}\r\n\r\n" +
"\t\t// This javascript method calls C# by setting the browser \r\n" +
"\t\t// to a URL with a custom scheme that is registered in C#.    \r\n" +
"\t\tfunction InvokeCSharpWithAction(action) {\r\n" +
"\t\t\tlocation.href = \"hybrid:\" + action;\r\n" +
"\t\t}\r\n\r\n" +
"\t\t// Show the different dropdown options for speciality depending on the list being searched\r\n" +
"\t\tfunction ShowProviderTypeOptions()\r\n" +
"\t\t{\r\n" +
"\t\t\tswitch($(\"#serviceType\").val())\r\n" +
"\t\t\t{\r\n" +
"\t\t\t\tcase \"1\":\r\n" +
"\t\t\t\t\t$(\"#providerType1\").show();\r\n" +
"\t\t\t\t\tSetProviderType(document.getElementById('providerType1'));\r\n" +
"\t\t\t\t\t$(\"#providerType2\").hide();\r\n" +
"\t\t\t\t\t$(\"#providerType3\").hide();\r\n" +
"\t\t\t\t\tbreak;\r\n\r\n" +
"\t\t\t\tcase \"2\":\r\n" +
"\t\t\t\t\t$(\"#providerType1\").hide();\r\n" +
"\t\t\t\t\t$(\"#providerType2\").show();\r\n" +
"\t\t\t\t\tSetProviderType(document.getElementById('providerType2'));\r\n" +
"\t\t\t\t\t$(\"#providerType3\").hide();\r\n" +
"\t\t\t\t\tbreak;\r\n\r\n" +
"\t\t\t\tcase \"3\":\r\n" +
"\t\t\t\t\t$(\"#providerType1\").hide();\r\n" +
"\t\t\t\t\t$(\"#providerType2\").hide();\r\n" +
"\t\t\t\t\t$(\"#providerType3\").show();\r\n" +
"\t\t\t\t\tbreak;\r\n\r\n" +
"\t\t\t\tdefault:\r\n" +
"\t\t\t\t\tbreak;\r\n" +
"\t\t\t}\r\n" +
"\t\t}\r\n\r\n" +
"\t\tfunction SetProviderType(dataElem)\r\n" +
"\t\t{\r\n" +
"\t\t\tif (dataElem != null)\r\n" +
"\t\t\t{\r\n" +
"\t\t\t\t$(\"#providerType\").val(dataElem.value);\r\n" +
"\t\t\t}\r\n" +
"\t\t}\r\n\r\n" +
"\t\tfunction EnableLocationServices(field)\r\n" +
"\t\t{\r\n" +
"\t\t\t$('#filterCriteria').toggle();\r\n\r\n" +
"\t\t\tif ($(field).is(':checked'))\r\n" +
"\t\t\t\t$(field).val('Yes');\r\n" +
"\t\t\telse\r\n" +
"\t\t\t\t$(field).val('No');\r\n" +
"\t\t}\r\n" +
"\t</script>\r\n</head>\r\n<body>\r\n\r\n\r\n<!-- START CHANGES -->\r\n<div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n<div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(" style=\"bottom:0px\"");

WriteLiteral(">\r\n\r\n<!-- END CHANGES -->\r\n\r\n\r\n\t<div");

WriteLiteral(" class=\"navigation-bar\"");

WriteLiteral(">\r\n\t\t<div");

WriteLiteral(" class=\"left navigation-bar__left\"");

WriteLiteral(">\r\n\t\t\t&nbsp;\r\n\t\t</div>\r\n\t\t<div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n\t\t\t\t<h1>Find Provider</h1>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral("> \r\n\t\t\r\n\t\t\t&nbsp;\r\n\t\t</div>\r\n\t</div>\r\n\t<div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(">\r\n\t\t<header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">\tSearch Criteria</header>\r\n\t\t<div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n\t\t\t<form>\r\n\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Service Type</header>\r\n\t\t\t<select");

WriteLiteral(" name=\"serviceType\"");

WriteLiteral(" id=\"serviceType\"");

WriteLiteral(" onchange=\"ShowProviderTypeOptions()\"");

WriteLiteral(">\r\n\t\t\t\t<option");

WriteLiteral(" value=\"1\"");

WriteLiteral(">Melviren Registered Providers (Globally)</option>\r\n\t\t\t\t<option");

WriteLiteral(" value=\"2\"");

WriteLiteral(">NHS Services (UK)</option>\r\n\t\t\t</select>\r\n\r\n\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Speciality</header>\r\n\t\t\t<select");

WriteLiteral(" id=\"providerType1\"");

WriteLiteral(" onchange=\"SetProviderType(this)\"");

WriteLiteral(">\r\n\t\t\t\t<option");

WriteLiteral(" value=\"GP\"");

WriteLiteral(">Doctor or Private Clinic</option>\r\n\t\t\t\t<option");

WriteLiteral(" value=\"Online Doctor\"");

WriteLiteral(">Online Doctor</option>\r\n                <option");

WriteLiteral(" value=\"Consultant\"");

WriteLiteral(">Consultant</option>\r\n                <option");

WriteLiteral(" value=\"Health Insurers\"");

WriteLiteral(">Health Insurer</option>\r\n                <option");

WriteLiteral(" value=\"Hospitals\"");

WriteLiteral(">Hospital</option>\r\n                <option");

WriteLiteral(" value=\"Travel Clinics\"");

WriteLiteral(">Travel Clinic</option>\r\n                <option");

WriteLiteral(" value=\"Opticians\"");

WriteLiteral(">Optician</option>\r\n                <option");

WriteLiteral(" value=\"Pharmacy\"");

WriteLiteral(">Pharmacies</option>\r\n                <option");

WriteLiteral(" value=\"Dentists\"");

WriteLiteral(">Dentist</option>\r\n                <option");

WriteLiteral(" value=\"Physiotherapists\"");

WriteLiteral(">Physiotherapist</option>\r\n                <option");

WriteLiteral(" value=\"Health Clubs\"");

WriteLiteral(">Health Club</option>\r\n                <option");

WriteLiteral(" value=\"Medical Assistance\"");

WriteLiteral(">Medical Assistance</option>\r\n                <option");

WriteLiteral(" value=\"Clinics\"");

WriteLiteral(">Wellness Clinics</option>\r\n\t\t\t</select>\r\n\t\t\t<select");

WriteLiteral(" id=\"providerType2\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(" onchange=\"SetProviderType(this)\"");

WriteLiteral(">\r\n\t\t\t\t<option");

WriteLiteral(" value=\"GPPractices\"");

WriteLiteral(">GP Practices</option>\r\n                <option");

WriteLiteral(" value=\"Hospitals\"");

WriteLiteral(">Hospital</option>\r\n                <option");

WriteLiteral(" value=\"Opticians\"");

WriteLiteral(">Optician</option>\r\n                <option");

WriteLiteral(" value=\"Dentists\"");

WriteLiteral(">Dentist</option>\r\n                <option");

WriteLiteral(" value=\"Pharmacies\"");

WriteLiteral(">Pharmacy</option>\r\n                <option");

WriteLiteral(" value=\"Clinics\"");

WriteLiteral(">Clinics</option>\r\n\t\t\t</select>\r\n\t\t\t<input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"text-input\"");

WriteLiteral(" id=\"providerType3\"");

WriteLiteral(" placeholder=\"For example, Orthopaedics..\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(" onblur=\"SetProviderType(this)\"");

WriteLiteral(">\r\n\r\n\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Use Your Current Location</header>\r\n\t\t\t<label");

WriteLiteral(" class=\"switch\"");

WriteLiteral(">\r\n\t\t\t  <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" class=\"switch__input\"");

WriteLiteral(" name=\"currentLocation\"");

WriteLiteral(" onchange=\"EnableLocationServices(this)\"");

WriteLiteral(">\r\n\t\t\t  <div");

WriteLiteral(" class=\"switch__toggle\"");

WriteLiteral("></div>\r\n\t\t\t</label>\r\n\r\n\t\t\t<div");

WriteLiteral(" id=\"filterCriteria\"");

WriteLiteral(">\r\n\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Postal Code Or City</header>\t\t\t\t\r\n\t\t\t\t<input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"text-input\"");

WriteLiteral(" name=\"postcode\"");

WriteLiteral(" placeholder=\"Postal Code Or City..\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">\r\n\t\t\t\t<input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"providerType\"");

WriteLiteral(" name=\"providerType\"");

WriteLiteral(" value=\"GP\"");

WriteLiteral(" />\r\n\r\n\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Country</header>\r\n\t\t\t\t<select");

WriteLiteral(" name=\"country\"");

WriteLiteral(">\r\n\t\t\t\t\t\r\n");

					foreach (var country in countries)
					{

WriteLiteral("\t\t\t\t\t\t<option ");

                            if (country == "United Kingdom") { 

WriteLiteral("selected=yes");

                                                            }

WriteLiteral(">");

                                                                            Write(country);

WriteLiteral("</option>\r\n");

					}
				

WriteLiteral("\t\t\t\t</select>\r\n\t\t\t</div>\r\n\t\t\t</form>\r\n\t\t\t<br>\r\n\t\t\t<br>\r\n\t\t\t<div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue button " +
"slide-left\"");

WriteLiteral(" onclick=\"InvokeCSharpWithFormValues(\'Search\')\"");

WriteLiteral(">\r\n\t\t\t\t<span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n\t\t\t\t\t<div");

WriteLiteral(" class=\"ng-scope ons-icon ion-ios7-search ons-icon--ion ons-icon--fw fa-lg\"");

WriteLiteral("></div>\r\n\t\t\t\t\t<span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">  Find</span>\r\n\t\t\t\t</span>\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</div>\r\n</div>\r\n\r\n\r\n\r\n" +
"\t\t</div>\r\n<script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/jquery.min.js\"");

WriteLiteral("></script>\r\n</body>\r\n</html>\r\n\r\n\r\n\r\n");

        }
    }
}
