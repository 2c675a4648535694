namespace Melviren.Mobile.Android.Views
{
    #line hidden
    using System;
    using System.Linq;
    using System.Globalization;
    
    #line 1 "..\..\RazorViews\HealthRecordView.cshtml"
    using Melviren.Core.Response;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.533")]
    public class HealthRecordView : HealthRecordViewBase
    {
#line hidden
        
        public Melviren.Core.Response.Record Model { get; set; }
        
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
            WriteLiteral(">\r\n            \r\n        // This javascript method calls C# by setting the browser \r\n        // to a URL with a custom scheme that is registered in C#.  \r\n        // All values are sent to C# as part of the querystring  \r\n        function InvokeCSharpWithFormValues(elm) {\r\n            var qs = \"\";\r\n            var elms = document.forms[0].elements;\r\n\r\n            for (var i = 0; i < elms.length;i++) {\r\n                qs += \"&\" + elms[i].name + \"=\" + elms[i].value;\r\n            }\r\n\r\n            if (elms.length > 0) \r\n                qs = qs.substring(1);\r\n\r\n            location.href = \"hybrid:\" + elm + \"?\" + qs;\r\n        }\r\n\r\n        // This javascript method calls C# by setting the browser \r\n        // to a URL with a custom scheme that is registered in C#.    \r\n        function InvokeCSharp(elm) {\r\n\r\n            var action = elm.name;\r\n\r\n            if (action === undefined)\r\n                action = elm.id;\r\n\r\n            location.href = \"hybrid:\" + action + \"?load=1\";\r\n        }\r\n\r\n        // This javascript method calls C# by setting the browser \r\n        // to a URL with a custom scheme that is registered in C#.    \r\n        function InvokeCSharpWithAction(action) {\r\n            location.href = \"hybrid:\" + action;\r\n        }\r\n    </script>\r\n</head>\r\n<body>\r\n");
            
            #line 72 "..\..\RazorViews\HealthRecordView.cshtml"
 
    var filteredRecords = UserState.HealthRecords.Records.Where(r => r.Category == Model.Category).Take(7).ToList();
    if (Model.Category == "General")
    {
        filteredRecords = UserState.HealthRecords.Records.Where(r => r.Category == Model.Category && r.Title == Model.Title).Take(7).ToList();
    }

#line default
#line hidden
            WriteLiteral("\r\n");
            WriteLiteral("<!-- START KAIS CHANGES --> \r\n\r\n<div");
            WriteLiteral(" class=\"page\"");
            WriteLiteral(">\r\n    <div");
            WriteLiteral(" class=\"page__content ons-page-inner\"");
            WriteLiteral(">\r\n    \r\n");
            WriteLiteral("<!--   END KAIS CHANGES     -->\r\n    <div");
            WriteLiteral(" id=\"medicalPage\"");
            WriteLiteral(" style=\"display: block;\"");
            WriteLiteral(">\r\n        <div");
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
            WriteLiteral(">\r\n                            <span>Back</span>\r\n                        </span>\r\n                    </span>\r\n                </div>\r\n            </div>\r\n            <div");
            WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");
            WriteLiteral(">\r\n");
            
            #line 99 "..\..\RazorViews\HealthRecordView.cshtml"
 if (Model.Type  == "Record")
                { 

#line default
#line hidden
            WriteLiteral("                    <h1>Health Records</h1>\r\n");
            
            #line 101 "..\..\RazorViews\HealthRecordView.cshtml"
                }
                else
                {

#line default
#line hidden
            WriteLiteral("                    <h1>Wellness Records</h1>\r\n");
            
            #line 105 "..\..\RazorViews\HealthRecordView.cshtml"
                }

#line default
#line hidden
            WriteLiteral("            </div>\r\n            <div");
            WriteLiteral(" class=\"right navigation-bar__right\"");
            WriteLiteral("> \r\n            \r\n");
            
            #line 109 "..\..\RazorViews\HealthRecordView.cshtml"
                if (String.IsNullOrEmpty(Model.Provider) || Model.Provider == "Self")
                { 

#line default
#line hidden
            WriteLiteral("                    <div");
            WriteLiteral(" class=\"button button--quiet\"");
            WriteLiteral(" id=\"AddEditRecord\"");
            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            WriteLiteral(">\r\n                        <span");
            WriteLiteral(" class=\"label ons-button-inner\"");
            WriteLiteral(">\r\n                            <span>Edit</span>\r\n                        </span>\r\n                    </div>\r\n");
            
            #line 114 "..\..\RazorViews\HealthRecordView.cshtml"
                }

#line default
#line hidden
            WriteLiteral("            </div>\r\n        </div>\r\n    \r\n        <header");
            WriteLiteral(" class=\"page-title-header\"");
            WriteLiteral(">  \r\n            New Medical Record\r\n        </header>\r\n    \r\n                \r\n        <div");
            WriteLiteral(" class=\"page__content ons-page-inner\"");
            WriteLiteral(">\r\n            <header");
            WriteLiteral(" class=\"page-title-header\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                ");
            
            #line 125 "..\..\RazorViews\HealthRecordView.cshtml"
            Write(Model.Category);

#line default
#line hidden
            WriteLiteral(" Entry\r\n                <span");
            WriteLiteral(" class=\"right\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" class=\"ons-icon ion-share ons-icon--ion ons-icon--fw fa-lg\"");
            WriteLiteral(" id=\"Share\"");
            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            WriteLiteral("></div>\r\n                </span>\r\n            </header>\r\n");
            
            #line 129 "..\..\RazorViews\HealthRecordView.cshtml"
            if (Model.Category == "General")
            { 

#line default
#line hidden
            WriteLiteral("                <div");
            WriteLiteral(" class=\"div-inner\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" class=\"top-section medical\"");
            WriteLiteral(">\r\n                        <div");
            WriteLiteral(" class=\"medicalStatistic\"");
            WriteLiteral(">\r\n                            <span>Last 7</span>\r\n");
            WriteLiteral("                            ");
            
            #line 134 "..\..\RazorViews\HealthRecordView.cshtml"
                       Write(Model.Title);

#line default
#line hidden
            WriteLiteral(" Readings\r\n                        </div>\r\n                        <div");
            WriteLiteral(" class=\"dynamicData\"");
            WriteLiteral("></div>\r\n                        <div");
            WriteLiteral(" id=\"medicalPlaceholder\"");
            WriteLiteral(">\r\n                            <canvas");
            WriteLiteral(" class=\"flot-base\"");
            WriteLiteral(" width=\"434\"");
            WriteLiteral(" height=\"150\"");
            WriteLiteral("></canvas>\r\n                        </div>\r\n                    </div>\r\n                " +
                    "</div>\r\n");
            
            #line 139 "..\..\RazorViews\HealthRecordView.cshtml"
            }

#line default
#line hidden
            WriteLiteral("            ");
            
            #line 140 "..\..\RazorViews\HealthRecordView.cshtml"
            if (Model.Category == "Blood Pressure" || Model.Category == "Blood Glucose" || Model.Category == "Heart Rate" || Model.Category == "Cholesterol" || Model.Category == "Weight" || Model.Category == "Sleep" || Model.Category == "Oxygen Saturation" || Model.Category == "Maximal Oxygen Consumption" || Model.Category == "Pulse Wave Velocity" || Model.Category == "6 Minute Walk Test")
            { 

#line default
#line hidden
            WriteLiteral("                <div");
            WriteLiteral(" class=\"div-inner\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" class=\"top-section medical\"");
            WriteLiteral(">\r\n                        <div");
            WriteLiteral(" class=\"medicalStatistic\"");
            WriteLiteral(">\r\n                            <span>Last 7</span>\r\n");
            WriteLiteral("                            ");
            
            #line 144 "..\..\RazorViews\HealthRecordView.cshtml"
                       Write(Model.Category);

#line default
#line hidden
            WriteLiteral(" Readings\r\n                        </div>\r\n                        <div");
            WriteLiteral(" class=\"dynamicData\"");
            WriteLiteral("></div>\r\n                        <div");
            WriteLiteral(" id=\"medicalPlaceholder\"");
            WriteLiteral(">\r\n                            <canvas");
            WriteLiteral(" class=\"flot-base\"");
            WriteLiteral(" width=\"434\"");
            WriteLiteral(" height=\"150\"");
            WriteLiteral("></canvas>\r\n                        </div>\r\n                    </div>\r\n                " +
                    "</div>\r\n");
            
            #line 149 "..\..\RazorViews\HealthRecordView.cshtml"
            }

#line default
#line hidden
            WriteLiteral("            <div");
            WriteLiteral(" class=\"full-page content-padded\"");
            WriteLiteral(">\r\n");
            
            #line 150 "..\..\RazorViews\HealthRecordView.cshtml"
                if (Model.Category == "Consultation" || Model.Category == "Personal" || Model.Category == "Problem" || Model.Category == "Notes" || Model.Category == "Other" || Model.Category == "Passport")
                {

#line default
#line hidden
            WriteLiteral("                    <header");
            WriteLiteral(" class=\"section-header\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                        ");
            
            #line 152 "..\..\RazorViews\HealthRecordView.cshtml"
                   Write(Model.Title);

#line default
#line hidden
            WriteLiteral("\r\n                        <span");
            WriteLiteral(" class=\"right\"");
            WriteLiteral("> ");
            
            #line 153 "..\..\RazorViews\HealthRecordView.cshtml"
                           Write(Model.Date);

#line default
#line hidden
            WriteLiteral("</span>\r\n                    </header>\r\n");
            WriteLiteral("                    <p");
            WriteLiteral(" class=\"body-text\"");
            WriteLiteral(">");
            
            #line 155 "..\..\RazorViews\HealthRecordView.cshtml"
                                         Write(Model.Description.Description);

#line default
#line hidden
            WriteLiteral("</p>\r\n");
            
            #line 156 "..\..\RazorViews\HealthRecordView.cshtml"
                    if (!String.IsNullOrEmpty(Model.Description.Time))
                    {

#line default
#line hidden
            WriteLiteral("                        <header");
            WriteLiteral(" class=\"section-header\"");
            WriteLiteral(">\r\n                            Time\r\n                        </header>\r\n");
            WriteLiteral("                        <p");
            WriteLiteral(" class=\"body-text\"");
            WriteLiteral(">");
            
            #line 159 "..\..\RazorViews\HealthRecordView.cshtml"
                                             Write(Model.Description.Time);

#line default
#line hidden
            WriteLiteral("</p>\r\n");
            
            #line 160 "..\..\RazorViews\HealthRecordView.cshtml"
                    }
                }
                else
                {
                    var summaries = Model.Description.Summary.Replace("<strong>", "").Replace("</strong>", "").Replace("<br/>", "\n").Split('\n');
                    int i = 0;
                    foreach (var summary in summaries)
                    {
                        if (!String.IsNullOrEmpty(summary))
                        {
                            var items = summary.Split(':');

#line default
#line hidden
            WriteLiteral("                            <header");
            WriteLiteral(" class=\"section-header\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                                ");
            
            #line 179 "..\..\RazorViews\HealthRecordView.cshtml"
                           Write(items[0]);

#line default
#line hidden
            WriteLiteral("\r\n\r\n");
            
            #line 181 "..\..\RazorViews\HealthRecordView.cshtml"
                                if (i == 0)
                                {

#line default
#line hidden
            WriteLiteral("                                    <span");
            WriteLiteral(" class=\"right\"");
            WriteLiteral("> ");
            
            #line 183 "..\..\RazorViews\HealthRecordView.cshtml"
                                                   Write(Model.Date);

#line default
#line hidden
            WriteLiteral("</span>\r\n");
            
            #line 184 "..\..\RazorViews\HealthRecordView.cshtml"
                                }

#line default
#line hidden
            WriteLiteral("                            </header>\r\n");
            WriteLiteral("                            <p");
            WriteLiteral(" class=\"body-text\"");
            WriteLiteral(">\r\n");
            WriteLiteral("                                ");
            
            #line 187 "..\..\RazorViews\HealthRecordView.cshtml"
                           Write(items[1].Trim());

#line default
#line hidden
            
            #line 187 "..\..\RazorViews\HealthRecordView.cshtml"
                                                  if (items.Count() > 2)
                                                  {

#line default
#line hidden
            WriteLiteral(":");
            
            #line 188 "..\..\RazorViews\HealthRecordView.cshtml"
                                            Write(items[2].Trim());

#line default
#line hidden
            
            #line 188 "..\..\RazorViews\HealthRecordView.cshtml"
                                                            }

#line default
#line hidden
            WriteLiteral("                            </p>\r\n");
            
            #line 190 "..\..\RazorViews\HealthRecordView.cshtml"
                            i++;
                        }
                    }
                }

#line default
#line hidden
            WriteLiteral("\r\n");
            
            #line 194 "..\..\RazorViews\HealthRecordView.cshtml"
                if (!String.IsNullOrEmpty(Model.Provider))
                {

#line default
#line hidden
            WriteLiteral("                    <header");
            WriteLiteral(" class=\"section-header\"");
            WriteLiteral(">\r\n                        Author\r\n                    </header>\r\n");
            WriteLiteral("                    <p");
            WriteLiteral(" class=\"body-text\"");
            WriteLiteral(">");
            
            #line 197 "..\..\RazorViews\HealthRecordView.cshtml"
                                         Write(Model.Provider);

#line default
#line hidden
            WriteLiteral("</p>\r\n");
            
            #line 198 "..\..\RazorViews\HealthRecordView.cshtml"
                }

#line default
#line hidden
            WriteLiteral("\r\n");
            
            #line 200 "..\..\RazorViews\HealthRecordView.cshtml"
                if (Model.Files.Count > 0 || !String.IsNullOrEmpty(Model.ScanOrXRayLink))
                {

#line default
#line hidden
            WriteLiteral("                    <header");
            WriteLiteral(" class=\"section-header\"");
            WriteLiteral(">\r\n                        Attachments\r\n                    </header>\r\n");
            WriteLiteral("                    <div");
            WriteLiteral(" class=\"img-bar list ons-list-inner\"");
            WriteLiteral(">\r\n");
            
            #line 203 "..\..\RazorViews\HealthRecordView.cshtml"
                            if (!String.IsNullOrEmpty(Model.ScanOrXRayLink))
                            {

#line default
#line hidden
            WriteLiteral("                            <div");
            WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");
            WriteLiteral(">\r\n                                <div");
            WriteLiteral(" class=\"row ons-row-inner\"");
            WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'File?Id=Scan\')\"");
            WriteLiteral(">\r\n                                    <div");
            WriteLiteral(" width=\"20px\"");
            WriteLiteral(" class=\"col ons-col-inner\"");
            WriteLiteral(" style=\"-webkit-box-flex: 0; flex: 0 0 20px; max-width: 20px;\"");
            WriteLiteral(">\r\n                                        <div");
            WriteLiteral(" class=\"ons-icon ion-ios7-monitor ons-icon--ion ons-icon--fw fa-lg\"");
            WriteLiteral("></div>\r\n                                    </div>\r\n                                " +
                    "    <div");
            WriteLiteral(" class=\"col ons-col-inner\"");
            WriteLiteral(">\r\n                                        <span>\r\n                                " +
                    "            <span");
            WriteLiteral(" class=\"attachment-title\"");
            WriteLiteral(" style=\"padding-left:15px;\"");
            WriteLiteral(">Scan / X-Ray</span>\r\n                                        </span>\r\n          " +
                    "                          </div>\r\n                                </div>\r\n            " +
                    "                </div>\r\n");
            
            #line 216 "..\..\RazorViews\HealthRecordView.cshtml"
                            }

#line default
#line hidden
            WriteLiteral("\r\n");
            
            #line 218 "..\..\RazorViews\HealthRecordView.cshtml"
                            int j = 0;

#line default
#line hidden
            WriteLiteral("\r\n");
            
            #line 220 "..\..\RazorViews\HealthRecordView.cshtml"
                            foreach (var file in Model.Files)
                            {
                                var nameParts = file.Name.Split('\\');
                                var layman = nameParts[0];
                                if (nameParts.Count() > 1)
                                {
                                    layman = nameParts[1];
                                }
                                
                                if (layman.Length > 35)
                                {
                                    layman = layman.Substring(0, 35) + "...";
                                }

#line default
#line hidden
            WriteLiteral("                            <div");
            WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");
            WriteLiteral(">\r\n                                <div");
            WriteLiteral(" class=\"row ons-row-inner\"");
            WriteAttribute("onclick", " onclick=\"", "\"", new System.Tuple<string, object, bool>[] {
            new System.Tuple<string, object, bool>("", (object)"InvokeCSharpWithAction(\'File?Id=", true), 
            new System.Tuple<string, object, bool>("", (object)j, false), 
            new System.Tuple<string, object, bool>("", (object)"\')", true)
            });

#line default
#line hidden
            WriteLiteral(">\r\n                                    <div");
            WriteLiteral(" width=\"20px\"");
            WriteLiteral(" class=\"col ons-col-inner\"");
            WriteLiteral(" style=\"-webkit-box-flex: 0; flex: 0 0 20px; max-width: 20px;\"");
            WriteLiteral(">\r\n                                        <div");
            WriteLiteral(" class=\"ons-icon ion-paperclip ons-icon--ion ons-icon--fw fa-lg\"");
            WriteLiteral("></div>\r\n                                    </div>\r\n                                " +
                    "    <div");
            WriteLiteral(" class=\"col ons-col-inner\"");
            WriteLiteral(">\r\n                                        <span>\r\n                                " +
                    "            <span");
            WriteLiteral(" class=\"attachment-title\"");
            WriteLiteral(">");
            
            #line 240 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                                            Write(layman);

#line default
#line hidden
            WriteLiteral("</span>\r\n                                        </span>\r\n                       " +
                    "             </div>\r\n                                </div>\r\n                        " +
                    "    </div>\r\n");
            
            #line 245 "..\..\RazorViews\HealthRecordView.cshtml"
                            j++;
                            }

#line default
#line hidden
            WriteLiteral("                    </div>\r\n");
            
            #line 247 "..\..\RazorViews\HealthRecordView.cshtml"
                }

#line default
#line hidden
            WriteLiteral("                ");
            
            #line 248 "..\..\RazorViews\HealthRecordView.cshtml"
                if (Model.Category == "Immunisation" || Model.Category == "Medication")
                {

#line default
#line hidden
            WriteLiteral("                    <div");
            WriteLiteral(" class=\"ng-isolate-scope button effeckt-button button--large--cta button--blu" +
                    "e slide-left\"");
            WriteLiteral(" id=\"Reminder\"");
            WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'Reminder?1=1\')\"");
            WriteLiteral(">\r\n                        <span");
            WriteLiteral(" class=\"label ons-button-inner\"");
            WriteLiteral(">\r\n                            <span>\r\n                                Add Remind" +
                    "er\r\n                            </span>\r\n                        </span>\r\n       " +
                    "             </div>\r\n");
            
            #line 259 "..\..\RazorViews\HealthRecordView.cshtml"
                }

#line default
#line hidden
            WriteLiteral("                <div");
            WriteLiteral(" class=\"ng-isolate-scope button effeckt-button button--large--cta button--blue " +
                    "slide-left\"");
            WriteLiteral(" id=\"Share\"");
            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            WriteLiteral(">\r\n                    <span");
            WriteLiteral(" class=\"label ons-button-inner\"");
            WriteLiteral(">\r\n                        <span>\r\n                            Share\r\n          " +
                    "              </span>\r\n                    </span>\r\n                </div>\r\n\r\n");
            
            #line 270 "..\..\RazorViews\HealthRecordView.cshtml"
                if (String.IsNullOrEmpty(Model.Provider) || Model.Provider == "Self")
                {

#line default
#line hidden
            WriteLiteral("                    <div");
            WriteLiteral(" class=\"ng-isolate-scope button effeckt-button button--large--cta button--red" +
                    " slide-left\"");
            WriteLiteral(" id=\"Delete\"");
            WriteLiteral(" onclick=\"InvokeCSharpWithAction(\'Delete?1=1\')\"");
            WriteLiteral(">\r\n                        <span");
            WriteLiteral(" class=\"label ons-button-inner\"");
            WriteLiteral(">\r\n                            <span>\r\n                                Delete\r\n  " +
                    "                          </span>\r\n                        </span>\r\n            " +
                    "        </div>\r\n");
            
            #line 278 "..\..\RazorViews\HealthRecordView.cshtml"
                }

#line default
#line hidden
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n    \r\n\r\n    </div>\r\n    </div>\r\n    \r" +
                    "\r\n");
            WriteLiteral("    <!-- ** FOOTER SHOULD BE INSIDE THE \'PAGE\' DIV AND OUTSIDE THE \'PAGE__CON" +
                    "TENT\' DIV  --> \r\n    \r\n    <div");
            WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");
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
            WriteLiteral(">\r\n                          <span>Home</span>\r\n                      </div>" +
                    "\r\n                    </button>\r\n                </div>\r\n            \r\n    " +
                    "           <div");
            WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[] {
            new System.Tuple<string, object, bool>("", (object)"ng-scope", true), 
            new System.Tuple<string, object, bool>(" ", (object)"tab-bar__item", true), 
            new System.Tuple<string, object, bool>(" ", (object)new Action<System.IO.TextWriter>(__razor_attribute_value_writer => {
                            
                            #line 295 "..\..\RazorViews\HealthRecordView.cshtml"
                             if (Model.Type == "Record")
                            {
                                WriteLiteralTo(__razor_attribute_value_writer, " ");
                                WriteLiteralTo(__razor_attribute_value_writer, "active");
                                WriteLiteralTo(__razor_attribute_value_writer, " ");
                            }
                        
                            #line default
                            #line hidden
                        }), false)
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
                    "     </div>\r\n                    </button>\r\n                </div>\r\n      " +
                    "          <div");
            WriteAttribute("class", " class=\"", "\"", new System.Tuple<string, object, bool>[] {
            new System.Tuple<string, object, bool>("", (object)"ng-scope", true), 
            new System.Tuple<string, object, bool>(" ", (object)"tab-bar__item", true), 
            new System.Tuple<string, object, bool>(" ", (object)new Action<System.IO.TextWriter>(__razor_attribute_value_writer => {
                            
                            #line 309 "..\..\RazorViews\HealthRecordView.cshtml"
                             if (Model.Type != "Record")
                            {
                                WriteLiteralTo(__razor_attribute_value_writer, " ");
                                WriteLiteralTo(__razor_attribute_value_writer, "active");
                                WriteLiteralTo(__razor_attribute_value_writer, " ");
                            }
                        
                            #line default
                            #line hidden
                        }), false)
            });
            WriteLiteral(" >\r\n                    <button");
            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            WriteLiteral(" name=\"Wellness\"");
            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            WriteLiteral(">\r\n                      <div");
            WriteLiteral(" class=\"tab\"");
            WriteLiteral("> \r\n                        <img");
            WriteLiteral(" src=\"img/icons/wellness.png\"");
            WriteLiteral(">\r\n                          <span>Wellness</span>\r\n                      </di" +
                    "v>\r\n                    </button>\r\n                </div>\r\n                " +
                    "<div");
            WriteLiteral(" class=\"ng-scope tab-bar__item\"");
            WriteLiteral(">\r\n                    <button");
            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            WriteLiteral(" name=\"Providers\"");
            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            WriteLiteral(">\r\n                      <div");
            WriteLiteral(" class=\"tab\"");
            WriteLiteral("> \r\n                        <img");
            WriteLiteral(" src=\"img/icons/providers.png\"");
            WriteLiteral(">\r\n                          <span>Network</span>\r\n                      </d" +
                    "iv>\r\n                    </button>\r\n                </div>\r\n\r\n          " +
                    "      <div");
            WriteLiteral(" class=\"ng-scope tab-bar__item\"");
            WriteLiteral(">\r\n                    <button");
            WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            WriteLiteral(" name=\"Messages\"");
            WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            WriteLiteral(">\r\n                        <div");
            WriteLiteral(" class=\"tab\"");
            WriteLiteral("> \r\n                            <img");
            WriteLiteral(" src=\"img/icons/message.png\"");
            WriteLiteral(">\r\n                            <span>Messages</span>\r\n                    " +
                    "      </div>\r\n                    </button>\r\n                </div>\r\n        " +
                    "    </div>\r\n        </div>\r\n\r\n\r\n<script");
            WriteLiteral(" language=\"javascript\"");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"js/jquery.min.js\"");
            WriteLiteral("></script>\r\n<script");
            WriteLiteral(" language=\"javascript\"");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"js/jquery.flot.js\"");
            WriteLiteral("></script>\r\n<script");
            WriteLiteral(" language=\"javascript\"");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"js/jquery.flot.pie.js\"");
            WriteLiteral("></script>\r\n<script");
            WriteLiteral(" language=\"javascript\"");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"js/jquery.flot.time.min.js\"");
            WriteLiteral("></script>\r\n<script");
            WriteLiteral(" language=\"javascript\"");
            WriteLiteral(" type=\"text/javascript\"");
            WriteLiteral(" src=\"js/jquery.flot.resize.js\"");
            WriteLiteral("></script>\r\n<script>\r\n");
            
            #line 418 "..\..\RazorViews\HealthRecordView.cshtml"
        if (Model.Category == "General" || Model.Category == "Blood Glucose" || Model.Category == "Heart Rate" || Model.Category == "Cholesterol" || Model.Category == "Weight" || Model.Category == "Sleep" || Model.Category == "Oxygen Saturation" || Model.Category == "Maximal Oxygen Consumption" || Model.Category == "Pulse Wave Velocity" || Model.Category == "6 Minute Walk Test")
        {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("var data1 = [");
            WriteLiteral("\r\n");
            
            #line 421 "..\..\RazorViews\HealthRecordView.cshtml"
                int i = 0;
                foreach (var record in filteredRecords)
                {
                    var culture = new System.Globalization.CultureInfo("en-GB");
                    DateTime date = DateTime.Parse(record.Date + ' ' + record.Description.Time, culture);
                    string value = record.Description.Reading;
                    if (Model.Category == "Cholesterol")
                    {
                        value = record.Description.Total;
                    }
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (i > 0 && i < 7)
                        {

#line default
#line hidden
            WriteLiteral("                        ");
            WriteLiteral(", ");
            WriteLiteral("\r\n");
            
            #line 437 "..\..\RazorViews\HealthRecordView.cshtml"
                        }

#line default
#line hidden
            WriteLiteral("                    ");
            WriteLiteral("[gd(");
            
            #line 438 "..\..\RazorViews\HealthRecordView.cshtml"
                        Write(date.Year);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 438 "..\..\RazorViews\HealthRecordView.cshtml"
                                  Write(date.Month);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 438 "..\..\RazorViews\HealthRecordView.cshtml"
                                                  Write(date.Day);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 438 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                Write(date.Hour);

#line default
#line hidden
            WriteLiteral(", ");
            
            #line 438 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                             Write(date.Minute);

#line default
#line hidden
            WriteLiteral("), ");
            
            #line 438 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                                                   Write(double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number.ToString(CultureInfo.InvariantCulture) : "null");

#line default
#line hidden
            WriteLiteral("]");
            WriteLiteral("\r\n");
            
            #line 439 "..\..\RazorViews\HealthRecordView.cshtml"
                        i++;
                    }
                }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("];\r\n        \r\n        var dataset = [\r\n            {\r\n                label: \"Read" +
                    "ings\",\r\n                data: data1,\r\n                color: \"#fff\",\r\n              " +
                    "  points: { fillColor: \"#fff\", show: true },\r\n                lines: { show: true }" +
                    "\r\n            }\r\n        ];\r\n        ");
            WriteLiteral("\r\n");
            
            #line 449 "..\..\RazorViews\HealthRecordView.cshtml"
        }
        else if (Model.Category == "Blood Pressure")
        {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("\r\n        var data1 = [\r\n        ");
            WriteLiteral("\r\n");
            
            #line 453 "..\..\RazorViews\HealthRecordView.cshtml"
                int i = 0;
                foreach (var record in filteredRecords)
                {
                    var culture = new System.Globalization.CultureInfo("en-GB");
                    DateTime date = DateTime.Parse(record.Date + ' ' + record.Description.Time, culture);
                    if (!String.IsNullOrEmpty(record.Description.Systolic))
                    {
                        if (i > 0 && i < 7)
                        {

#line default
#line hidden
            WriteLiteral("                        ");
            WriteLiteral(", ");
            WriteLiteral("\r\n");
            
            #line 463 "..\..\RazorViews\HealthRecordView.cshtml"
                        }

#line default
#line hidden
            WriteLiteral("                    ");
            WriteLiteral("[gd(");
            
            #line 464 "..\..\RazorViews\HealthRecordView.cshtml"
                        Write(date.Year);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 464 "..\..\RazorViews\HealthRecordView.cshtml"
                                  Write(date.Month);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 464 "..\..\RazorViews\HealthRecordView.cshtml"
                                                  Write(date.Day);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 464 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                Write(date.Hour);

#line default
#line hidden
            WriteLiteral(", ");
            
            #line 464 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                             Write(date.Minute);

#line default
#line hidden
            WriteLiteral("), ");
            
            #line 464 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                                                   Write(double.TryParse(record.Description.Systolic, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number.ToString(CultureInfo.InvariantCulture) : "null");

#line default
#line hidden
            WriteLiteral("]");
            WriteLiteral("\r\n");
            
            #line 465 "..\..\RazorViews\HealthRecordView.cshtml"
                        i++;
                    }
                }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("\r\n        ];\r\n\r\n        var data2 = [\r\n        ");
            WriteLiteral("\r\n");
            
            #line 470 "..\..\RazorViews\HealthRecordView.cshtml"
                i = 0;
                foreach (var record in filteredRecords)
                {
                    var culture = new System.Globalization.CultureInfo("en-GB");
                    DateTime date = DateTime.Parse(record.Date + ' ' + record.Description.Time, culture);
                    if (!String.IsNullOrEmpty(record.Description.Diastolic))
                    {
                        if (i > 0 && i < 7)
                        {

#line default
#line hidden
            WriteLiteral("                        ");
            WriteLiteral(", ");
            WriteLiteral("\r\n");
            
            #line 480 "..\..\RazorViews\HealthRecordView.cshtml"
                        }

#line default
#line hidden
            WriteLiteral("                    ");
            WriteLiteral("[gd(");
            
            #line 481 "..\..\RazorViews\HealthRecordView.cshtml"
                        Write(date.Year);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 481 "..\..\RazorViews\HealthRecordView.cshtml"
                                  Write(date.Month);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 481 "..\..\RazorViews\HealthRecordView.cshtml"
                                                  Write(date.Day);

#line default
#line hidden
            WriteLiteral(",");
            
            #line 481 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                Write(date.Hour);

#line default
#line hidden
            WriteLiteral(", ");
            
            #line 481 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                             Write(date.Minute);

#line default
#line hidden
            WriteLiteral("), ");
            
            #line 481 "..\..\RazorViews\HealthRecordView.cshtml"
                                                                                                   Write(double.TryParse(record.Description.Diastolic, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number.ToString(CultureInfo.InvariantCulture) : "null");

#line default
#line hidden
            WriteLiteral("]");
            WriteLiteral("\r\n");
            
            #line 482 "..\..\RazorViews\HealthRecordView.cshtml"
                        i++;
                    }
                }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("\r\n        ];\r\n\r\n        var dataset = [\r\n            {\r\n                label: \"Syst" +
                    "olic\",\r\n                data: data1,\r\n                color: \"#fff\",\r\n               " +
                    " points: { fillColor: \"#fff\", show: true },\r\n                lines: { show: true }\r" +
                    "\n            },\r\n            {\r\n                label: \"Diastolic\",\r\n                " +
                    "data: data2,\r\n                color: \"#fff\",\r\n                points: { fillColor: \"" +
                    "#fff\", show: true },\r\n                lines: { show: true }\r\n            }\r\n       " +
                    " ];\r\n        ");
            WriteLiteral("\r\n");
            
            #line 498 "..\..\RazorViews\HealthRecordView.cshtml"
        }

#line default
#line hidden
            WriteLiteral("\r\n\r\n\r\n        var dayOfWeek = [\"Sun\", \"Mon\", \"Tue\", \"Wed\", \"Thr\", \"Fri\", \"Sat\"];\r\n        \r\n        var options = {\r\n            series: {\r\n                shadowSize: 2\r\n            },\r\n            xaxes: [{\r\n                mode: \"time\",                                \r\n                color: \"white\",\r\n                position: \"bottom\",\r\n                axisLabel: \"Day of week\",\r\n                axisLabelUseCanvas: true,\r\n                axisLabelFontSizePixels: 12,\r\n                axisLabelPadding: 0,\r\n            }],\r\n            yaxis: {        \r\n                color: \"white\",\r\n                tickDecimals: 0,\r\n                axisLabelUseCanvas: true,\r\n                axisLabelFontSizePixels: 12,\r\n                axisLabelPadding: 2\r\n            },\r\n            grid: {\r\n                hoverable: true,\r\n                clickable: true,\r\n                borderWidth: 0,\r\n                mouseActiveRadius: 50,\r\n                backgroundOpacity: 0,\r\n                axisMargin: 10\r\n            }\r\n        };\r\n        \r\n    function gd(year, month, day, hour, minutes) {\r\n        return new Date(year, month - 1, day, hour, minutes, 0, 0).getTime();\r\n    }\r\n        var previousPoint = null, previousLabel = null;\r\n        var monthNames = [\"Jan\", \"Feb\", \"Mar\", \"Apr\", \"May\", \"Jun\", \"Jul\", \"Aug\", \"Sep\", \"Oct\", \"Nov\", \"Dec\"];\r\n    \r\n    var previousPoint = null;\r\n    \r\n    $(\"#medicalPlaceholder\").bind(\"plotclick\", function (event, pos, item) {\r\n    if (item) {\r\n        if (previousPoint != item.datapoint) {\r\n            previousPoint = item.datapoint;\r\n            $(\"#tooltip\").remove();\r\n            showTooltip(item.pageX, item.pageY, item.datapoint[1]);\r\n        }\r\n    } else {\r\n        $(\"#tooltip\").remove();\r\n        previousPoint = null;\r\n        $( '.dynamicData' ).css( {opacity:0});\r\n    }\r\n    });\r\n    \r\n    function showTooltip(x, y, contents) {\r\n        $( '.dynamicData' ).html('<div id=\"tooltip\">' + contents + '</div>');\r\n        $( '.dynamicData' ).css( {\r\n                position: 'absolute',\r\n                top: y - 40,\r\n                left: x - 30,\r\n                zIndex: 10000,\r\n                border: '1px solid #fdd',\r\n                padding: '2px',\r\n                'background-color': '#fee',\r\n                opacity: 0.70\r\n            });\r\n        }\r\n        $.plot($(\"#medicalPlaceholder\"), dataset, options);\r\n\r\n</script>\r\n</body>\r\n</html>\r\n\r\n\r\n");
        }
    }
}
#pragma warning restore 1591
