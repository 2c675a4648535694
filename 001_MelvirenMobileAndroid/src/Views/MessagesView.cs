using System;
namespace Melviren.Mobile.Android.Views
{
using System;
using Melviren.Core;
using Melviren.Core.Response;
using Melviren.Mobile.Android;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
    public class MessagesView : HealthRecordsViewBase
    {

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

WriteLiteral(">\r\n\t\t\t\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to" +
 " a URL with a custom scheme that is registered in C#.  \r\n\t\t// All values are " +
"sent to C# as part of the querystring  \r\n\t\tfunction InvokeCSharpWithFormValu" +
"es(elm) {\r\n\t\t\tvar qs = \"\";\r\n\t\t\tvar elms = elm.form.elements;\r\n\r\n\t\t\tfo" +
"r (var i = 0; i < elms.length;i++) {\r\n\t\t\t\tqs += \"&\" + elms[i].name + \"=\" +" +
" elms[i].value;\r\n\t\t\t}\r\n\r\n\t\t\tif (elms.length > 0) \r\n\t\t\t\tqs = qs.substring" +
"(1);\r\n\r\n\t\t\tlocation.href = \"hybrid:\" + elm.name + \"?\" + qs;\r\n\t\t}\r\n\r\n\t\t/" +
"/ This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a" +
" custom scheme that is registered in C#.    \r\n\t\tfunction InvokeCSharp(elm) {" +
"\r\n\r\n\t\t\tvar action = elm.name;\r\n\r\n\t\t\tif (action === undefined)\r\n\t\t\t\tacti" +
"on = elm.id;\r\n\r\n\t\t\tlocation.href = \"hybrid:\" + action + \"?load=1\";\r\n\t\t}\r" +
"\n\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t// to a URL" +
" with a custom scheme that is registered in C#.    \r\n\t\tfunction InvokeCSharpW" +
"ithAction(action) {\r\n\t\t\tlocation.href = \"hybrid:\" + action;\r\n\t\t}\r\n\t</scrip" +
"t>\r\n</head>\r\n\r\n<body>\r\n\r\n<!-- START CHANGES -->\r\n<div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n<div");

WriteLiteral(" class=\"page__content ons-page-inner\"");

WriteLiteral(">\r\n<!--  END CHANGES -->\r\n\r\n  \t\t\t<div");

WriteLiteral(" class=\"navigation-bar\"");

WriteLiteral(">\r\n  \t\t\t\t<div");

WriteLiteral(" class=\"left navigation-bar__left\"");

WriteLiteral(">&nbsp;</div>\r\n\t\t\t\t<div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n\t\t\t\t\t<h1>Messages</h1>\r\n\t\t\t\t</div>\r\n\t\t  \t\t<div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral("> \r\n\t\t\t  \t\t&nbsp;\r\n\t\t\t  \t</div>\r\n\t\t\t</div>\r\n\r\n\r\n\t<header");

WriteLiteral(" class=\"page-title-header\"");

WriteLiteral(">\t\r\n\t\tYour Messages\r\n\t</header>\r\n\t<div");

WriteLiteral(" class=\"medical-tab-bar\"");

WriteLiteral(">\r\n\t\t<div");

WriteLiteral(" class=\"tab active\"");

WriteLiteral(" id=\"PTab\"");

WriteLiteral(" onclick=\"$(\'#FList\').hide();$(\'#PList\').show();$(this).addClass(\'active\')" +
";$(\'#FTab\').removeClass(\'active\')\"");

WriteLiteral(">\r\n\t\t\t<span>Providers</span>\r\n\t\t</div>\r\n\t\t<div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(" id=\"FTab\"");

WriteLiteral(" onclick=\"$(\'#FList\').show();$(\'#PList\').hide();$(this).addClass(\'active\')" +
";$(\'#PTab\').removeClass(\'active\')\"");

WriteLiteral(">\r\n\t\t\t<span>Friends</span>\r\n\t\t</div>\r\n\t</div>\r\n\t<div");

WriteLiteral(" class=\"list ons-list-inner\"");

WriteLiteral(" id=\"PList\"");

WriteLiteral(">\r\n\t\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(">\r\n\t\t\t\t<div");

WriteLiteral(" class=\"row ons-row-inner\"");

WriteAttribute("onclick", " onclick=\"", "\"", new Tuple<string, object, bool>[]{Tuple.Create<string, object, bool>("", (object)"InvokeCSharpWithAction(\'LoadMessage?Id=", true), Tuple.Create<string, object, bool>("", (object)System.Guid.Empty.ToString(), false), Tuple.Create<string, object, bool>("", (object)"\')", true)});

WriteLiteral(">\r\n\t\t\t\t\t<div");

WriteLiteral(" width=\"45px\"");

WriteLiteral(" class=\"col ons-col-inner\"");

WriteLiteral(" style=\"-webkit-box-flex: 0; flex: 0 0 45px; max-width: 45px;\"");

WriteLiteral("> \r\n\t\t\t\t\t\t<div");

WriteLiteral(" class=\"tooth\"");

WriteLiteral(" style=\"margin-left: 5px;background-image: url(\'img/icons/icon_Consultant.png" +
"\');\"");

WriteLiteral("></div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t<div");

WriteLiteral(" class=\"col ons-col-inner\"");

WriteLiteral("> \r\n\t\t\t\t\t\t<span>\r\n\t\t\t\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">Melviren</span>\t\r\n\t\t\t\t\t\t</span>\t \r\n\t\t\t\t\t</div>\r\n\t\t\t\t</div>\r\n\t" +
"\t\t</div>\r\n");
          int counter = 0; 

WriteLiteral("\r\n");
  
                foreach (var item in UserState.HealthProviders.Providers)
                {
                    try
                    {
                        var cssClass = item.ProviderType?.Replace(" ", string.Empty) ?? "Consultant";
                

WriteLiteral("                <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row ons-row-inner\"");

WriteAttribute("onclick", " onclick=\"", "\"", new Tuple<string, object, bool>[]{Tuple.Create<string, object, bool>("", (object)"InvokeCSharpWithAction(\'LoadMessage?Id=", true), Tuple.Create<string, object, bool>("", (object)item.ID, false), Tuple.Create<string, object, bool>("", (object)"\')", true)});

WriteLiteral(">\r\n                        <div");

WriteLiteral(" width=\"45px\"");

WriteLiteral(" class=\"col ons-col-inner\"");

WriteLiteral(" style=\"-webkit-box-flex: 0; flex: 0 0 45px; max-width: 45px;\"");

WriteLiteral("> \r\n                            <div");

WriteLiteral(" class=\"tooth\"");

WriteAttribute("style", " style=\"", "\"", new Tuple<string, object, bool>[]{Tuple.Create<string, object, bool>("", (object)"margin-left:", true), Tuple.Create<string, object, bool>(" ", (object)"5px;background-image:", true), Tuple.Create<string, object, bool>(" ", (object)"url(\'img/icons/icon_", true), Tuple.Create<string, object, bool>("", (object)cssClass, false), Tuple.Create<string, object, bool>("", (object)".png\');", true)});

WriteLiteral("></div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"col ons-col-inner\"");

WriteLiteral("> \r\n                            <span>\r\n                                <span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">");

                                               Write(item.Name);


WriteLiteral("</span>  \r\n                            </span>  \r\n                        </div>\r\n  " +
"                  </div>\r\n                </div> \r\n");
                    }
                    catch
                    {

                    }
                    counter++;
                }
            


WriteLiteral("\t</div>\r\n\r\n\t<div");

WriteLiteral(" id=\"FList\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\t\t<div");

WriteLiteral(" class=\"list ons-list-inner\"");

WriteLiteral(">\r\n");
  
                counter = 0;

WriteLiteral("\r\n");
                foreach (var item in UserState.Friends.Friends)
                {
                

WriteLiteral("\t\t\t\t<div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteLiteral(">\r\n\t\t\t\t\t<div");

WriteLiteral(" class=\"row ons-row-inner\"");

WriteAttribute("onclick", " onclick=\"", "\"", new Tuple<string, object, bool>[]{Tuple.Create<string, object, bool>("", (object)"InvokeCSharpWithAction(\'LoadMessage?Id=", true), Tuple.Create<string, object, bool>("", (object)item.ID, false), Tuple.Create<string, object, bool>("", (object)"\')", true)});

WriteLiteral(">\r\n\t\t\t\t\t\t<div");

WriteLiteral(" width=\"45px\"");

WriteLiteral(" class=\"col ons-col-inner\"");

WriteLiteral(" style=\"-webkit-box-flex: 0; flex: 0 0 45px; max-width: 45px;\"");

WriteLiteral("> \r\n\t\t\t\t\t\t\t<div");

WriteLiteral(" class=\"tooth\"");

WriteAttribute("style", " style=\"", "\"", new Tuple<string, object, bool>[]{Tuple.Create<string, object, bool>("", (object)"margin-left:", true), Tuple.Create<string, object, bool>(" ", (object)"5px;background-image:", true), Tuple.Create<string, object, bool>(" ", (object)"url(\'https://app.healthportal.example/", true), Tuple.Create<string, object, bool>("", (object)item.Photo, false), Tuple.Create<string, object, bool>("", (object)"\');", true)});

WriteLiteral("></div>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div");

WriteLiteral(" class=\"col ons-col-inner\"");

WriteLiteral("> \r\n\t\t\t\t\t\t\t<span>\r\n\t\t\t\t\t\t\t\t<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">");

                                               Write(item.Name);


WriteLiteral("</span>\t\r\n\t\t\t\t\t\t\t</span>\t \r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</" +
"div>\r\n");
                   counter++;
                }
            

WriteLiteral("\r\n\t\t</div>\r\n\r\n\t</div>\r\n</div>\r\n<!-- ** FOOTER SHOULD BE INSIDE THE \'PAGE" +
"\' DIV AND OUTSIDE THE \'PAGE__CONTENT\' DIV  --> \r\n\t<div");

WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");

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

WriteLiteral(">\r\n                <span>Home</span>\r\n            </div>\r\n        </butto" +
"n>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Records\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/medical.png\"");

WriteLiteral(">\r\n                <span>Health</span>\r\n            </div>\r\n        </butto" +
"n>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Wellness\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/wellness.png\"");

WriteLiteral(">\r\n                <span>Wellness</span>\r\n            </div>\r\n        </butto" +
"n>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Providers\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/providers.png\"");

WriteLiteral(">\r\n                <span>Network</span>\r\n            </div>\r\n        </butto" +
"n>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item active\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Messages\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/message.png\"");

WriteLiteral(">\r\n                <span>Messages</span>\r\n            </div>\r\n        </butto" +
"n>\r\n    </div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n<script");

WriteLiteral(" language=\"javascript\"");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"js/jquery.min.js\"");

WriteLiteral("></script>\r\n</body>\r\n</html>\r\n");

        }
    }
}
