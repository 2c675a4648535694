using System;
using System.IO;
using System.Net;

namespace Melviren.Mobile.Android.Views
{
	#line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
    public class CategoryListView : HealthRecordsViewBase
    {
        #line hidden
        #line 2 "CategoryListView.cshtml"
        public bool Model { get; set;}
        
        #line default
        #line hidden
        
        #line 6 "CategoryListView.cshtml"
       
    
    	const string CSHARP_PROTOCOL = "hybrid";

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

WriteLiteral(">\r\n\t\t\t\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.  \r\n\t\t// All values are sent to C# as part of the querystring  \r\n\t\tfunction InvokeCSharpWithFormValues(elm) {\r\n\t\t\tvar qs = \"\";\r\n\t\t\tvar elms = elm.form.elements;\r\n\r\n\t\t\tfor (var i = 0; i < elms.length;i++) {\r\n\t\t\t\tqs += \"&\" + elms[i].name + \"=\" + elms[i].value;\r\n\t\t\t}\r\n\r\n\t\t\tif (elms.length > 0) \r\n\t\t\t\tqs = qs.substring(1);\r\n\r\n\t\t\tlocation.href = \"");

            #line 90 "CategoryListView.cshtml"
                      WriteLiteral(CSHARP_PROTOCOL);

            #line default
            #line hidden
WriteLiteral(":\" + elm.name + \"?\" + qs;\r\n\t\t}\r\n\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n\t\tfunction InvokeCSharp(elm) {\r\n\t\t\t\r\n\t\t\tvar action = elm.name;\r\n\r\n\t\t\tif (action === undefined)\r\n\t\t\t\taction = elm.id;\r\n\r\n\t\t\tlocation.href = \"");

            #line 106 "CategoryListView.cshtml"
                    Write(CSHARP_PROTOCOL);

            #line default
            #line hidden
WriteLiteral(":\" + action + \"?load=1\";\r\n\t\t}\r\n\r\n\t\t// This javascript method calls C# by setting the browser " +
"\r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n\t\tfunctio" +
"n InvokeCSharpWithAction(action) {\r\n\t\t\tlocation.href = \"");

            #line 111 "CategoryListView.cshtml"
                      Write(CSHARP_PROTOCOL);

            #line default
            #line hidden
WriteLiteral(":\" + action;\r\n\t\t}\r\n\t</script>\r\n</head>\r\n<body>\r\n<!--\r\n\r\nSTART CHANGES\r\n-->" +
"\r\n<div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n<div");

WriteLiteral(" class=\"page__content div-inner\"");

WriteLiteral(">\r\n\r\n\r\n<!-- END CHANGES -->\r\n\t<div");

WriteLiteral(" class=\"navigation-bar\"");

WriteLiteral(">\r\n\t\t<div");

WriteLiteral(" class=\"left navigation-bar__left\"");

WriteLiteral(">\r\n\t\t\t<div");

WriteLiteral(" class=\"back-btn ng-scope\"");

WriteLiteral(" id=\"Back\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n\t\t\t\t<span");

WriteLiteral(" class=\"toolbar-button--quiet\"");

WriteLiteral(">\r\n\t\t\t\t\t<i");

WriteLiteral(" class=\"ion-ios7-arrow-back ons-back-button__icon\"");

WriteLiteral("></i>\r\n\t\t\t\t\t<span");

WriteLiteral(" class=\"label back-button__label\"");

WriteLiteral(">\r\n\t\t\t\t\t\t<span>Back</span>\r\n\t\t\t\t\t</span>\r\n\t\t\t\t</span>\r\n\t\t\t</div>\r\n\t\t</div>"+"\r\n\t\t<div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n\t\t\t<h1>");

            #line 149 "CategoryListView.cshtml"
     if (!Model) {

            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral("Medical Records");

WriteLiteral(" ");

            #line 149 "CategoryListView.cshtml"
                                        } else {

            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral("Wellness Records");

WriteLiteral(" ");

            #line 149 "CategoryListView.cshtml"
                                                                                                     }

            #line default
            #line hidden
WriteLiteral("</h1>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral("> \r\n\t\t\t&nbsp;\t\r\n\t\t</div>\r\n\t</div>\r\n\r\n\r\n\t<div");

WriteLiteral(" class=\"page__content div-inner\"");

WriteLiteral(">\r\n\t<header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">\t\r\n\t\tChoose a Category\r\n\t</header>\r\n\t<div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n\t\t<div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue button sl" +
"ide-left\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AutoDetect?1=1\')\"");

WriteLiteral(">\r\n\t\t\t<span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n\t\t\t\t<div");

WriteLiteral(" class=\"ng-scope ons-icon ion-camera ons-icon--ion ons-icon--fw fa-lg\"");

WriteLiteral("></div>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">  Use HealthClick</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n\t</div>\r\n\t<div");

WriteLiteral(" class=\"list ons-list-inner\"");

WriteLiteral(">\r\n");

            #line 168 "CategoryListView.cshtml"
     if (!Model) {

            #line default
            #line hidden
WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Allergy&RecordType=Record\'" +
")\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Allergy</span>\t\r\n\t\t\t</span>\t         \r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Care Plan&RecordType=Record" +
"\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Care Plan</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Condition&RecordType=Record" +
"\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Condition</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Consultation&RecordType=Rec" +
"ord\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Consultation</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Family History&RecordType=" +
"Record\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Family History</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Health Insurance Claim&Rec" +
"ordType=Record\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Health Insurance Claim</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Immunisation&RecordType=Re" +
"cord\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Immunisation</span>\t\t\r\n\t\t\t</span>         \r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Inpatient Admission&Record" +
"Type=Record\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Inpatient Admission</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Medication&RecordType=Recor" +
"d\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Medication</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Personal&RecordType=Record" +
"\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Personal</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Problem&RecordType=Record" +
"\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Problem</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Procedure&RecordType=Recor" +
"d\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Procedure</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Notes&RecordType=Record\')" +
"\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Notes</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Other&RecordType=Record\')" +
"\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Other</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Outpatient Attendance&Rec" +
"ordType=Record\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Outpatient Attendance</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Tests&RecordType=Record\')" +
"\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Tests</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

            #line 350 "CategoryListView.cshtml"
	}

            #line default
            #line hidden
WriteLiteral("\r\n");

            #line 352 "CategoryListView.cshtml"
     if(Model){

            #line default
            #line hidden
WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddAlert?1=1\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Alert</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'ConnectDevices?1=1\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Connect Your Devices</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Blood Glucose&RecordType=" +
"Wellness\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Blood Glucose</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Blood Pressure&RecordType=" +
"Wellness\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Blood Pressure</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Calorie Intake&RecordType=" +
"Wellness\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Calorie Intake</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Cholesterol&RecordType=We" +
"llness\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Cholesterol</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Exercise&RecordType=Wellne" +
"ss\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Exercise</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Heart Rate&RecordType=Wel" +
"lness\')\"");

WriteLiteral(">\r\n\t\t\t<span>\r\n\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Heart Rate</span>\t\r\n\t\t\t</span>\r\n\t\t</div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Maximal Oxygen Consumption" +
"&RecordType=Wellness\')\"");

WriteLiteral(">\r\n            <span>\r\n                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Maximal Oxygen Consumption</span>   \r\n            </span>\r\n        </div>\r\n" +
"");

WriteLiteral("        <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Oxygen Saturation&RecordTy" +
"pe=Wellness\')\"");

WriteLiteral(">\r\n            <span>\r\n                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Oxygen Saturation</span>   \r\n            </span>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Pulse Wave Velocity&Record" +
"Type=Wellness\')\"");

WriteLiteral(">\r\n            <span>\r\n                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Pulse Wave Velocity</span>   \r\n            </span>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Sleep&RecordType=Wellness" +
"\')\"");

WriteLiteral(">\r\n            <span>\r\n                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Sleep</span>   \r\n            </span>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=Weight&RecordType=Wellness" +
"\')\"");

WriteLiteral(">\r\n            <span>\r\n                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Weight</span>  \r\n            </span>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'AddRecord?Category=6 Minute Walk Test&RecordT" +
"ype=Wellness\')\"");

WriteLiteral(">\r\n            <span>\r\n                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">6 Minute Walk Test</span>   \r\n            </span>\r\n        </div>\r\n");

            #line 426 "CategoryListView.cshtml"
}

            #line default
            #line hidden
WriteLiteral("\t</div>\r\n</div>\r\n</div>\r\n<!-- ** FOOTER SHOULD BE INSIDE THE \'PAGE\' DIV AND OUTSIDE T" +
"HE \'PAGE__CONTENT\' DIV  --> \r\n<div");

WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button\"");

WriteLiteral(" name=\"Home\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/home.png\"");

WriteLiteral(">\r\n                <span>Home</span>\r\n            </div>\r\n        </button>\r\n " +
"   </div>\r\n    <div");

WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)"ng-scope", true), System.Tuple.Create<string, object, bool>(" ", (object)"tab-bar__item", true), System.Tuple.Create<string, object, bool>(" ", (object)new System.Action<System.IO.TextWriter>((__razor_attribute_value_writer) => {
    if(!Model) {
    WriteLiteralTo(__razor_attribute_value_writer, " ");

    WriteLiteralTo(__razor_attribute_value_writer, "active");

    WriteLiteralTo(__razor_attribute_value_writer, " ");
}
}), false)});

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Records\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/medical.png\"");

WriteLiteral(">\r\n                <span>Health</span>\r\n            </div>\r\n        </button>\r\n " +
"   </div>\r\n    <div");

WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)"ng-scope", true), System.Tuple.Create<string, object, bool>(" ", (object)"tab-bar__item", true), System.Tuple.Create<string, object, bool>(" ", (object)new System.Action<System.IO.TextWriter>((__razor_attribute_value_writer) => {
    if(Model) {
    WriteLiteralTo(__razor_attribute_value_writer, " ");

    WriteLiteralTo(__razor_attribute_value_writer, "active");

    WriteLiteralTo(__razor_attribute_value_writer, " ");
}
}), false)});

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Wellness\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/wellness.png\"");

WriteLiteral(">\r\n                <span>Wellness</span>\r\n            </div>\r\n        </button" +
">\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Providers\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/providers.png\"");

WriteLiteral(">\r\n                <span>Network</span>\r\n            </div>\r\n        </b" +
"utton>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Messages\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/message.png\"");

WriteLiteral(">\r\n                <span>Messages</span>\r\n            </div>\r\n        </button" +
">\r\n    </div>\r\n</div>\r\n</div>\r\n<script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/jquery.min.js\"");

WriteLiteral("></script>\r\n</body>\r\n</html>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
