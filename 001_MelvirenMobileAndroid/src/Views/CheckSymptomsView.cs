namespace Melviren.Mobile.Android.Views
{
    using System;
    
    #line default
    #line hidden
    using System.Globalization;
    
    using Melviren.Core.Response;
    
    #line default
    #line hidden
    using Melviren.Mobile.Android.Models;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
    public class CheckSymptomsView : CheckSymptomsViewBase
    {

        #line hidden

        public override void Execute()
        {
            WriteLiteral("<!doctype html>\r\n<html");

WriteLiteral(" lang=\"en\"");

WriteLiteral(" ng-app=\"app\"");

WriteLiteral(">\r\n<head>\r\n    <meta");

WriteLiteral(" charset=\"utf-8\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"apple-mobile-web-app-capable\"");

WriteLiteral(" content=\"yes\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"mobile-web-app-capable\"");

WriteLiteral(" content=\"yes\"");

WriteLiteral(">\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, initial-scale=1\"");

WriteLiteral(">\r\n    <title>Melviren</title>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"lib/onsen/css/onsenui.css\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"css/app.css\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"css/onsen-css-components.css\"");

WriteLiteral(">\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"css/style.css\"");

WriteLiteral(" />\r\n    <script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/jquery.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">var currentState = \'Start\';\r\n\r\n// This javascript method calls C# by setting the b" +
"rowser\r\n// to a URL with a custom scheme that is registered in C#.\r\n// All val" +
"ues are sent to C# as part of the querystring\r\nfunction InvokeCSharpWithFormVal" +
"ues(elm) {\r\n            var qs = \"\";\r\n            var elms = document.forms[0]." +
"elements;\r\n\r\n            for (var i = 0; i < elms.length; i++) {\r\n              " +
"  qs += \"&\" + elms[i].name + \"=\" + elms[i].value;\r\n            }\r\n\r\n            " +
"if (elms.length > 0)\r\n                qs = qs.substring(1);\r\n\r\n            loc" +
"ation.href = \"hybrid:\" + elm + \"?\" + qs;\r\n}\r\n\r\n// This javascript method calls" +
" C# by setting the browser\r\n// to a URL with a custom scheme that is registered" +
" in C#.\r\nfunction InvokeCSharp(elm) {\r\n\r\n            var action = elm.name;\r\n\r\n " +
"           if (action === undefined)\r\n                action = elm.id;\r\n\r\n    " +
"        location.href = \"hybrid:\" + action + \"?load=1\";\r\n}\r\n\r\n// This javascrip" +
"t method calls C# by setting the browser\r\n// to a URL with a custom scheme tha" +
"t is registered in C#.\r\nfunction InvokeCSharpWithAction(action) {\r\n            l" +
"ocation.href = \"hybrid:\" + action;\r\n}\r\n\r\n//Scroll to the bottom of the div\r\nfun" +
"ction ScrollToBottom() {\r\n            document.getElementById(\"bottom\").scrollIn" +
"toView();\r\n}\r\n\r\n// Add the text to the view and scroll it\r\nfunction AddMessageTo" +
"Chat(text, command) {\r\n            $(\"#bottom\").remove();\r\n            $(\"#Messag" +
"eList\").append(\'<div class=\"message-box provider-message\"><div class=\"inner\"><" +
"span>\' + text + \'</span><small>\' + FormatDate(\"\") + \'</small></div></div><div i" +
"d=\"bottom\">&nbsp;</div>\');\r\n\r\n            //Check which buttons we need to show" +
"\r\n            if (command === \'OldChecker\') {\r\n                $(\"#msgSendOpt\"" +
").hide();\r\n                $(\"#nextOpt\").hide();\r\n                $(\"#selectSympt" +
"oms\").show();\r\n            }\r\n            else if (command === \'ConfirmSelection" +
"\' || command === \'GetOtherSymptoms\') {\r\n                $(\"#msgSendOpt\").hide(" +
");\r\n                $(\"#nextOpt\").show();\r\n                $(\"#selectSymptoms\").h" +
"ide();\r\n            }\r\n            else {\r\n                $(\"#msgSendOpt\").show" +
"();\r\n                $(\"#nextOpt\").hide();\r\n                $(\"#selectSymptoms\").h" +
"ide();\r\n            }\r\n\r\n            currentState = command;\r\n            Scroll" +
"ToBottom();\r\n}\r\n\r\n//Move to the next stage of the bot depending on the curren" +
"t state\r\nfunction MoveNext() {\r\n            var selections = \'\';\r\n\r\n            " +
"//Get the checkboxes that have been checked\r\n            $(\"input:checkbox[name=" +
"\" + currentState + \"]:checked\").each(function() {\r\n\r\n                try {\r\n    " +
"                selections += $(this).val() + \',\';\r\n                }\r\n          " +
"      catch (ex) {\r\n\r\n                }\r\n\r\n            });\r\n\r\n            locatio" +
"n.href = \"hybrid:HBParseSymptoms?UserInput=&selections=\" + selections;\r\n}\r\n\r\n//S" +
"end the message\r\nfunction SendMessage() {\r\n            var text = SafeText($(" +
"\"#message\").val());\r\n\r\n            $(\"#bottom\").remove();\r\n            $(\"#Messa" +
"geList\").append(\'<div class=\"message-box user-message\"><div class=\"inner\"><span>" +
"\' + text + \'</span><small>\' + FormatDate(\"\") + \'</small></div></div><div id=\"bottom" +
"\">&nbsp;</div>\');\r\n            $(\"#message\").val(\"\");\r\n            ScrollToBotto" +
"m();\r\n            location.href = \"hybrid:HBParseSymptoms?UserInput=\" + encodeURIComponent(text) + \"&se" +
"lections=\";\r\n}\r\n\r\n// Protect against XSS\r\nfunction SafeText(text) {\r\n         " +
"   return (\'\' + text).replace(/[<>]/g, \'\');\r\n}\r\n\r\n// Format the JSON dates into" +
" readable strings\r\nfunction FormatDate(jsonDate) {\r\n            var date = new Dat" +
"e();\r\n\r\n            if (jsonDate != \"\")\r\n                date = new Date(parseInt(" +
"jsonDate.substr(6)));\r\n\r\n            var hours = date.getHours();\r\n            var mi" +
"nutes = date.getMinutes();\r\n            var ampm = hours >= 12 ? \'pm\' : \'am\';\r\n     " +
"       hours = hours % 12;\r\n            hours = hours ? hours : 12; // the hour \'" +
"0\' should be \'12\'\r\n            minutes = minutes < 10 ? \'0\' + minutes : minutes;\r\n " +
"           var strTime = hours + \':\' + minutes + \' \' + ampm;\r\n            return s" +
"trTime;\r\n}\r\n\r\n//Show the old symptom checker interface\r\nfunction SelectSymptom" +
"s() {\r\n            $(\"#selectSymptoms\").hide();\r\n            $(\"#msgSendOpt\").hide(" +
");\r\n            $(\"#Healthbot\").hide();\r\n            $(\"#oldChecker\").show();\r\n   " +
"         $(\"#footer\").show();\r\n}</script>\r\n</head>\r\n<body>\r\n\r\n    <!-- START C" +
"HANGES -->\r\n    <div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(">\r\n            <!-- END CHANGES -->\r\n            <div");

WriteLiteral(" class=\"navigation-bar\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"left navigation-bar__left\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"back-btn ng-scope\"");

WriteLiteral(" id=\"Back\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"toolbar-button--quiet\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"ion-ios7-arrow-back ons-back-button__icon\"");

WriteLiteral("></i>\r\n                            <span");

WriteLiteral(" class=\"label back-button__label\"");

WriteLiteral(">\r\n                                <span>Back</span>\r\n                            " +
"</span>\r\n                        </span>\r\n                    </div>\r\n            " +
"    </div>\r\n                <div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n                    <h1>Check Symptoms</h1>\r\n                </div>\r\n      " +
"          <div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"button button--quiet\"");

WriteLiteral(" id=\"HealthAZ\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n                            <span>Health A-Z</span>\r\n                        </s" +
"pan>\r\n                    </div> \r\n                </div>\r\n            </div>\r\n   " +
"         <div");

WriteLiteral(" class=\"page__content div-inner\"");

WriteLiteral(" id=\"Healthbot\"");

WriteLiteral(">\r\n                <header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">Healthbot </header>\r\n                <div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" class=\"message-box-wrapper\"");

WriteLiteral(" id=\"MessageList\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"message-box provider-message\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"inner\"");

WriteLiteral(">\r\n                                <span>\r\n");

WriteLiteral("                                    ");

                               Write(Healthbot.NextMessage);

#line default
#line hidden

WriteLiteral("\r\n                                </span>\r\n                                <small>");

                                   Write(DateTime.Now.ToShortTimeString());

#line default
#line hidden

WriteLiteral("</small>\r\n                            </div>\r\n                        </div>\r\n  " +
"                      <div");

WriteLiteral(" id=\"bottom\"");

WriteLiteral(">&nbsp;</div>\r\n                    </div>\r\n                </div>\r\n           " +
" </div>\r\n            <div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(" id=\"oldChecker\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                <header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">  Find Out More About Your Condition</header>\r\n                <div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n                    <form>\r\n                        <p");

WriteLiteral(" style=\"font-size: 12px;\"");

WriteLiteral(">Confirm a few details about yourself.</p>\r\n                        <header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(" style=\"padding-top:0px\"");

WriteLiteral(">Gender</header>\r\n                        <select");

WriteLiteral(" name=\"gender\"");

WriteLiteral(">\r\n                            <option");

WriteLiteral(" value=\"Female\"");

WriteLiteral(" ");

                                                   Write(UserState.LoggedInUser.Gender == "Female" ? "selected" : "");

#line default
#line hidden

WriteLiteral(">Female</option>\r\n                            <option");

WriteLiteral(" value=\"Male\"");

WriteLiteral(" ");

                                                 Write(UserState.LoggedInUser.Gender == "Male" ? "selected" : "");

#line default
#line hidden

WriteLiteral(">Male</option>\r\n                        </select>\r\n                        <h" +
"eader");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Year of Birth</header>\r\n");

                         
                            var dob = DateTime.Now.AddYears(-30);
                            if (!DateTime.TryParse(UserState.LoggedInUser.DateOfBirth, new CultureInfo("en-GB").DateTimeFormat, DateTimeStyles.AssumeLocal, out dob))
                                dob = DateTime.Now.AddYears(-30);
                        

#line default
#line hidden

WriteLiteral("\r\n                        <select");

WriteLiteral(" name=\"yob\"");

WriteLiteral(">\r\n");

                           
                                for (int x = DateTime.Now.Year; x >= DateTime.Now.Year - 100; x--)
                                {


#line default
#line hidden

WriteLiteral("                            <option");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)(x), false)});

WriteLiteral(" ");

                                                 Write(x == dob.Year ? "selected" : "");

#line default
#line hidden

WriteLiteral(">");

                                                               Write(x);

#line default
#line hidden

WriteLiteral("</option>\r\n");

                                }
                            

#line default
#line hidden

WriteLiteral("                        </select>\r\n                        <p");

WriteLiteral(" style=\"font-size: 12px;\"");

WriteLiteral(">What are your symptoms? For the best results possible, select your most importa" +
"nt, early symptoms.</p>\r\n                        <header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(" style=\"padding:0px\"");

WriteLiteral(">Symptoms</header>\r\n                        <select");

WriteLiteral(" name=\"symptoms1\"");

WriteLiteral(">\r\n                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">Select Symptom</option>\r\n");

                             
                                foreach (var item in UserState.Symptoms)
                                {


#line default
#line hidden

WriteLiteral("                            <option");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)(item.ID), false)});

WriteLiteral(">");

                                                        Write(item.Name);

#line default
#line hidden

WriteLiteral("</option>\r\n");

                                }
                            

#line default
#line hidden

WriteLiteral("                        </select>\r\n                        <select");

WriteLiteral(" name=\"symptoms2\"");

WriteLiteral(" style=\"margin-top:4px\"");

WriteLiteral(">\r\n                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">Select Symptom</option>\r\n");

                             
                                foreach (var item in UserState.Symptoms)
                                {


#line default
#line hidden

WriteLiteral("                            <option");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)(item.ID), false)});

WriteLiteral(">");

                                                        Write(item.Name);

#line default
#line hidden

WriteLiteral("</option>\r\n");

                                }
                            

#line default
#line hidden

WriteLiteral("                        </select>\r\n                        <select");

WriteLiteral(" name=\"symptoms3\"");

WriteLiteral(" style=\"margin-top:4px\"");

WriteLiteral(">\r\n                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">Select Symptom</option>\r\n");

                             
                                foreach (var item in UserState.Symptoms)
                                {


#line default
#line hidden

WriteLiteral("                            <option");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)(item.ID), false)});

WriteLiteral(">");

                                                        Write(item.Name);

#line default
#line hidden

WriteLiteral("</option>\r\n");

                                }
                            

#line default
#line hidden

WriteLiteral("                        </select>\r\n                        <select");

WriteLiteral(" name=\"symptoms4\"");

WriteLiteral(" style=\"margin-top:4px\"");

WriteLiteral(">\r\n                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">Select Symptom</option>\r\n");

                             
                                foreach (var item in UserState.Symptoms)
                                {


#line default
#line hidden

WriteLiteral("                            <option");

WriteAttribute("value", " value=\"", "\"", new System.Tuple<string, object, bool>[]{System.Tuple.Create<string, object, bool>("", (object)(item.ID), false)});

WriteLiteral(">");

                                                        Write(item.Name);

#line default
#line hidden

WriteLiteral("</option>\r\n");

                                }
                            

#line default
#line hidden

WriteLiteral("                        </select>\r\n                    </form>\r\n                    <div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue butto" +
"n slide-left\"");

WriteLiteral(" onclick=\"InvokeCSharpWithFormValues(\'CheckSymptoms\')\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa fa-stethoscope\"");

WriteLiteral("></i>\r\n                            <span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">  Get Diagnoses</span>\r\n                        </span>\r\n                    </div" +
">\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"message-action\"");

WriteLiteral(" style=\"bottom:0px\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"msgSendOpt\"");

WriteLiteral(">\r\n                <textarea");

WriteLiteral(" class=\"textarea\"");

WriteLiteral(" rows=\"3\"");

WriteLiteral(" placeholder=\"Reply\"");

WriteLiteral(" id=\"message\"");

WriteLiteral("></textarea>\r\n                <div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue butto" +
"n slide-left\"");

WriteLiteral(" id=\"AddMessage\"");

WriteLiteral(" onclick=\"SendMessage()\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">Send</span>\r\n                    </span>\r\n                </div>\r\n           " +
" </div>\r\n            <div");

WriteLiteral(" id=\"selectSymptoms\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue butto" +
"n slide-left\"");

WriteLiteral(" style=\"padding-top:4px\"");

WriteLiteral(" onclick=\"SelectSymptoms()\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">Select Symptoms</span>\r\n                        </span>\r\n                    <" +
"/div>\r\n\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" id=\"nextOpt\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue butto" +
"n slide-left\"");

WriteLiteral(" style=\"padding-top:4px\"");

WriteLiteral(" onclick=\"MoveNext()\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">Next</span>\r\n                        </span>\r\n                    </div>\r\n" +
"\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</body>" +
"\r\n</html>\r\n");
        }
    }
}
#pragma warning restore 1591
