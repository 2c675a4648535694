using System;
using System.Globalization;
using System.Linq;

namespace Melviren.Mobile.Android.Views
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
	public class MessageView : MessageViewBase
	{
		public MessageDetails Model { get; set; }
		public override void Execute()
		{
WriteLiteral("<!doctype html>\r\n");

WriteLiteral("<html");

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

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/jquery.min.js\"");

WriteLiteral("></script>\r\n  <script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/pubnub.min.js\"");

WriteLiteral("></script>\r\n  <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\r\n\t\tvar pubnub;\r\n\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.  \r\n\t\t// All values are sent to C# as part of the querystring  \r\n\t\tfunction SendMessage() {\r\n\r\n\t\t\tvar text = SafeText($(\"#message\").val());\r\n\r\n\t\t\tpubnub.publish({\r\n                channel: \'chat-");

            #line 104 "..\..\Shared\Views\MessageView.cshtml"
          Write(UserState.LoggedInUser.ID);

            #line default
            #line hidden
WriteLiteral("-");

            #line 104 "..\..\Shared\Views\MessageView.cshtml"
                                            Write(Model.ProviderID);

            #line default
            #line hidden
WriteLiteral("\',\r\n                message: text \r\n            });\r\n            $(\"#bottom" +
"\").remove();\r\n            $(\"#MessageList\").append(\'<div class=\"message-box user-me" +
"ssage\"><div class=\"inner\"><span>\' + text + \'</span><small>\' + FormatDate(\"\") + \'" +
"</small></div></div><div id=\"bottom\">&nbsp;</div>\');\r\n            $(\"#message\").v" +
"al(\"\");\r\n            ScrollToBottom();\r\n\t\t\tlocation.href = \"hybrid:AddMessage?" +
"message=\" + SafeURLText(text)+ \"&provider=");

            #line 110 "..\..\Shared\Views\MessageView.cshtml"
                                                                Write(Model.ProviderEmail);

            #line default
            #line hidden
WriteLiteral("\";\r\n\t\t}\r\n\r\n\t\t//Scroll to the bottom of the div\r\n        function ScrollToBottom()" +
" {\r\n        \tdocument.getElementById(\"bottom\").scrollIntoView();\r\n        }\r\n\r\n\t" +
"\t// Add the text to the view and scroll it\r\n\t\tfunction AddMessageToChat(text)\r\n\t" +
"\t{\r\n\t\t\t$(\"#bottom\").remove();\r\n\r\n\t\t\tif (text.indexOf(\"Appointment \") > -1)" +
"\r\n\t\t\t{\r\n\t\t\t\ttext = \'<i class=\"fa fa-calendar\"></i>&nbsp;\' + text;\r\n\t\t\t}\r\n" +
"\t\t\t\r\n\t\t\t$(\"#MessageList\").append(\'<div class=\"message-box provider-message\"><" +
"div class=\"inner\"><span>\' + text + \'</span><small>\' + FormatDate(\"\") + \'</small></" +
"div></div><div id=\"bottom\">&nbsp;</div>\');\r\n\t\t\tScrollToBottom();\r\n\t\t}\r\n\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n\t\tfunction InvokeCSharp(elm) {\r\n\r\n\t\t\tvar action = elm.name;\r\n\r\n\t\t\tif (action === undefined)\r\n\t\t\t\taction = elm.id;\r\n\r\n\t\t\tlocation.href = \"hybrid:\" + action + \"?load=1\";\r\n\t\t}\r\n\r\n  " +
"      // Encode the text for the query string\r\n        function SafeURLText(text)\r\n        {\r\n            retur" +
"n encodeURIComponent(\'\' + text);\r\n        }\r\n      \r\n\t\t// Protect against XSS" +
"\r\n        function SafeText(text) {\r\n            text = text.replace(/[]/g" +
", \'\');\r\n            return (\'\' + text).replace(/[<>]/g, \'\');\r\n        }\r\n\r\n        // " +
"Format the JSON dates into readable strings\r\n        function FormatDate(jsonDate)" +
"\r\n        {\r\n            var date = new Date();\r\n\r\n            if (jsonDate != \"\"" +
")\r\n                date = new Date(parseInt(jsonDate.substr(6)));\r\n\r\n            var h" +
"ours = date.getHours();\r\n            var minutes = date.getMinutes();\r\n            var" +
" ampm = hours >= 12 ? \'pm\' : \'am\';\r\n            hours = hours % 12;\r\n            hour" +
"s = hours ? hours : 12; // the hour \'0\' should be \'12\'\r\n            minutes = minu" +
"tes < 10 ? \'0\' + minutes : minutes;\r\n            var strTime = hours + \':\' + minute" +
"s + \' \' + ampm;\r\n            return strTime;\r\n        }\r\n\r\n\t\t//Show the appointment" +
" booking options\r\n\t\tfunction ShowAppointmentOptions()\r\n\t\t{\r\n\t\t\t$(\"#msgSendOpt\")" +
".toggle();\r\n\t\t\t$(\"#appointmentOpt\").toggle();\r\n\t\t}\r\n\r\n\t\t// Request an Appoin" +
"tment with the provider  \r\n\t\tfunction RequestAppointment() {\r\n\r\n\t\t\tvar d = ne" +
"w Date($(\"#AppointmentDate\").val());\r\n\t\t\tvar text = \"Appointment Requested: I" +
" would like to book an appointment for \" + $(\"#AppointmentType\").val() + \" on th" +
"e \" + d.toDateString() + \" at \" + $(\"#AppointmentTime\").val() + \".\";\r\n\r\n\t\t\tpubn" +
"ub.publish({\r\n                channel: \'chat-");

            #line 153 "..\..\Shared\Views\MessageView.cshtml"
          Write(UserState.LoggedInUser.ID);

            #line default
            #line hidden
WriteLiteral("-");

            #line 153 "..\..\Shared\Views\MessageView.cshtml"
                                            Write(Model.ProviderID);

            #line default
            #line hidden
WriteLiteral("\',\r\n                message: text \r\n            });\r\n            $(\"#bottom" +
"\").remove();\r\n            $(\"#MessageList\").append(\'<div class=\"message-box user-me" +
"ssage\"><div class=\"inner\"><span><i class=\"fa fa-calendar\"></i>&nbsp;\' + text + \'</spa" +
"n><small>\' + FormatDate(\"\") + \'</small></div></div><div id=\"bottom\">&nbsp;</div>\');\r" +
"\n            $(\"#message\").val(\"\");\r\n            ScrollToBottom();\r\n\t\t\tShowAppoin" +
"tmentOptions();\r\n\t\t\tlocation.href = \"hybrid:AddMessage?message=\" + text + \"&provi" +
"der=");

            #line 159 "..\..\Shared\Views\MessageView.cshtml"
                                                        Write(Model.ProviderEmail);

            #line default
            #line hidden
WriteLiteral("\";\r\n\t\t}\r\n\t\t\t\r\n\t\t// Initialise the Pubnub service\r\n        $(document)" +
".ready(function () {\r\n\r\n            pubnub = PUBNUB.init({\r\n                pub" +
"lish_key: \'YOUR_PUBNUB_PUBLISH_KEY\',\r\n                subscribe_" +
"key: \'YOUR_PUBNUB_SUBSCRIBE_KEY\',\r\n                ssl: true\r\n         " +
"   });\r\n\r\n            //Start listening to new messages\r\n            pubnub.subscr" +
"ibe({\r\n                channel: \'chat-");

            #line 170 "..\..\Shared\Views\MessageView.cshtml"
          Write(Model.ProviderID);

            #line default
            #line hidden
WriteLiteral("-");

            #line 170 "..\..\Shared\Views\MessageView.cshtml"
                                            Write(UserState.LoggedInUser.ID);

            #line default
            #line hidden
WriteLiteral("\',\r\n                message: function (text) {\r\n                    AddMess" +
"ageToChat(SafeText(text));\r\n                }\r\n            });\r\n\r\n            Scro" +
"llToBottom();\r\n        });\r\n\t</script>\r\n</head>\r\n<body>\r\n\r\n\r\n<!-- START CHANGES" +
" -->\r\n<div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n<div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(">\r\n\r\n<!-- END CHANGES -->\r\n\r\n\r\n\t<div");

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

WriteLiteral(">\r\n\t\t\t\t\t\t<span>Back</span>\r\n\t\t\t\t\t</span>\r\n\t\t\t\t</span>\r\n\t\t\t</div" +
">\r\n\t\t</div>\r\n\t\t<div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n\t\t\t\t<h1>Message</h1>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral("> \r\n\t\t\r\n\t\t\t<div");

WriteLiteral(" class=\"back-btn ng-scope\"");

WriteLiteral(" id=\"Appointment\"");

WriteLiteral(" onclick=\"ShowAppointmentOptions()\"");

WriteLiteral(" title=\"Request an Appointment\"");

WriteLiteral(">\r\n\t\t\t\t<span");

WriteLiteral(" class=\"toolbar-button--quiet\"");

WriteLiteral(">\r\n\t\t\t\t\t<i");

WriteLiteral(" class=\"ion-calendar\"");

WriteLiteral(" style=\"font-size:24px\"");

WriteLiteral("></i>\r\n\t\t\t\t\t<span");

WriteLiteral(" class=\"label back-button__label\"");

WriteLiteral(">\r\n\t\t\t\t\t\t<span>&nbsp;&nbsp;</span>\r\n\t\t\t\t\t</span>\r\n\t\t\t\t</span>" +
"\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</div>\r\n\t<div");

WriteLiteral(" class=\"page__content div-inner\"");

WriteLiteral(">\r\n\t\t<header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">Between You and ");

            #line 208 "..\..\Shared\Views\MessageView.cshtml"
                                                                      Write(Model.ProviderName);

            #line default
            #line hidden
WriteLiteral(" </header>\r\n\t\t\r\n\t\t<div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n\t\t\t\r\n\t\t\t\r\n\t\t\t<div");

WriteLiteral(" class=\"message-box-wrapper\"");

WriteLiteral(" id=\"MessageList\"");

WriteLiteral(">\r\n\r\n");

            #line 214 "..\..\Shared\Views\MessageView.cshtml"
  
					var lastDate = DateTime.Today;

			

            #line default
            #line hidden
WriteLiteral("\r\n");

            #line 218 "..\..\Shared\Views\MessageView.cshtml"
                     foreach (Melviren.Core.Response.UserMessage m in Model.Messages) 
					{
						var messageDate = DateTime.Now;
						CultureInfo enGB = new CultureInfo("en-GB");

						DateTime.TryParse(m.Timestamp, enGB.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal, out messageDate);

						// Is the message to the provider or their response
						var messageClass = "provider";
						if (m.Sent == true)
						{
							messageClass = "user";
						}

						// If the message is from another date output the date above the message
						if (messageDate.Date != lastDate)
						{
		
							lastDate = messageDate.Date;
							
            #line default
            #line hidden
WriteLiteral("\t\t\t\t\t<div");

WriteLiteral(" class=\"date-bar\"");

WriteLiteral("><span>");

            #line 240 "..\..\Shared\Views\MessageView.cshtml"
                                    Write(messageDate.ToShortDateString());

            #line default
            #line hidden
WriteLiteral("</span></div>\r\n");

            #line 241 "..\..\Shared\Views\MessageView.cshtml"
						}

            #line default
            #line hidden
WriteLiteral("\t\t\t\t<div");

WriteAttribute("class", " class=\"", "\"", 
Tuple.Create<string, object, bool>("", "message-box", true), Tuple.Create<string, object, bool>(" ", messageClass, false), Tuple.Create<string, object, bool>("", "-message", true));

WriteLiteral(">\r\n\t\t\t\t\t<div");

WriteLiteral(" class=\"inner\"");

WriteLiteral(">\r\n\t\t\t\t\t\t<span>\r\n");

            #line 244 "..\..\Shared\Views\MessageView.cshtml"
							if (m.MessageText.StartsWith("Appointment "))
							{

            #line default
            #line hidden
WriteLiteral("<i class=\'fa fa-calendar\'></i>&nbsp;");

            #line 246 "..\..\Shared\Views\MessageView.cshtml"
							}

            #line default
            #line hidden
WriteLiteral("\t\t\t\t\t\t\t\t\t\t\r\n");

WriteLiteral("\t\t\t\t\t\t\t");

            #line 248 "..\..\Shared\Views\MessageView.cshtml"
						  Write(m.MessageText);

            #line default
            #line hidden
WriteLiteral("\r\n\t\t\t\t\t\t</span>\r\n\t\t\t\t\t\t<small>");

            #line 250 "..\..\Shared\Views\MessageView.cshtml"
                        Write(messageDate.ToShortTimeString());

            #line default
            #line hidden
WriteLiteral("</small>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</div>\r\n");

            #line 252 "..\..\Shared\Views\MessageView.cshtml"
						}

            #line default
            #line hidden
WriteLiteral("\t\t\t\t\r\n");

            #line 254 "..\..\Shared\Views\MessageView.cshtml"
					if (DateTime.Today > lastDate)
					{

            #line default
            #line hidden
WriteLiteral("\t\t\t\t<div");

WriteLiteral(" class=\"date-bar\"");

WriteLiteral("><span>");

            #line 256 "..\..\Shared\Views\MessageView.cshtml"
                      Write(lastDate.ToShortDateString());

            #line default
            #line hidden
WriteLiteral("</span></div>\r\n");

            #line 257 "..\..\Shared\Views\MessageView.cshtml"
					}

            #line default
            #line hidden
WriteLiteral("\r\n\t\t\t\t<div");

WriteLiteral(" id=\"bottom\"");

WriteLiteral(">&nbsp;</div>\r\n\t\t\t</div>\r\n\r\n\r\n\r\n\t\t</div>\r\n\t</div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"message-action\"");

WriteLiteral(" style=\"bottom:0px\"");

WriteLiteral(">\r\n\t<div");

WriteLiteral(" id=\"msgSendOpt\"");

WriteLiteral(">\r\n\t\t<textarea");

WriteLiteral(" class=\"textarea\"");

WriteLiteral(" rows=\"3\"");

WriteLiteral(" placeholder=\"Reply\"");

WriteLiteral(" id=\"message\"");

WriteLiteral("></textarea>\r\n\t\t<div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue button sl" +
"ide-left\"");

WriteLiteral(" id=\"AddMessage\"");

WriteLiteral(" onclick=\"SendMessage()\"");

WriteLiteral(">\r\n\t\t\t<span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n\t\t\t\t<span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">Send</span>\r\n\t\t\t</span>\r\n\t\t</div>\r\n\t</div>\r\n\t<div");

WriteLiteral(" id=\"appointmentOpt\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\t\t<div");

WriteLiteral(" class=\"full-page content-padded\"");

WriteLiteral(">\r\n\t\t\t<form>\r\n\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Appointment Date</header>\t\t\t\t\r\n\t\t\t<input");

WriteLiteral(" type=\"date\"");

WriteLiteral(" class=\"text-input\"");

WriteLiteral(" id=\"AppointmentDate\"");

WriteAttribute("value", " value=\'", "\'", 
Tuple.Create<string, object, bool>("", DateTime.Now.ToString("yyyy-MM-dd"), false));

WriteLiteral(">\r\n\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Appointment Time</header>\t\t\t\t\r\n\t\t\t<input");

WriteLiteral(" type=\"time\"");

WriteLiteral(" class=\"text-input\"");

WriteLiteral(" id=\"AppointmentTime\"");

WriteAttribute("value", " value=\'", "\'", 
Tuple.Create<string, object, bool>("", DateTime.Now.ToString("HH:mm"), false));

WriteLiteral(">\r\n\t\t\t<header");

WriteLiteral(" class=\"section-header\"");

WriteLiteral(">Appointment Type</header>\t\t\t\t\r\n\t\t\t<select");

WriteLiteral(" id=\"AppointmentType\"");

WriteLiteral(">\r\n                <option");

WriteLiteral(" value=\"an in person visit\"");

WriteLiteral(" selected>In Person Consultation</option>\r\n                <option");

WriteLiteral(" value=\"a telephone consultation\"");

WriteLiteral(">Telephone Consultation</option>\r\n                <option");

WriteLiteral(" value=\"a video consultation\"");

WriteLiteral(">Video Consultation</option>\r\n            </select>\r\n\t\t\t<div");

WriteLiteral(" class=\"ng-isolate-scope effeckt-button button--large--cta button--blue button sl" +
"ide-left\"");

WriteLiteral(" style=\"padding-top:4px\"");

WriteLiteral(" onclick=\"RequestAppointment()\"");

WriteLiteral(">\r\n\t\t\t\t<span");

WriteLiteral(" class=\"label ons-button-inner\"");

WriteLiteral(">\r\n\t\t\t\t\t<span");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">Request Appointment</span>\r\n\t\t\t\t</span>\r\n\t\t\t</div>\r\n\t\t\t</form>\r\n\t\t\t\t" +
"\t\t\r\n\t\t</div>\r\n\t</div>\r\n</div>\r\n\r\n<!-- ** FOOTER SHOULD BE INSIDE THE \'PAGE" +
"\' DIV AND OUTSIDE THE \'PAGE__CONTENT\' DIV  --> \r\n\r\n<div");

WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\t\t\t<div");

WriteLiteral(" class=\"tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button\"");

WriteLiteral(" name=\"Home\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/home.png\"");

WriteLiteral(">\r\n                <span>Home</span>\r\n            </div>\r\n        </button>" +
"\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Records\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/medical.png\"");

WriteLiteral(">\r\n                <span>Health</span>\r\n            </div>\r\n        </button>" +
"\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Wellness\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/wellness.png\"");

WriteLiteral(">\r\n                <span>Wellness</span>\r\n            </div>\r\n        </butt" +
"on>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Providers\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/providers.png\"");

WriteLiteral(">\r\n                <span>Network</span>\r\n            </div>\r\n        </button" +
">\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item active\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Messages\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/message.png\"");

WriteLiteral(">\r\n                <span>Messages</span>\r\n            </div>\r\n        </butt" +
"on>\r\n    </div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n</body>\r\n</html>\r\n");
		}
	}
}
