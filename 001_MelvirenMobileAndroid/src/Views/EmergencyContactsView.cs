using Melviren.Mobile.Android;
using System;
using System.Collections.Generic;
using System.Linq;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
public  class EmergencyContactsView : HealthRecordsViewBase
{
#line hidden

public  List<Melviren.Core.Response.Record> Model { get; set; }
public override void Execute()
{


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

WriteLiteral(">\r\n\t\t\t\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.  \r\n\t\t// All values are sent to C# as part of the querystring  \r\n\t\tfunction InvokeCSharpWithFormValues(elm) {\r\n\t\t\tvar qs = \"\";\r\n\t\t\tvar elms = document.forms[0].elements;\r\n\r\n\t\t\tfor (var i = 0; i < elms.length;i++) {\r\n\t\t\t\tqs += \"&\" + elms[i].name + \"=\" + elms[i].value;\r\n\t\t\t}\r\n\r\n\t\t\tif (elms.length > 0) \r\n\t\t\t\tqs = qs.substring(1);\r\n\r\n\t\t\tlocation.href = \"hybrid:\" + elm + \"?\" + qs;\r\n\t\t}\r\n\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n\t\tfunction InvokeCSharp(elm) {\r\n\r\n\t\t\tvar action = elm.name;\r\n\r\n\t\t\tif (action === undefined)\r\n\t\t\t\taction = elm.id;\r\n\r\n\t\t\tlocation.href = \"hybrid:\" + action + \"?load=1\";\r\n\t\t}\r\n\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n\t\tfunction InvokeCSharpWithAction(action) {\r\n\t\t\tlocation.href = \"hybrid:\" + action;\r\n\t\t}\r\n\t</script>\r\n</head>\r\n<body>\r\n\r\n<!-- START JORDANS CHANGES --> \r\n\r\n<div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n\t<div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(">\r\n\t\r\n<!--   END JORDANS CHANGES\t -->\r\n\t\r\n\t\t<div");

WriteLiteral(" class=\"navigation-bar\"");

WriteLiteral(">\r\n\t\t\t<div");

WriteLiteral(" class=\"left navigation-bar__left\"");

WriteLiteral(">\r\n\t\t\t\t<div");

WriteLiteral(" class=\"back-btn ng-scope\"");

WriteLiteral(" id=\"Back\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n\t\t\t\t\t<span");

WriteLiteral(" class=\"toolbar-button--quiet\"");

WriteLiteral(">\r\n\t\t\t\t\t\t<i");

WriteLiteral(" class=\"ion-ios7-arrow-back ons-back-button__icon\"");

WriteLiteral("></i>\r\n\t\t\t\t\t\t<span");

WriteLiteral(" class=\"label back-button__label\"");

WriteLiteral(">\r\n\t\t\t\t\t\t\t<span>Back</span>\r\n\t\t\t\t\t\t</span>\r\n\t\t\t\t\t</span>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t\t<div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n\t\t\t\t\t<h1>Contacts</h1>\r\n\t\t\t</div>\r\n\t\t\t<div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral("> \r\n\t\t\t\t&nbsp;\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t\r\n\t\t<header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">\t\r\n\t\t\tNew Medical Record\r\n\t\t</header>\r\n\t\r\n\t\t\t\t\r\n\t<div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(">\r\n\t\t<header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">\tIn Case of Emergency\r\n\t\t</header>\r\n\t\t<div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n");

 var contacts = Model.Where(r => r.Type == "Contact" && !String.IsNullOrEmpty(r.Title)).ToList();        

WriteLiteral("\r\n\r\n");

 if(contacts.Count == 0)
{ 

WriteLiteral("\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">There are no Emergency Contacts setup in your account</header>\r\n");

}else{ 
      foreach (var record in contacts) { 

WriteLiteral("\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(" style=\"font-size:22px;\"");

WriteLiteral(">\r\n");

WriteLiteral("\t\t\t\t\t");
            
            #line 146 "..\..\..\..\..\Shared\Melviren.Mobile.Shared\Views\EmergencyContactsView.cshtml"
               Write(record.Title);

            
            #line default
            #line hidden
WriteLiteral("\r\n\t\t\t\t</header>\r\n");

WriteLiteral("\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">\r\n\t\t\t\t\tMobile Telephone\r\n\t\t\t\t</header>\r\n");

WriteLiteral("\t\t\t\t<p");

WriteLiteral(" class=\"body-text\"");

WriteLiteral(">");

            
            #line 150 "..\..\..\..\..\Shared\Melviren.Mobile.Shared\Views\EmergencyContactsView.cshtml"
                   Write(string.IsNullOrEmpty(record.Description.Mobile) || record.Description.Mobile.StartsWith("0") ? record.Description.Mobile : "+" + record.Description.Mobile);

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n");

WriteLiteral("\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">\r\n\t\t\t\t\tHome Telephone\r\n\t\t\t\t</header>\r\n");

WriteLiteral("\t\t\t\t<p");

WriteLiteral(" class=\"body-text\"");

WriteLiteral(">");

            
            #line 156 "..\..\..\..\..\Shared\Melviren.Mobile.Shared\Views\EmergencyContactsView.cshtml"
                   Write(string.IsNullOrEmpty(record.Description.Home) || record.Description.Home.StartsWith("0") ? record.Description.Home : "+" + record.Description.Home);

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n");

WriteLiteral("\t\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">\r\n\t\t\t\t\tRelationship To You\r\n\t\t\t\t</header>\r\n");

WriteLiteral("\t\t\t\t<p");

WriteLiteral(" class=\"body-text\"");

WriteLiteral(">");

            
            #line 162 "..\..\..\..\..\Shared\Melviren.Mobile.Shared\Views\EmergencyContactsView.cshtml"
                   Write(record.Description.Relationship);

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n");

             } } 

WriteLiteral("\t\t\t\r\n\r\n\r\n\t\t</div>\r\n\t</div>\r\n\t\r\n\r\n\t</div>\r\n\r\n\t\r\n\t<!-- ** FOOTER S" +
"HOULD BE INSIDE THE \'PAGE\' DIV AND OUTSIDE THE \'PAGE__CONTENT\' DIV  --> \r\n\t\r\n    <div");

WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"tab-bar__item\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"tab-bar__button\"");

WriteLiteral(" name=\"Home\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                    <img");

WriteLiteral(" src=\"img/icons/home.png\"");

WriteLiteral(">\r\n                    <span>Home</span>\r\n                </div>\r\n            </" +
"button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"ng-scope tab-bar__item active\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Records\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                    <img");

WriteLiteral(" src=\"img/icons/medical.png\"");

WriteLiteral(">\r\n                    <span>Health</span>\r\n                </div>\r\n            <" +
"/button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Wellness\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                    <img");

WriteLiteral(" src=\"img/icons/wellness.png\"");

WriteLiteral(">\r\n                    <span>Wellness</span>\r\n                </div>\r\n            " +
"</button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Providers\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                    <img");

WriteLiteral(" src=\"img/icons/providers.png\"");

WriteLiteral(">\r\n                    <span>Network</span>\r\n                </div>\r\n            " +
"</button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Messages\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                    <img");

WriteLiteral(" src=\"img/icons/message.png\"");

WriteLiteral(">\r\n                    <span>Messages</span>\r\n                </div>\r\n            " +
"</button>\r\n        </div>\r\n    </div>\r\n\t\t</div>\r\n\r\n\r\n<script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/jquery.min.js\"");

WriteLiteral("></script>\r\n</body>\r\n</html>\r\n\r\n\r\n\r\n");

}
}
}
