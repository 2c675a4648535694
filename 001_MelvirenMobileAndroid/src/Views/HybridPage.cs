using System.Net;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// Markup shared by the plain views, written through WriteLiteral: the head with the style
    /// sheets and hybrid scripts of the existing views, the navigation bar, buttons, form fields
    /// and the tab bar. Every hybrid link carries a '?', because the activities read the part
    /// after it unchecked. Data that goes in here is HTML-encoded, as Write does.
    /// </summary>
    internal static class HybridPage
    {
        const string Head = @"<!doctype html>
<html lang=""en"">
<head>
  <meta charset=""utf-8"">
  <meta name=""apple-mobile-web-app-capable"" content=""yes"">
  <meta name=""mobile-web-app-capable"" content=""yes"">
  <meta name=""viewport"" content=""width=device-width, initial-scale=1"">
  <title>Melviren</title>
  <link rel=""stylesheet"" href=""lib/onsen/css/onsenui.css"">
  <link rel=""stylesheet"" href=""css/app.css""/>
  <link rel=""stylesheet"" href=""css/onsen-css-components.css"">
  <link rel=""stylesheet"" href=""css/style.css""/>
  <script type=""text/javascript"">
    // This javascript method calls C# by setting the browser
    // to a URL with a custom scheme that is registered in C#.
    // All values of the first form are sent to C# as part of the querystring
    function InvokeCSharpWithFormValues(elm) {
      var qs = """";
      var elms = document.forms[0].elements;

      for (var i = 0; i < elms.length;i++) {
        qs += ""&"" + elms[i].name + ""="" + encodeURIComponent(elms[i].value);
      }

      if (elms.length > 0)
        qs = qs.substring(1);

      location.href = ""hybrid:"" + elm + ""?"" + qs;
    }

    // This javascript method calls C# by setting the browser
    // to a URL with a custom scheme that is registered in C#.
    function InvokeCSharp(elm) {

      var action = elm.name;

      if (action === undefined)
        action = elm.id;

      location.href = ""hybrid:"" + action + ""?load=1"";
    }

    // This javascript method calls C# by setting the browser
    // to a URL with a custom scheme that is registered in C#.
    function InvokeCSharpWithAction(action) {
      location.href = ""hybrid:"" + action;
    }
  </script>
</head>
<body>
";

        const string TabBar = @"<div class=""tab-bar ons-tab-bar__footer"">
  <div class=""tab-bar__item""><button class=""tab-bar__button"" name=""Home"" onclick=""InvokeCSharp(this)""><div class=""tab""><img src=""img/icons/home.png""><span>Home</span></div></button></div>
  <div class=""tab-bar__item""><button class=""tab-bar__button"" name=""Records"" onclick=""InvokeCSharp(this)""><div class=""tab""><img src=""img/icons/medical.png""><span>Health</span></div></button></div>
  <div class=""tab-bar__item""><button class=""tab-bar__button"" name=""Wellness"" onclick=""InvokeCSharp(this)""><div class=""tab""><img src=""img/icons/wellness.png""><span>Wellness</span></div></button></div>
  <div class=""tab-bar__item""><button class=""tab-bar__button"" name=""Providers"" onclick=""InvokeCSharp(this)""><div class=""tab""><img src=""img/icons/providers.png""><span>Network</span></div></button></div>
  <div class=""tab-bar__item""><button class=""tab-bar__button"" name=""Messages"" onclick=""InvokeCSharp(this)""><div class=""tab""><img src=""img/icons/message.png""><span>Messages</span></div></button></div>
</div>
";

        /// <summary>
        /// The head, the page and its navigation bar, with a Back button (action "Back") on the
        /// left when back is true; opens the content div that End closes.
        /// </summary>
        public static string Start(string title, bool back)
        {
            string left = back
                ? "<div class=\"back-btn\" id=\"Back\" onclick=\"InvokeCSharp(this)\"><span class=\"toolbar-button--quiet\"><i class=\"ion-ios7-arrow-back ons-back-button__icon\"></i><span class=\"label back-button__label\"><span>Back</span></span></span></div>"
                : "&nbsp;";

            return Head
                + "<div class=\"page\">\n<div class=\"page__content ons-page-inner\">\n"
                + "  <div class=\"navigation-bar\">\n"
                + "    <div class=\"left navigation-bar__left\">" + left + "</div>\n"
                + "    <div class=\"center navigation-bar__title navigation-bar__center\"><h1>" + title + "</h1></div>\n"
                + "    <div class=\"right navigation-bar__right\">&nbsp;</div>\n"
                + "  </div>\n"
                + "  <div class=\"page__content ons-page-inner full-page content-padded\">\n";
        }

        /// <summary>Closes the page, then the tab bar (Home, Records, Wellness, Providers, Messages) when tabs is true.</summary>
        public static string End(bool tabs)
        {
            return "  </div>\n</div>\n</div>\n" + (tabs ? TabBar : "") + "</body>\n</html>\n";
        }

        /// <summary>A button whose id is the action, sent as "hybrid:Action?load=1".</summary>
        public static string Button(string action, string label)
        {
            return "<div class=\"effeckt-button button--large--cta button--blue button\" id=\"" + action + "\" onclick=\"InvokeCSharp(this)\"><span class=\"label ons-button-inner\">" + label + "</span></div><br/>\n";
        }

        /// <summary>A button that sends the first form as "hybrid:Action?name=value&amp;...".</summary>
        public static string FormButton(string action, string label)
        {
            return "<div class=\"effeckt-button button--large--cta button--blue button\" onclick=\"InvokeCSharpWithFormValues('" + action + "')\"><span class=\"label ons-button-inner\">" + label + "</span></div><br/>\n";
        }

        /// <summary>The form every form view posts; it never submits itself.</summary>
        public const string FormStart = "<form onsubmit=\"return false\">\n";

        public const string FormEnd = "</form>\n";

        /// <summary>A labelled input without a value.</summary>
        public static string Field(string label, string type, string name)
        {
            return "<header class=\"section-header\">" + label + "</header>\n<input type=\"" + type + "\" class=\"text-input\" name=\"" + name + "\">\n";
        }

        /// <summary>The five one-digit inputs PIN1 to PIN5.</summary>
        public static string PinFields()
        {
            string pins = "<header class=\"section-header\">PIN</header>\n<div class=\"pin\">";
            for (int i = 1; i <= 5; i++)
            {
                pins += "<input type=\"password\" class=\"text-input\" name=\"PIN" + i + "\" maxlength=\"1\" size=\"1\" inputmode=\"numeric\" pattern=\"[0-9]*\">";
            }
            return pins + "</div>\n";
        }

        /// <summary>A labelled value.</summary>
        public static string Row(string label, object value)
        {
            return "<header class=\"section-header\">" + label + "</header>\n<p>" + WebUtility.HtmlEncode(value?.ToString()) + "</p>\n";
        }

        /// <summary>A list entry that opens "hybrid:" + link, with a title and a description.</summary>
        public static string LinkItem(string link, string title, string description)
        {
            return "<a class=\"list__item ons-list-item-inner list__item--chevron\" href=\"hybrid:" + link + "\"><span><span class=\"item-title\">"
                + WebUtility.HtmlEncode(title) + "</span> <span class=\"item-des\">" + WebUtility.HtmlEncode(description) + "</span></span></a>\n";
        }

        /// <summary>Opens a list under a header.</summary>
        public static string ListStart(string header)
        {
            return "<div class=\"list ons-list-inner\">\n<div class=\"list__header ons-list-header-inner\">" + header + "</div>\n";
        }

        public const string ListEnd = "</div>\n";
    }
}
