#pragma warning disable 1591

namespace Melviren.Mobile.Android.Views
{
    #line 2 "..\..\Views\HealthRecordsView.cshtml"
using System;

#line default
#line hidden
    #line 3 "..\..\Views\HealthRecordsView.cshtml"
using System.Collections.Generic;

#line default
#line hidden
    #line 4 "..\..\Views\HealthRecordsView.cshtml"
using System.Linq;

#line default
#line hidden
    #line 5 "..\..\Views\HealthRecordsView.cshtml"

#line default
#line hidden
    #line 6 "..\..\Views\HealthRecordsView.cshtml"

#line default
#line hidden
    #line 7 "..\..\Views\HealthRecordsView.cshtml"

#line default
#line hidden
    #line 8 "..\..\Views\HealthRecordsView.cshtml"
using System.Globalization;

#line default
#line hidden
    #line 9 "..\..\Views\HealthRecordsView.cshtml"
    using Melviren.Core.Response;

#line default
#line hidden
    #line 10 "..\..\Views\HealthRecordsView.cshtml"
     
    #pragma warning restore 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.533")]
    public class HealthRecordsView : HealthRecordsViewBase
    {
#line hidden
        #pragma warning disable 1591
        public System.Collections.Generic.List<Melviren.Core.Response.Record> Model { get; set; }
        #pragma warning restore 1591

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

WriteLiteral("/>\r\n  <style>\r\n  \t#medicalPlaceholder\r\n  \t{\r\n  \t\ttransform: translate3d(0,0,0);\r\n" +
"\t\t-webkit-transform: translate3d(0,0,0);\r\n  \t}\r\n  </style>\r\n  <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n\t\t\t\r\n\t\t// This javascript method calls C# by setting the browser \r\n\t\t/" +
"/ to a URL with a custom scheme that is registered in C#.  \r\n\t\t// All values are" +
" sent to C# as part of the querystring  \r\n\t\tfunction InvokeCSharpWithFormValues(" +
"elm) {\r\n\t\t\tvar qs = \"\";\r\n\t\t\tvar elms = elm.form.elements;\r\n\r\n\t\t\tfor (var i =" +
" 0; i < elms.length;i++) {\r\n\t\t\t\tqs += \"&\" + elms[i].name + \"=\" + elms[i].valu" +
"e;\r\n\t\t\t}\r\n\r\n\t\t\tif (elms.length > 0) \r\n\t\t\t\tqs = qs.substring(1);\r\n\r\n\t\t\tl" +
"ocation.href = \"hybrid:\" + elm.name + \"?\" + qs;\r\n\t\t}\r\n\r\n\t\t// This javascript" +
" method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme th" +
"at is registered in C#.    \r\n\t\tfunction InvokeCSharp(elm) {\r\n\t\t\t\r\n\t\t\tvar actio" +
"n = elm.name;\r\n\r\n\t\t\tif (action === undefined)\r\n\t\t\t\taction = elm.id;\r\n\r\n\t\t\tloc" +
"ation.href = \"hybrid:\" + action + \"?load=1\";\r\n\t\t}\r\n\r\n\t\t// This javascript meth" +
"od calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is" +
" registered in C#.    \r\n\t\tfunction InvokeCSharpWithAction(action) {\r\n\t\t\tlocati" +
"on.href = \"hybrid:\" + action;\r\n\t\t}\r\n\t</script>\r\n</head>\r\n<body>\r\n");

#line 85 "..\..\Views\HealthRecordsView.cshtml"
     
    // Get Steps
    int averageSteps = 0;
    List<Record> exerciseRecords = Model.Where(r => r.Category == "Exercise").Take(7).ToList();
    try {
        if (exerciseRecords.Count > 0) {
            int stepDays = 0;
            foreach (Record exerciseRecord in exerciseRecords) {
                if (int.TryParse(exerciseRecord.Description?.Steps, out int steps)) {
                    averageSteps = averageSteps + steps;
                    stepDays++;
                }
            }
            averageSteps = averageSteps / Math.Max(stepDays, 1);
        }
    } catch {}
     // Create Record Groupings
        var records = Model.Where(r => r.Type == "Record").ToList();
        List<RecordCategory> categories = new List<RecordCategory>();
        foreach (var grp in records.GroupBy(p => p.Category).Select(g => new { Category = g.Key, Records = g.ToList() })) {
            categories.Add(new RecordCategory { Name = grp.Category, Records = grp.Records });
        }
        categories = categories.OrderBy(g => g.Name).ToList();

#line default
#line hidden

WriteLiteral("\r\n<!-- START CHANGES -->\r\n<div");

WriteLiteral(" class=\"page\"");

WriteLiteral(">\r\n\t<div");

WriteLiteral(" class=\"page__content div-inner\"");

WriteLiteral(">\r\n\t\r\n\t\r\n<!-- END CHANGES -->\r\n\r\n  \t\t<div");

WriteLiteral(" id=\"medicalPage\"");

WriteLiteral(" class=\"page\"");

WriteLiteral(" style=\"display: block;\"");

WriteLiteral(">\r\n  \t\t\r\n  \t\t\t<div");

WriteLiteral(" class=\"navigation-bar\"");

WriteLiteral(">\r\n  \t\t\t\t<div");

WriteLiteral(" class=\"left navigation-bar__left\"");

WriteLiteral(">&nbsp;</div>\r\n\t\t\t\t<div");

WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");

WriteLiteral(">\r\n\t\t\t\t\t<h1>Medical Records</h1>\r\n\t\t\t\t</div>\r\n\t\t  \t\t<div");

WriteLiteral(" class=\"right navigation-bar__right\"");

WriteLiteral("> \r\n\t\t\t  \t\t<div");

WriteLiteral(" class=\"back-btn ng-scope\"");

WriteLiteral(" id=\"AddRecord\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"toolbar-button--quiet\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"label back-button__label\"");

WriteLiteral(" style=\"Padding-right: 5px\"");

WriteLiteral(">\r\n                                <span>Add</span>\r\n                            </" +
"span>\r\n                        </span>\r\n                    </div>\r\n\t\t\t  \t</div>\r\n" +
"\t\t\t</div>\r\n\t\t\t\t\r\n\t\t\t<div");

WriteLiteral(" class=\"page__content div-inner\"");

WriteLiteral(">\r\n\t\t\t\t\r\n\t\r\n\t\t\t<div");

WriteLiteral(" class=\"top-section medical\"");

WriteLiteral(">\r\n\t\t\t\t<div");

WriteLiteral(" class=\"medicalStatistic\"");

WriteLiteral(">\r\n\t\t\t\t\t<span>");

            #line 132 "..\..\Views\HealthRecordsView.cshtml"
                      Write(averageSteps);

            #line default
            #line hidden

WriteLiteral("</span>\r\n\t\t\t\t\tAverage Daily Steps\r\n\t\t\t\t</div>\r\n\t\t\t\t<div");

WriteLiteral(" class=\"dynamicData\"");

WriteLiteral("></div>\t\r\n\t\t\t\t<div");

WriteLiteral(" id=\"medicalPlaceholder\"");

WriteLiteral(">\r\n\t\t\t\t\t<canvas");

WriteLiteral(" class=\"flot-base\"");

WriteLiteral(" width=\"434\"");

WriteLiteral(" height=\"150\"");

WriteLiteral("></canvas>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\r\n\t\t\t<div");

WriteLiteral(" class=\"bottom-section\"");

WriteLiteral(">\r\n\t\t\t\t \r\n\t\t\t\t  <div");

WriteLiteral(" class=\"medical-tab-bar\"");

WriteLiteral(">\r\n\t\t\t\t\t\t<div");

WriteLiteral(" class=\"tab active\"");

WriteLiteral(">\r\n\t\t\t\t\t\t\t<span>All Records</span>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(" id=\"Emergency\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n\t\t\t\t\t\t\t<span>Emergency Records</span>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\r\n" +
"\t\t\t\t  <div");

WriteLiteral(" class=\"list ons-list-inner\"");

WriteLiteral(">\r\n");

            #line 146 "..\..\Views\HealthRecordsView.cshtml"
                     foreach (var grp in categories) {

            #line default
            #line hidden

WriteLiteral("\t\t\t\t\t\t<div");

WriteLiteral(" class=\"list__header ons-list-header-inner\"");

WriteLiteral(">");

            #line 147 "..\..\Views\HealthRecordsView.cshtml"
                                                                                 Write(grp.Name);

            #line default
            #line hidden

WriteLiteral(" (");

            #line 147 "..\..\Views\HealthRecordsView.cshtml"
                                                                                                 Write(grp.Records.Count);

            #line default
            #line hidden

WriteLiteral(")</div>\r\n");

            #line 148 "..\..\Views\HealthRecordsView.cshtml"
                            foreach (var item in grp.Records) {
                                try {
                                    var name = String.IsNullOrEmpty(item.Title) && item.Description != null && !String.IsNullOrEmpty(item.Description.Name) ? item.Description.Name : item.Title;
                                    if (String.IsNullOrEmpty(name) && item.Description != null && !String.IsNullOrEmpty(item.Description.What)) {
                                        name = item.Description.What;
                                    }

            #line default
            #line hidden

WriteLiteral("                                <div");

WriteLiteral(" class=\"list__item ons-list-item-inner list__item--chevron\"");

WriteAttribute("onclick", " onclick=\"", "\"", new System.Tuple<string, object, bool>[]{
new System.Tuple<string, object, bool>("", "InvokeCSharpWithAction(\'Record?Id=", true), 
new System.Tuple<string, object, bool>("", Uri.EscapeDataString(item.RecordID ?? string.Empty), false), 
new System.Tuple<string, object, bool>("", "\')", true)
});

WriteLiteral(">\r\n                                    <span>\r\n                                        " +
"<span");

WriteLiteral(" class=\"item-title\"");

WriteLiteral(">");

            #line 156 "..\..\Views\HealthRecordsView.cshtml"
                                                                                                          Write(name);

            #line default
            #line hidden

WriteLiteral("</span> \r\n                                        <span");

WriteLiteral(" class=\"item-des\"");

WriteLiteral("> ");

            #line 157 "..\..\Views\HealthRecordsView.cshtml"
                                                                                                    Write(item.Date);

            #line default
            #line hidden

WriteLiteral("</span>    \r\n                                    </span>          \r\n                  " +
"              </div>\r\n");

            #line 159 "..\..\Views\HealthRecordsView.cshtml"
                                }
                                catch {}
                            }
                    }

            #line default
            #line hidden

WriteLiteral("\t\t\t     </div>\r\n\r\n\t\t\t\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</div>\r\n</div>\r\n<!-- ** FOOTER SH" +
"OULD BE INSIDE THE \'PAGE\' DIV AND OUTSIDE THE \'PAGE__CONTENT\' DIV  --> \r\n<div");

WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");

WriteLiteral(">\r\n\t<div");

WriteLiteral(" class=\"tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button\"");

WriteLiteral(" name=\"Home\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/home.png\"");

WriteLiteral(">\r\n                <span>Home</span>\r\n            </div>\r\n        </button>\r\n  " +
"  </div>\r\n\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item active\"");

WriteLiteral(">\r\n                   <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Records\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                            <img");

WriteLiteral(" src=\"img/icons/medical.png\"");

WriteLiteral(">\r\n                               <span>Health</span>\r\n                        </div" +
">\r\n                    </button>\r\n                </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(" >\r\n                    <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Wellness\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n                      <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                        <img");

WriteLiteral(" src=\"img/icons/wellness.png\"");

WriteLiteral(">\r\n                          <span>Wellness</span>\r\n                      </div>\r" +
"\n                    </button>\r\n                </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Providers\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/providers.png\"");

WriteLiteral(">\r\n                <span>Network</span>\r\n            </div>\r\n        </button>\r" +
"\n    </div>\r\n    <div");

WriteLiteral(" class=\"ng-scope tab-bar__item\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");

WriteLiteral(" name=\"Messages\"");

WriteLiteral(" onclick=\"InvokeCSharp(this)\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"tab\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"img/icons/message.png\"");

WriteLiteral(">\r\n                <span>Messages</span>\r\n            </div>\r\n        </button>" +
"\r\n    </div>\r\n\t</div>\r\n\r\n</div>\r\n\r\n<script");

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

WriteLiteral("></script>\r\n<script>\t\r\n\t\tvar data1 = [\r\n");

            #line 271 "..\..\Views\HealthRecordsView.cshtml"
            
                int count = 0;
                foreach(var step in exerciseRecords) {
                    var culture = new CultureInfo("en-GB");                   
                    DateTime date;
                    if (DateTime.TryParse(step.Date, culture.DateTimeFormat, DateTimeStyles.None, out date) && !String.IsNullOrEmpty(step.Description?.Steps)) {
                        if (count > 0 && count < 7) {
                            
            #line default
            #line hidden

WriteLiteral("\t\t\t\t\t\t");

WriteLiteral(", ");

WriteLiteral("\r\n");

            #line 282 "..\..\Views\HealthRecordsView.cshtml"
                        }

            #line default
            #line hidden

WriteLiteral("\t\t\t\t\t");

WriteLiteral("[gd(");

            #line 283 "..\..\Views\HealthRecordsView.cshtml"
                  Write(date.Year);

            #line default
            #line hidden

WriteLiteral(",");

            #line 283 "..\..\Views\HealthRecordsView.cshtml"
                              Write(date.Month);

            #line default
            #line hidden

WriteLiteral(",");

            #line 283 "..\..\Views\HealthRecordsView.cshtml"
                                         Write(date.Day);

            #line default
            #line hidden

WriteLiteral("), ");

            #line 283 "..\..\Views\HealthRecordsView.cshtml"
                                                  double stepValue;
                                                  if (double.TryParse(step.Description.Steps, NumberStyles.Float, CultureInfo.InvariantCulture, out stepValue)) {
                                                      Write(stepValue.ToString(CultureInfo.InvariantCulture));
                                                  } else {
                                                      WriteLiteral("null");
                                                  }

            #line default
            #line hidden

WriteLiteral("]");

WriteLiteral("\r\n");

            #line 284 "..\..\Views\HealthRecordsView.cshtml"
                    count++;
                    }  
                }
            
            #line default
            #line hidden

WriteLiteral("\r\n\t\t];\r\n\t\t\r\n\t\tvar dataset = [\r\n\t\t    {\r\n\t\t        label: \"Steps\",\r\n\t" +
"\t        data: data1,\r\n\t\t        color: \"#fff\",\r\n\t\t        points: { fillColor: " +
"\"#fff\", show: true },\r\n\t\t        lines: { show: true }\r\n\t\t    }\r\n\t\t];\r\n\t\t\r\n\t" +
"\tvar dayOfWeek = [\"Sun\", \"Mon\", \"Tue\", \"Wed\", \"Thr\", \"Fri\", \"Sat\"];\r\n\t\t\r\n\t\tvar opt" +
"ions = {\r\n\t\t    series: {\r\n\t\t        shadowSize: 2\r\n\t\t    },\r\n\t\t    xaxes: [{\r\n\t" +
"\t        mode: \"time\",                \t\t        \r\n\t\t        color: \"white\",\r\n\t\t  " +
"      position: \"bottom\",\r\n\t\t        axisLabel: \"Day of week\",\r\n\t\t        axisLa" +
"belUseCanvas: true,\r\n\t\t        axisLabelFontSizePixels: 12,\r\n\t\t        axisLabelP" +
"adding: 0,\r\n\t\t    }],\r\n\t\t    yaxis: {        \r\n\t\t        color: \"white\",\r\n\t\t     " +
"   tickDecimals: 0,\r\n\t\t        axisLabelUseCanvas: true,\r\n\t\t        axisLabelFon" +
"tSizePixels: 12,\r\n\t\t        axisLabelPadding: 2\r\n\t\t    },\r\n\t\t    grid: {\r\n\t\t     " +
"   hoverable: true,\r\n\t\t        clickable: true,\r\n\t\t        borderWidth: 0,\r\n\t" +
"\t        mouseActiveRadius: 50,\r\n\t\t        backgroundOpacity: 0,\r\n\t\t        ax" +
"isMargin: 10\r\n\t\t    }\r\n\t\t};\r\n\t\t\r\n\tfunction gd(year, month, day) {\r\n\t    return" +
" new Date(year, month - 1, day).getTime();\r\n\t}\r\n\t\tvar previousPoint = null, pre" +
"viousLabel = null;\r\n\t\tvar monthNames = [\"Jan\", \"Feb\", \"Mar\", \"Apr\", \"May\", \"Jun\", \"" +
"Jul\", \"Aug\", \"Sep\", \"Oct\", \"Nov\", \"Dec\"];\r\n\t\r\n\tvar previousPoint = null;\r\n\t\r\n\t$(" +
"\"#medicalPlaceholder\").bind(\"plotclick\", function (event, pos, item) {\r\n\tif (item" +
") {\r\n\t\tif (previousPoint != item.datapoint) {\r\n\t\t\tpreviousPoint = item.datapoin" +
"t;\r\n\t\t\t$(\"#tooltip\").remove();\r\n\t\t\tshowTooltip(item.pageX, item.pageY, item.dat" +
"apoint[1]);\r\n\t\t}\r\n\t} else {\r\n\t\t$(\"#tooltip\").remove();\r\n\t\tpreviousPoint = null" +
";\r\n\t\t$( \'.dynamicData\' ).css( {opacity:0});\r\n\t}\r\n\t});\r\n\t\r\n\tfunction showToolt" +
"ip(x, y, contents) {\r\n\t\t$( \'.dynamicData\' ).html(\'<div id=\"tooltip\">\' + content" +
"s + \'</div>\');\r\n\t\t$( \'.dynamicData\' ).css( {\r\n\t\t        position: \'absolute\',\r\n" +
"\t\t        top: y - 40,\r\n\t\t        left: x - 30,\r\n\t\t        zIndex: 10000,\r\n\t\t   " +
"     border: \'1px solid #fdd\',\r\n\t\t        padding: \'2px\',\r\n\t\t        \'background" +
"-color\': \'#fee\',\r\n\t\t        opacity: 0.70\r\n\t\t    });\r\n\t\t}\r\n\t    $.plot($(\"#med" +
"icalPlaceholder\"), dataset, options);\r\n\r\n</script>\r\n</body>  \r\n</html>\r\n");

        }
    }
}
#pragma warning restore 1591
