using Melviren.Core.Response;
using System;

namespace Melviren.Mobile.Android.Views
{
    using System;
    
    #line 1 "..\..\Views\Home\AddEditView.cshtml"
using Melviren.Core.Response;

    #line default
    #line hidden
    using Melviren.Mobile.Android;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
    public class AddEditView : HealthRecordsViewBase
    {
        
        #line 7 "..\..\Views\Home\AddEditView.cshtml"
        public Record Model { get; set; }
        
        #line default
        #line hidden

        public override void Execute()
        {
            WriteLiteral("<!doctype html>\r\n<html");

            WriteLiteral(" lang=\"en\"");

            WriteLiteral(" ng-app=\"app\"");

            WriteLiteral(">\r\n<head>\r\n  <meta");

            WriteLiteral(" charset=\"utf-8\"");

            WriteLiteral(">\r\n  <meta name=\"apple-mobile-web-app-capable\" content=\"yes\">\r\n" +
"  <meta name=\"mobile-web-app-capable\" content=\"yes\">\r\n" +
"  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1\">\r\n" +
"  <title>Melviren</title>  \r\n  <link");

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

            WriteLiteral(">\r\n            \r\n" +
"        // This javascript method calls C# by setting the browser \r\n" +
"        // to a URL with a custom scheme that is registered in C#.  \r\n" +
"        // All values are sent to C# as part of the querystring  \r\n" +
"        function InvokeCSharpWithFormValues(elm) {\r\n" +
"            var qs = \"\";\r\n" +
"            var elms = document.forms[0].elements;\r\n" +
"\r\n" +
"            for (var i = 0; i < elms.length;i++) {\r\n" +
"                qs += \"&\" + elms[i].name + \"=\" + encodeURIComponent(elms[i].value);\r\n" +
"            }\r\n" +
"\r\n" +
"            if (elms.length > 0) \r\n" +
"                qs = qs.substring(1);\r\n" +
"\r\n" +
"            location.href = \"hybrid:\" + elm + \"?\" + qs;\r\n" +
"        }\r\n" +
"\r\n" +
"        // This javascript method calls C# by setting the browser \r\n" +
"        // to a URL with a custom scheme that is registered in C#.    \r\n" +
"        function InvokeCSharp(elm) {\r\n" +
"\r\n" +
"            var action = elm.name;\r\n" +
"\r\n" +
"            if (action === undefined)\r\n" +
"                action = elm.id;\r\n" +
"\r\n" +
"            location.href = \"hybrid:\" + action + \"?load=1\";\r\n" +
"        }\r\n" +
"\r\n" +
"        // This javascript method calls C# by setting the browser \r\n" +
"        // to a URL with a custom scheme that is registered in C#.    \r\n" +
"        function InvokeCSharpWithAction(action) {\r\n" +
"            location.href = \"hybrid:\" + action;\r\n" +
"        }\r\n" +
"\r\n" +
"\r\n" +
"    </script>\r\n" +
"</head>\r\n" +
"<body>\r\n" +
"\r\n" +
"<!-- START SAMS CHANGES --> \r\n" +
"\r\n" +
"<div");

            WriteLiteral(" class=\"page\"");

            WriteLiteral(">\r\n    <div");

            WriteLiteral(" class=\"page__content ons-page-inner\"");

            WriteLiteral(" style=\"bottom:0px\"");

            WriteLiteral(">\r\n    \r\n<!--   END SAMS CHANGES     -->\r\n    \r\n        <div");

            WriteLiteral(" class=\"navigation-bar\"");

            WriteLiteral(">\r\n            <div");

            WriteLiteral(" class=\"left navigation-bar__left\"");

            WriteLiteral(">\r\n                <div");

            WriteLiteral(" class=\"back-btn ng-scope\"");

            WriteLiteral(" id=\"Back\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral(">\r\n                    <span");

            WriteLiteral(" class=\"toolbar-button--quiet\"");

            WriteLiteral(">\r\n                        <i");

            WriteLiteral(" class=\"ion-ios7-arrow-back ons-back-button__icon\"");

            WriteLiteral("></i>\r\n                        <span");

            WriteLiteral(" class=\"label back-button__label\"");

            WriteLiteral(">\r\n                            <span>Back</span>\r\n                        </span>" +
"\r\n                    </span>\r\n                </div>\r\n            </div>\r\n      " +
"      <div");

            WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

            WriteLiteral(">\r\n");

            
            #line 103 "..\..\Views\Home\AddEditView.cshtml"
                 if (Model.Type == "Record") {

            
            #line default
            #line hidden
            WriteLiteral("                    <h1>Health Records</h1>\r\n");

            
            #line 105 "..\..\Views\Home\AddEditView.cshtml"
                } else {

            
            #line default
            #line hidden
            WriteLiteral("                    <h1>Wellness Records</h1>\r\n");

            
            #line 107 "..\..\Views\Home\AddEditView.cshtml"
                }

            
            #line default
            #line hidden
            WriteLiteral("            </div>\r\n            <div");

            WriteLiteral(" class=\"right navigation-bar__right\"");

            WriteLiteral("> \r\n            \r\n                <div");

            WriteLiteral(" class=\"button button--quiet\"");

            WriteLiteral(" id=\"Save\"");

            WriteLiteral(" onclick=\"InvokeCSharpWithFormValues(\'Save\')\"");

            WriteLiteral(">\r\n                    <span");

            WriteLiteral(" class=\"label ons-button-inner\"");

            WriteLiteral(">\r\n                        <span>Save</span>\r\n                    </spa" +
"n>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    \r\n        <hea" +
"der");

            WriteLiteral(" class=\"page-title-header\"");

            WriteLiteral(">  \r\n            New Medical Record\r\n        </header>\r\n    \r\n                \r" +
"\n    <div");

            WriteLiteral(" class=\"page__content ons-page-inner\"");

            WriteLiteral(">\r\n        <header");

            WriteLiteral(" class=\"page-title-header\"");

            WriteLiteral(">  ");

            
            #line 128 "..\..\Views\Home\AddEditView.cshtml"
                    Write(Model.Category);

            
            #line default
            #line hidden
            WriteLiteral(" Entry\r\n        </header>\r\n        <div");

            WriteLiteral(" class=\"full-page content-padded\"");

            WriteLiteral(">\r\n            <form>\r\n");

            
            #line 132 "..\..\Views\Home\AddEditView.cshtml"
                  
                    if (Model.Category == "Consultation" || Model.Category == "Personal" || Model.Category == "Problem" || Model.Category == "Passport" || Model.Category == "Notes" || Model.Category == "Other") {
                        
            
            #line default
            #line hidden
            WriteLiteral("                <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">\r\n                    Title\r\n                </header>\r\n");

            
            #line 137 "..\..\Views\Home\AddEditView.cshtml"
                 
            
            #line default
            #line hidden
            WriteLiteral("                <input");

            WriteLiteral(" type=\"text\"");

            WriteLiteral(" class=\"text-input\"");

            WriteAttribute("name", " name=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Category, false), 
            new System.Tuple<string, object, bool>("", "title", true)
            });

            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Title, false)
            });

            WriteLiteral(">\r\n");

            
            #line 138 "..\..\Views\Home\AddEditView.cshtml"
                 
            
            #line default
            #line hidden
            WriteLiteral("                <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">\r\n                    Date\r\n                </header>\r\n");

            
            #line 142 "..\..\Views\Home\AddEditView.cshtml"
                 
                DateTime date = DateTime.Now;
                var culture = new System.Globalization.CultureInfo("en-GB");
                var dateString = "";
                if (DateTime.TryParse(Model.Date, culture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal, out date)) {
                    dateString = date.ToString("yyyy-MM-dd");
                } else {
                    // not a valid midas date, try standard
                    if (DateTime.TryParse(Model.Date, out date)) {
                        dateString = date.ToString("yyyy-MM-dd");
                    }
                }
            
            #line default
            #line hidden
            WriteLiteral("                <span><input");

            WriteLiteral(" type=\"date\"");

            WriteLiteral(" class=\"text-input half\"");

            WriteAttribute("name", " name=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Category, false), 
            new System.Tuple<string, object, bool>("", "date", true)
            });

            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", dateString, false)
            });

            WriteLiteral("><div");

            WriteLiteral(" class=\"right-icon ons-icon ons-icon--fw fa-calendar fa fa-lg\"");

            WriteLiteral("></div></span>\r\n");

            
            #line 156 "..\..\Views\Home\AddEditView.cshtml"
                
            
            #line default
            #line hidden
            WriteLiteral("                <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">\r\n                    Time\r\n                </header>\r\n");

            
            #line 160 "..\..\Views\Home\AddEditView.cshtml"
                 
            
            #line default
            #line hidden
            WriteLiteral("                <input");

            WriteLiteral(" type=\"time\"");

            WriteLiteral(" class=\"text-input half\"");

            WriteAttribute("name", " name=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Category, false), 
            new System.Tuple<string, object, bool>("", "time", true)
            });

            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Description.Time, false)
            });

            WriteLiteral(">\r\n");

            
            #line 161 "..\..\Views\Home\AddEditView.cshtml"
                 
            
            #line default
            #line hidden
            WriteLiteral("                <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">\r\n                    Description\r\n                </header>\r\n");

            
            #line 165 "..\..\Views\Home\AddEditView.cshtml"
                 
            
            #line default
            #line hidden
            WriteLiteral("                <textarea");

            WriteLiteral(" class=\"textarea\"");

            WriteAttribute("name", " name=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Category, false), 
            new System.Tuple<string, object, bool>("", "description", true)
            });

            WriteLiteral(" rows=\"5\"");

            WriteLiteral(">");

            
            #line 165 "..\..\Views\Home\AddEditView.cshtml"
                                                                                                                                         Write(Model.Description.Description);

            
            #line default
            #line hidden
            WriteLiteral("</textarea>\r\n");

            
            #line 166 "..\..\Views\Home\AddEditView.cshtml"
            
                    } else {
                    if (Model.Category == "Medication"){
            
            #line default
            #line hidden
            
            #line 167 "..\..\Views\Home\AddEditView.cshtml"
                         
            
            #line default
            #line hidden
            WriteLiteral("                    <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">\r\n                        Date\r\n                    </header>\r\n");

            
            #line 171 "..\..\Views\Home\AddEditView.cshtml"
                     
                    DateTime date = DateTime.Now;
                    var culture = new System.Globalization.CultureInfo("en-GB");
                    var dateString = "";
                    if (DateTime.TryParse(Model.Date, culture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal, out date)) {
                        dateString = date.ToString("yyyy-MM-dd");
                    } else {
                        // not a valid midas date, try standard
                        if (DateTime.TryParse(Model.Date, out date)) {
                            dateString = date.ToString("yyyy-MM-dd");
                        }
                    }
            
            #line default
            #line hidden
            WriteLiteral("                    <span><input");

            WriteLiteral(" type=\"date\"");

            WriteLiteral(" class=\"text-input half\"");

            WriteAttribute("name", " name=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", Model.Category, false), 
            new System.Tuple<string, object, bool>("", "date", true)
            });

            WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", dateString, false)
            });

            WriteLiteral("><div");

            WriteLiteral(" class=\"right-icon ons-icon ons-icon--fw fa-calendar fa fa-lg\"");

            WriteLiteral("></div></span>\r\n");

            
            #line 185 "..\..\Views\Home\AddEditView.cshtml"
                }

                    foreach (var Field in RecordFormat.GetCategoryFields(Model)) {
                        
            
            #line default
            #line hidden
            
            #line 187 "..\..\Views\Home\AddEditView.cshtml"
                   WriteLiteral(RecordFormat.EditField(Field.Type, Field.Extra, Field.RecordType, Field.Title, Field.Name, Field.Value));

            
            #line default
            #line hidden
            
            #line 187 "..\..\Views\Home\AddEditView.cshtml"
                                   
                    }
                    if (Model.Category == "Health Insurance Claim") {
                        
            
            #line default
            #line hidden
            WriteLiteral("                    <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">\r\n                        Health Insurer\r\n                    </header" +
">\r\n");

            
            #line 192 "..\..\Views\Home\AddEditView.cshtml"
                     
            
            #line default
            #line hidden
            WriteLiteral("                    <select");

            WriteLiteral(" name=\"provider\"");

            WriteLiteral(">\r\n                        <option");

            WriteLiteral(" value=\"\"");

            WriteLiteral(">Select Your Insurer</option>\r\n\r\n");

            
            #line 195 "..\..\Views\Home\AddEditView.cshtml"
                     
                        foreach (var item in UserState.HealthProviders.Providers) {
                            if (item.ProviderType == "Health Insurers") {
                                var selected = "";
                                if (Model.Provider == item.Name) {
                                    selected = " selected";
                                }
            
            #line default
            #line hidden
            WriteLiteral("                                <option");

            WriteAttribute("value", " value=\'", "\'", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", item.Email, false)
            });

            
            #line 200 "..\..\Views\Home\AddEditView.cshtml"
Write(selected);

            
            #line default
            #line hidden
            WriteLiteral(">");

            
            #line 200 "..\..\Views\Home\AddEditView.cshtml"
                                                                 Write(item.Name);

            
            #line default
            #line hidden
            WriteLiteral("</option>\r\n");

            
            #line 201 "..\..\Views\Home\AddEditView.cshtml"
                            }
                        }
            
            #line default
            #line hidden
            WriteLiteral("                    </select>\r\n");

            
            #line 204 "..\..\Views\Home\AddEditView.cshtml"
                    }
                    }


            
            #line default
            #line hidden
            WriteLiteral("\r\n");

            
            #line 207 "..\..\Views\Home\AddEditView.cshtml"
                
                if (Model.Type == "Record") {
            
            #line default
            #line hidden
            WriteLiteral("                <header");

            WriteLiteral(" class=\"section-header\"");

            WriteLiteral(">Include In Emergency Record</header>\r\n");

            
            #line 209 "..\..\Views\Home\AddEditView.cshtml"
          
            
            #line default
            #line hidden
            WriteLiteral("                <label");

            WriteLiteral(" class=\"switch\"");

            WriteLiteral(">\r\n                  <input");

            WriteLiteral(" type=\"checkbox\"");

            WriteLiteral(" class=\"switch__input\"");

            WriteLiteral(" name=\"EmergencyRecord\"");

            WriteLiteral(" onchange=\"if (this.checked) { this.value=\'Yes\'; } else { this.value=\'No\'; }\"");

            WriteLiteral(" ");

            
            #line 210 "..\..\Views\Home\AddEditView.cshtml"
     if (!Model.Protected) {

            
            #line default
            #line hidden
            WriteLiteral("checked=\'checked\' value=\'Yes\'");

            
            #line 210 "..\..\Views\Home\AddEditView.cshtml"
                                                                    
     }

            
            #line default
            #line hidden
            WriteLiteral(">\r\n                  <div");

            WriteLiteral(" class=\"switch__toggle\"");

            WriteLiteral("></div>\r\n                </label>\r\n");

            
            #line 212 "..\..\Views\Home\AddEditView.cshtml"
                }

            
            #line default
            #line hidden
            WriteLiteral("            </form>\r\n");

            
            #line 224 "..\..\Views\Home\AddEditView.cshtml"
             

                    if (Model.Files.Count == 1 && Model.Files[0].IsNew) {
                        
            
            #line default
            #line hidden
            WriteLiteral("            <br />\r\n");

            
            #line 227 "..\..\Views\Home\AddEditView.cshtml"
            
                        
            
            #line default
            #line hidden
            WriteLiteral("            <div");

            WriteLiteral(" class=\"img-bar list ons-list-inner\"");

            WriteLiteral(">\r\n                <div");

            WriteLiteral(" id=\"show-img-delete\"");

            WriteLiteral(" class=\"list__item ons-list-item-inner\"");

            WriteLiteral(">\r\n                    <div");

            WriteLiteral(" class=\"row ons-row-inner\"");

            WriteLiteral(">\r\n                        <div");

            WriteLiteral(" class=\"col ons-col-inner\"");

            WriteLiteral(">\r\n                            <img");

            WriteLiteral(" class=\"item-thumb\"");

            WriteAttribute("src", " src=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", "file://", true), 
            new System.Tuple<string, object, bool>("", Model.Files[0].Url, false)
            });

            WriteLiteral(" alt=\"Attachment\"");

            WriteLiteral(" />\r\n                        </div>\r\n                        <!--<div cl" +
"ass=\"col ons-col-inner\">\r\n                            <span>");

            
            #line 234 "..\..\Views\Home\AddEditView.cshtml"
                             Write(Model.Files[0].Name);

            
            #line default
            #line hidden
            WriteLiteral("</span>\r\n                        </div>-->\r\n                        <div");

            WriteLiteral(" class=\"col ons-col-inner\"");

            WriteLiteral(">\r\n                            <div");

            WriteLiteral(" class=\"right-icon list-icon-right ons-icon ons-icon--fw fa-times fa fa-lg" +
"\"");

            WriteLiteral(" id=\"RemoveAttachment\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral("></div>\r\n                        </div>\r\n                    </div>\r\n    " +
"            </div>\r\n            </div>\r\n");

            WriteLiteral("            <br />\r\n");

            
            #line 240 "..\..\Views\Home\AddEditView.cshtml"
             
                    }

            
            #line default
            #line hidden
            
            #line 242 "..\..\Views\Home\AddEditView.cshtml"
               

            
            #line default
            #line hidden
            WriteLiteral("            <div");

            WriteLiteral(" class=\"ng-isolate-scope button effeckt-button button--large--cta button--b" +
"lue slide-left\"");

            WriteLiteral(" id=\"Attachment\"");

            WriteLiteral(" onclick=\"InvokeCSharpWithFormValues(\'Attachment\')\"");

            WriteLiteral(">\r\n                <span");

            WriteLiteral(" class=\"label ons-button-inner\"");

            WriteLiteral(">\r\n                    <span>\r\n                        Add Attachment\r\n" +
"                    </span>\r\n                </span>\r\n            </div>\r\n");

            
            #line 250 "..\..\Views\Home\AddEditView.cshtml"
            
                if (Model.Category == "Medication"){
            
            #line default
            #line hidden
            WriteLiteral("            <div");

            WriteLiteral(" class=\"ng-isolate-scope button effeckt-button button--large--cta button--b" +
"lue slide-left\"");

            WriteLiteral(" id=\"Reminder\"");

            WriteLiteral(" onclick=\"InvokeCSharpWithFormValues(\'Reminder\')\"");

            WriteLiteral(">\r\n                <span");

            WriteLiteral(" class=\"label ons-button-inner\"");

            WriteLiteral(">\r\n                    <span>\r\n                        Add / Edit Reminder" +
"\r\n                    </span>\r\n                </span>\r\n            </div>\r\n");

            
            #line 257 "..\..\Views\Home\AddEditView.cshtml"
            }

            
            #line default
            #line hidden
            WriteLiteral("        </div>\r\n    </div>\r\n    \r\n\r\n    </div>\r\n\r\n    \r\n" +
"    <!-- ** FOOTER SHOULD BE INSIDE THE 'PAGE' DIV AND OUTSIDE THE 'PAGE__CONTENT' DIV  --> \r\n" +
"    \r\n    <div");

            WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");

            WriteLiteral(" style=\"display:none\"");

            WriteLiteral(">\r\n            <div");

            WriteLiteral(" class=\"tab-bar__item\"");

            WriteLiteral(">\r\n                    <button");

            WriteLiteral(" class=\"tab-bar__button\"");

            WriteLiteral(" name=\"Home\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral(">\r\n                      <div");

            WriteLiteral(" class=\"tab\"");

            WriteLiteral(">\r\n                         <img");

            WriteLiteral(" src=\"img/icons/home.png\"");

            WriteLiteral(">\r\n                          <span>Home</span>\r\n                      </di" +
"v>\r\n                    </button>\r\n                </div>\r\n            \r\n  " +
"             <div");

            WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", "ng-scope", true), 
            new System.Tuple<string, object, bool>(" ", "tab-bar__item", true), 
            new System.Tuple<string, object, bool>(" ", new System.Action<System.IO.TextWriter>(__razor_attribute_value_writer => {

                
                #line 289 "..\..\Views\Home\AddEditView.cshtml"
                                            if (Model.Type == "Record") {

                
                #line default
                #line hidden
                                                HealthRecordsViewBase.WriteLiteralTo(__razor_attribute_value_writer, " ");

                                                HealthRecordsViewBase.WriteLiteralTo(__razor_attribute_value_writer, "active");

                                                HealthRecordsViewBase.WriteLiteralTo(__razor_attribute_value_writer, " ");

                
                #line 289 "..\..\Views\Home\AddEditView.cshtml"
                                                                                 }

                
                #line default
                #line hidden
            }
            ), false)
            });

            WriteLiteral(">\r\n                   <button");

            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

            WriteLiteral(" name=\"Records\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral(">\r\n                        <div");

            WriteLiteral(" class=\"tab\"");

            WriteLiteral("> \r\n                            <img");

            WriteLiteral(" src=\"img/icons/medical.png\"");

            WriteLiteral(">\r\n                               <span>Health</span>\r\n                   " +
"     </div>\r\n                    </button>\r\n                </div>\r\n            " +
"    <div");

            WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[]{
            new System.Tuple<string, object, bool>("", "ng-scope", true), 
            new System.Tuple<string, object, bool>(" ", "tab-bar__item", true), 
            new System.Tuple<string, object, bool>(" ", new System.Action<System.IO.TextWriter>(__razor_attribute_value_writer => {

                
                #line 305 "..\..\Views\Home\AddEditView.cshtml"
                                             if (Model.Type != "Record") {

                
                #line default
                #line hidden
                                                HealthRecordsViewBase.WriteLiteralTo(__razor_attribute_value_writer, " ");

                                                HealthRecordsViewBase.WriteLiteralTo(__razor_attribute_value_writer, "active");

                                                HealthRecordsViewBase.WriteLiteralTo(__razor_attribute_value_writer, " ");

                
                #line 305 "..\..\Views\Home\AddEditView.cshtml"
                                                                       }

                
                #line default
                #line hidden
            }
            ), false)
            });

            WriteLiteral(" >\r\n                    <button");

            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

            WriteLiteral(" name=\"Wellness\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral(">\r\n                      <div");

            WriteLiteral(" class=\"tab\"");

            WriteLiteral("> \r\n                        <img");

            WriteLiteral(" src=\"img/icons/wellness.png\"");

            WriteLiteral(">\r\n                          <span>Wellness</span>\r\n                     " +
" </div>\r\n                    </button>\r\n                </div>\r\n            " +
"    <div");

            WriteLiteral(" class=\"ng-scope tab-bar__item\"");

            WriteLiteral(">\r\n                    <button");

            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

            WriteLiteral(" name=\"Providers\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral(">\r\n                      <div");

            WriteLiteral(" class=\"tab\"");

            WriteLiteral("> \r\n                        <img");

            WriteLiteral(" src=\"img/icons/providers.png\"");

            WriteLiteral(">\r\n                          <span>Network</span>\r\n                     " +
" </div>\r\n                    </button>\r\n                </div>\r\n\r\n      " +
"          <div");

            WriteLiteral(" class=\"ng-scope tab-bar__item\"");

            WriteLiteral(">\r\n                    <button");

            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

            WriteLiteral(" name=\"Messages\"");

            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

            WriteLiteral(">\r\n                        <div");

            WriteLiteral(" class=\"tab\"");

            WriteLiteral("> \r\n                            <img");

            WriteLiteral(" src=\"img/icons/message.png\"");

            WriteLiteral(">\r\n                            <span>Messages</span>\r\n                         " +
" </div>\r\n                    </button>\r\n                </div>\r\n            </div>\r\n" +
"        </div>\r\n\r\n\r\n<script");

            WriteLiteral(" language=\"javascript\"");

            WriteLiteral(" type=\"text/javascript\"");

            WriteLiteral(" src=\"js/jquery.min.js\"");

            WriteLiteral("></script>\r\n<script");

            WriteLiteral(" language=\"javascript\"");

            WriteLiteral(" type=\"text/javascript\"");

            WriteLiteral(" src=\"js/jquery.autocomplete.js\"");

            WriteLiteral("></script>\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n\r\n            var cat" +
"egory = \'");

            
            #line 382 "..\..\Views\Home\AddEditView.cshtml"
                Write(Model.Category);

            
            #line default
            #line hidden
            WriteLiteral("\';\r\n            var svcURL = \'https://app.health-records.example/Handlers/AutoComplete" +
".ashx\';\r\n        \r\n            switch (category) {\r\n\r\n                case \"Allergy\":\r\n  " +
"                  $(\"#Allergywhat\").autocomplete(svcURL);\r\n                    brea" +
"k;\r\n\r\n                case \"Condition\":\r\n                    $(\"#Conditionname\").aut" +
"ocomplete(svcURL);\r\n                    break;\r\n\r\n                case \"Immunisation\":\r\n" +
"                    $(\"#Immunisationwhat\").autocomplete(svcURL);\r\n                    " +
"break;\r\n\r\n                case \"Medication\":\r\n                    $(\"#Medicationname\")" +
".autocomplete(svcURL);\r\n                    break;\r\n\r\n                case \"Tests\":\r\n " +
"                   $(\"#Testsname\").autocomplete(svcURL);\r\n                    bre" +
"ak;\r\n\r\n                case \"Care Plan\":\r\n                    $(\"#CarePlanwhat\").auto" +
"complete(svcURL);\r\n                    break;\r\n\r\n                case \"Family History\"" +
":\r\n                    $(\"#FamilyHistorywhat\").autocomplete(svcURL);\r\n              " +
"      break;\r\n\r\n                case \"Inpatient Admission\":\r\n                    $(\"#" +
"Inpatientwhat\").autocomplete(svcURL);\r\n                    break;\r\n\r\n                ca" +
"se \"Outpatient Attendance\":\r\n                    $(\"#Outpatientwhat\").autocomplete(s" +
"vcURL);\r\n                    break;\r\n\r\n                case \"Procedure\":\r\n            " +
"        $(\"#Procedurepurpose\").autocomplete(svcURL);\r\n                    $(\"#Procedure" +
"what\").autocomplete(svcURL);\r\n                    break;\r\n\r\n                default:\r\n     " +
"               break;\r\n            }\r\n\r\n        });\r\n\r\n</script>\r\n</body>\r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
