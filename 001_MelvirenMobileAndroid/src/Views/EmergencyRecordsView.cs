#pragma warning disable 1591

namespace Melviren.Mobile.Android.Views
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Melviren.Core.Response;
    #line 1 "EmergencyRecordsView.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
    public class EmergencyRecordsView : EmergencyRecordsViewBase
    {
#line hidden
        
        #line 5 "EmergencyRecordsView.cshtml"
        public List<Record> Model { get; set; }
        
        #line default
        #line hidden
        
        
        public override void Execute()
        {
            
            #line 7 "EmergencyRecordsView.cshtml"
 


			var exercises = Model.Where( r => r.Category == "Exercise" ).Take(7).ToList();
				var averageSteps = 0;
				if( exercises.Count > 0 ) {
					var stepDays = 0;
					foreach(var rec in exercises) 
				    {
				    	if( int.TryParse(rec.Description?.Steps, out int steps) ) {
				    	averageSteps = averageSteps + steps;
				    	stepDays++;
				    	}
				    }
				    averageSteps = averageSteps / Math.Max(stepDays, 1);
				}

		var newRecordsList = Model.Where(r => r.Type == "Record" && r.Protected != true).ToList();
		var categories = newRecordsList.GroupBy(p => p.Category, (k, g) => { return new { Key = k, Records = g.ToList() }; });

		var newCatList = new List<RecordCategory>();

		foreach (var cat in categories)
		{
			newCatList.Add(new RecordCategory() { Name = cat.Key, Records = cat.Records });
		}

		newCatList = newCatList.OrderBy(g => g.Name).ToList();

			
            
            #line default
            #line hidden
            WriteLiteral("<!doctype html>\r\n<html");
            
            #line 36 "EmergencyRecordsView.cshtml"
             WriteLiteral(" lang=\"en\"");
            
            #line default
            #line hidden
            WriteLiteral(" ng-app=\"app\"");
            
            #line 36 "EmergencyRecordsView.cshtml"
                               WriteLiteral(">\r\n");
            WriteLiteral("<head>\r\n  <meta");
            
            #line 37 "EmergencyRecordsView.cshtml"
       WriteLiteral(" charset=\"utf-8\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n  <meta");
            
            #line 38 "EmergencyRecordsView.cshtml"
       WriteLiteral(" name=\"apple-mobile-web-app-capable\" content=\"yes\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n  <meta");
            
            #line 39 "EmergencyRecordsView.cshtml"
       WriteLiteral(" name=\"mobile-web-app-capable\" content=\"yes\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n  <meta");
            
            #line 40 "EmergencyRecordsView.cshtml"
       WriteLiteral(" name=\"viewport\" content=\"width=device-width, initial-scale=1\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n  <title>Melviren</title>  \r\n");
            WriteLiteral("  <link");
            
            #line 42 "EmergencyRecordsView.cshtml"
       WriteLiteral(" rel=\"stylesheet\"");
            
            #line default
            #line hidden
            WriteLiteral(" href=\"lib/onsen/css/onsenui.css\"");
            
            #line 42 "EmergencyRecordsView.cshtml"
                                                    WriteLiteral(">  \r\n  <link");
            
            #line 43 "EmergencyRecordsView.cshtml"
       WriteLiteral(" rel=\"stylesheet\"");
            
            #line default
            #line hidden
            WriteLiteral(" href=\"css/app.css\"");
            
            #line 43 "EmergencyRecordsView.cshtml"
                             WriteLiteral("/>\r\n");
            WriteLiteral("  <link");
            
            #line 44 "EmergencyRecordsView.cshtml"
       WriteLiteral(" rel=\"stylesheet\"");
            
            #line default
            #line hidden
            WriteLiteral(" href=\"css/onsen-css-components.css\"");
            
            #line 44 "EmergencyRecordsView.cshtml"
                                                       WriteLiteral(">  \r\n  <link");
            
            #line 45 "EmergencyRecordsView.cshtml"
       WriteLiteral(" rel=\"stylesheet\"");
            
            #line default
            #line hidden
            WriteLiteral(" href=\"css/style.css\"");
            
            #line 45 "EmergencyRecordsView.cshtml"
                                 WriteLiteral("/>\r\n");
            WriteLiteral("  <script");
            
            #line 46 "EmergencyRecordsView.cshtml"
         WriteLiteral(" type=\"text/javascript\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n\t\t\t\r\n\t\t");
            
            #line 48 "EmergencyRecordsView.cshtml"
            WriteLiteral("// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.  \r\n\t\t// All values are sent to C# as part of the querystring  \r\n");

            
            #line default
            #line hidden
            WriteLiteral("\t\tfunction InvokeCSharpWithFormValues(elm) {\r\n\t\t\tvar qs = \"\";\r\n\t\t\tvar" +
            " elms = elm.form.elements;\r\n\r\n\t\t\tfor (var i = 0; i < elms.length;i++) {\r\n\t\t\t" +
            "\tqs += \"&\" + elms[i].name + \"=\" + elms[i].value;\r\n\t\t\t}\r\n\r\n\t\t\tif (elms.leng" +
            "th > 0) \r\n\t\t\t\tqs = qs.substring(1);\r\n\r\n\t\t\tlocation.href = \"hybrid:\" + elm.n" +
            "ame + \"?\" + qs;\r\n\t\t}\r\n\r\n\t\t");
            
            #line 62 "EmergencyRecordsView.cshtml"
            WriteLiteral("// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n");

            
            #line default
            #line hidden
            WriteLiteral("\t\tfunction InvokeCSharp(elm) {\r\n\t\t\t\r\n\t\t\tvar action = elm.name;\r\n\r\n\t\t\t" +
            "if (action === undefined)\r\n\t\t\t\taction = elm.id;\r\n\r\n\t\t\tlocation.href = \"hyb" +
            "rid:\" + action + \"?load=1\";\r\n\t\t}\r\n\r\n\t\t");
            
            #line 74 "EmergencyRecordsView.cshtml"
            WriteLiteral("// This javascript method calls C# by setting the browser \r\n\t\t// to a URL with a custom scheme that is registered in C#.    \r\n");

            
            #line default
            #line hidden
            WriteLiteral("\t\tfunction InvokeCSharpWithAction(action) {\r\n\t\t\tlocation.href = \"hybrid:\" +" +
            " action;\r\n\t\t}\r\n\t");
            WriteLiteral("</script>\r\n</head>\r\n<body>\r\n\r\n");
            WriteLiteral(@"<!-- START CHANGES -->
<div class=""page"">
	<div class=""page__content div-inner"">
	
	
<!-- END CHANGES -->

  		<div id=""medicalPage"" class=""page"" style=""display: block;"">
  		
  			<div class=""navigation-bar"">
  				<div class=""left navigation-bar__left"">&nbsp;</div>
				<div class=""center navigation-bar__title navigation-bar__center"">
					<h1>Medical Records</h1>
				</div>
		  		<div class=""right navigation-bar__right""> 
			  		<div icon=""fa-plus"" class=""ons-icon ons-icon--fw fa-plus fa fa-lg"" id=""AddRecord"" onclick=""InvokeCSharp(this)""></div>
			  	</div>
			</div>
				
			<div class=""page__content div-inner"">
				
	
			<div class=""top-section medical"">
				<div class=""medicalStatistic"">
					<span>");
            
            #line 122 "EmergencyRecordsView.cshtml"
                     Write(averageSteps);
            
            #line default
            #line hidden
            WriteLiteral("</span>\r\n\t\t\t\t\tAverage Daily Steps\r\n\t\t\t\t</div>\r\n\t\t\t\t<div class=\"dynamicData\"" +
            "></div>\t\r\n\t\t\t\t<div id=\"medicalPlaceholder\">\r\n\t\t\t\t\t<canvas class=\"flot-base\" width=" +
            "\"434\" height=\"150\"></canvas>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\r\n\t\t\t<div class=\"b" +
            "ottom-section\">\r\n\t\t\t\t \r\n\t\t\t\t  <div class=\"medical-tab-bar\">\r\n\t\t\t\t\t\t<div" +
            " class=\"tab\" id=\"Records\" onclick=\"InvokeCSharp(this)\">\r\n\t\t\t\t\t\t\t<span>All Records</" +
            "span>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"tab active\">\r\n\t\t\t\t\t\t\t<span>Emergency" +
            " Records</span>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\r\n\t\t\t\t  <div class=\"list" +
            " ons-list-inner\">\r\n\t\t\t\t\t\t<div class=\"list__header ons-list-header-inner\">Contacts</d" +
            "iv>\r\n\t\t\t\t\t\t\t<div class=\"list__item ons-list-item-inner list__item--chevron\" onclick" +
            "=\"InvokeCSharpWithAction(\'Contacts?load=1\')\">\r\n\t\t\t\t\t\t\t\t<span>\r\n\t\t\t\t\t\t\t\t\t<spa" +
            "n class=\"item-title\">View Emergency Contacts</span>\r\n\t\t\t\t\t\t\t\t\t<span class=\"item-" +
            "des\"> ");
            
            #line 145 "EmergencyRecordsView.cshtml"
                                                Write(DateTime.Now.ToString("dd/MM/yyyy"));
            
            #line default
            #line hidden
            WriteLiteral("</span>\t\t\r\n\t\t\t\t\t\t\t\t</span>\t         \r\n\t\t\t\t\t        </div>\r\n");
            
            #line 153 "EmergencyRecordsView.cshtml"
                         foreach (RecordCategory x in newCatList) {

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t\t<div class=\"list__header ons-list-header-inner\">");
            
            #line 155 "EmergencyRecordsView.cshtml"
                                                  Write(x.Name);
            
            #line default
            #line hidden
            WriteLiteral(" (");
            
            #line 155 "EmergencyRecordsView.cshtml"
                                               Write(x.Records.Count);
            
            #line default
            #line hidden
            WriteLiteral(")</div>\r\n");
            
            #line 156 "EmergencyRecordsView.cshtml"
						        foreach (Record rec in x.Records) {
						            var title = (String.IsNullOrEmpty(rec.Title)) ? rec.Description.Name : rec.Title;
							        if( string.IsNullOrEmpty(title) ){
							        	title = rec.Description.What;
							        }

			        

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t        <div class=\"list__item ons-list-item-inner list__item--chevr" +
            "on\"");
            
            #line 165 "EmergencyRecordsView.cshtml"
                                                                               WriteAttribute("onclick", " onclick=\"", "\""
            
            #line default
            #line hidden
            , Tuple.Create<string, object, bool>("", "InvokeCSharpWithAction(\'Record?Id=", true)
            
            #line 165 "EmergencyRecordsView.cshtml"
                                                                                                                , Tuple.Create<string, object, bool>("", rec.RecordID, false)
            
            #line default
            #line hidden
            , Tuple.Create<string, object, bool>("", "\')", true)
            );
            WriteLiteral(">\r\n\t\t\t\t\t\t\t\t<span>\r\n\t\t\t\t\t\t\t\t\t<span class=\"item-title\">");
            
            #line 167 "EmergencyRecordsView.cshtml"
                                                         Write(title);
            
            #line default
            #line hidden
            WriteLiteral("</span>\t\r\n\t\t\t\t\t\t\t\t\t<span class=\"item-des\"> ");
            
            #line 168 "EmergencyRecordsView.cshtml"
                                                Write(rec.Date);
            
            #line default
            #line hidden
            WriteLiteral("</span>\t\r\n\t\t\t\t\t\t\t\t</span>\t         \r\n\t\t\t\t\t        </div>\r\n");
            
            #line 173 "EmergencyRecordsView.cshtml"
						        }	
                } 
            
            #line default
            #line hidden
            WriteLiteral("\t\t\t     </div>\r\n\r\n\t\t\t\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</div>\r\n</div>\r\n<!--" +
            " ** FOOTER SHOULD BE INSIDE THE \'PAGE\' DIV AND OUTSIDE THE \'PAGE__CONTENT\' DIV  --" +
            "> \r\n");
            WriteLiteral("<div");
            
            #line 182 "EmergencyRecordsView.cshtml"
         WriteLiteral(" class=\"tab-bar ons-tab-bar__footer\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n\t<div");
            
            #line 183 "EmergencyRecordsView.cshtml"
        WriteLiteral(" class=\"tab-bar__item\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n        <button");
            
            #line 184 "EmergencyRecordsView.cshtml"
          WriteLiteral(" class=\"tab-bar__button\"");
            
            #line default
            #line hidden
            WriteLiteral(" name=\"Home\"");
            
            #line 184 "EmergencyRecordsView.cshtml"
                                        WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n            <div");
            
            #line 185 "EmergencyRecordsView.cshtml"
             WriteLiteral(" class=\"tab\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                <img");
            
            #line 186 "EmergencyRecordsView.cshtml"
               WriteLiteral(" src=\"img/icons/home.png\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                <span>Home</span>\r\n            </div>\r\n        </button>\r" +
            "\n    </div>\r\n\r\n    <div");
            
            #line 191 "EmergencyRecordsView.cshtml"
        WriteLiteral(" class=\"ng-scope tab-bar__item active\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                   <button");
            
            #line 192 "EmergencyRecordsView.cshtml"
                      WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            
            #line default
            #line hidden
            WriteLiteral(" name=\"Records\"");
            
            #line 192 "EmergencyRecordsView.cshtml"
                                                                       WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                        <div");
            
            #line 193 "EmergencyRecordsView.cshtml"
                         WriteLiteral(" class=\"tab\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                            <img");
            
            #line 194 "EmergencyRecordsView.cshtml"
                           WriteLiteral(" src=\"img/icons/medical.png\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                               <span>Health</span>\r\n                        <" +
            "/div>\r\n                    </button>\r\n                </div>\r\n    <div");
            
            #line 198 "EmergencyRecordsView.cshtml"
         WriteLiteral(" class=\"ng-scope tab-bar__item\"");
            
            #line default
            #line hidden
            WriteLiteral(" >\r\n                    <button");
            
            #line 199 "EmergencyRecordsView.cshtml"
                      WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            
            #line default
            #line hidden
            WriteLiteral(" name=\"Wellness\"");
            
            #line 199 "EmergencyRecordsView.cshtml"
                                                                        WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                      <div");
            
            #line 200 "EmergencyRecordsView.cshtml"
                       WriteLiteral(" class=\"tab\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                        <img");
            
            #line 201 "EmergencyRecordsView.cshtml"
                         WriteLiteral(" src=\"img/icons/wellness.png\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                          <span>Wellness</span>\r\n                      </div>" +
            "\r\n                    </button>\r\n                </div>\r\n    <div");
            
            #line 205 "EmergencyRecordsView.cshtml"
        WriteLiteral(" class=\"ng-scope tab-bar__item\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n        <button");
            
            #line 206 "EmergencyRecordsView.cshtml"
          WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            
            #line default
            #line hidden
            WriteLiteral(" name=\"Providers\"");
            
            #line 206 "EmergencyRecordsView.cshtml"
                                                                       WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n            <div");
            
            #line 207 "EmergencyRecordsView.cshtml"
             WriteLiteral(" class=\"tab\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                <img");
            
            #line 208 "EmergencyRecordsView.cshtml"
               WriteLiteral(" src=\"img/icons/providers.png\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                <span>Network</span>\r\n            </div>\r\n        </butt" +
            "on>\r\n    </div>\r\n    <div");
            
            #line 213 "EmergencyRecordsView.cshtml"
        WriteLiteral(" class=\"ng-scope tab-bar__item\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n        <button");
            
            #line 214 "EmergencyRecordsView.cshtml"
          WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
            
            #line default
            #line hidden
            WriteLiteral(" name=\"Messages\"");
            
            #line 214 "EmergencyRecordsView.cshtml"
                                                                      WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n            <div");
            
            #line 215 "EmergencyRecordsView.cshtml"
             WriteLiteral(" class=\"tab\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                <img");
            
            #line 216 "EmergencyRecordsView.cshtml"
               WriteLiteral(" src=\"img/icons/message.png\"");
            
            #line default
            #line hidden
            WriteLiteral(">\r\n                <span>Messages</span>\r\n            </div>\r\n        </butt" +
            "on>\r\n    </div>\r\n\t</div>\r\n\r\n</div>\r\n\r\n");
            WriteLiteral("<script");
            
            #line 225 "EmergencyRecordsView.cshtml"
                WriteLiteral(" language=\"javascript\"");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text/javascript\"");
            
            #line 225 "EmergencyRecordsView.cshtml"
                                                     WriteLiteral(" src=\"js/jquery.min.js\"");
            
            #line default
            #line hidden
            WriteLiteral("></script>\r\n");
            WriteLiteral("<script");
            
            #line 226 "EmergencyRecordsView.cshtml"
                WriteLiteral(" language=\"javascript\"");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text/javascript\"");
            
            #line 226 "EmergencyRecordsView.cshtml"
                                                     WriteLiteral(" src=\"js/jquery.flot.js\"");
            
            #line default
            #line hidden
            WriteLiteral("></script>\r\n");
            WriteLiteral("<script");
            
            #line 227 "EmergencyRecordsView.cshtml"
                WriteLiteral(" language=\"javascript\"");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text/javascript\"");
            
            #line 227 "EmergencyRecordsView.cshtml"
                                                     WriteLiteral(" src=\"js/jquery.flot.pie.js\"");
            
            #line default
            #line hidden
            WriteLiteral("></script>\r\n");
            WriteLiteral("<script");
            
            #line 228 "EmergencyRecordsView.cshtml"
                WriteLiteral(" language=\"javascript\"");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text/javascript\"");
            
            #line 228 "EmergencyRecordsView.cshtml"
                                                     WriteLiteral(" src=\"js/jquery.flot.time.min.js\"");
            
            #line default
            #line hidden
            WriteLiteral("></script>\r\n");
            WriteLiteral("<script");
            
            #line 229 "EmergencyRecordsView.cshtml"
                WriteLiteral(" language=\"javascript\"");
            
            #line default
            #line hidden
            WriteLiteral(" type=\"text/javascript\"");
            
            #line 229 "EmergencyRecordsView.cshtml"
                                                     WriteLiteral(" src=\"js/jquery.flot.resize.js\"");
            
            #line default
            #line hidden
            WriteLiteral("></script>\r\n<script>\t\r\n\t\tvar data1 = [\r\n");
            
            #line 232 "EmergencyRecordsView.cshtml"
					 int i = 0;
					
						foreach (Record rec in exercises) {
							var ci = new System.Globalization.CultureInfo("en-GB");
							DateTime dt;
							
							if(DateTime.TryParse(rec.Date, ci.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dt) && int.TryParse(rec.Description?.Steps, out int steps)) {
							
							if(i > 0 && i < 7) {
			

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t\t");
            
            #line 240 "EmergencyRecordsView.cshtml"
                   WriteLiteral(", ");

            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            
            #line 241 "EmergencyRecordsView.cshtml"
							}
		

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t");
            
            #line 243 "EmergencyRecordsView.cshtml"
			       Write("[gd(");

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                       Write(dt.Year);

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                               Write(",");

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                                 Write(dt.Month);

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                                        Write(",");

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                                          Write(dt.Day);

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                                             Write("), ");

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
			                                         Write(steps);

            
            #line default
            #line hidden
            
            #line 243 "EmergencyRecordsView.cshtml"
                                                        Write("]");
            
            #line default
            #line hidden
            WriteLiteral("\r\n");
            
            #line 244 "EmergencyRecordsView.cshtml"
							i++;
							}
						}
		

            
            #line default
            #line hidden
            WriteLiteral("\r\n\t\t];\r\n\t\t\r\n\t\tvar dataset = [\r\n\t\t    {\r\n\t\t        label: \"Steps\",\r\n\t\t        data: data1,\r\n\t\t        color: \"#fff\",\r\n\t\t        points: { fillColor: \"#fff\", show: true },\r\n\t\t        lines: { show: true }\r\n\t\t    }\r\n\t\t];\r\n\t\t\r\n" +
            "\t\tvar dayOfWeek = [\"Sun\", \"Mon\", \"Tue\", \"Wed\", \"Thr\", \"Fri\", \"Sat\"];\r\n\t\t\r\n\t\tvar options = {\r\n\t\t    series: {\r\n\t\t        shadowSize: 2\r\n\t\t    },\r\n\t\t    xaxes: [{\r\n\t\t        mode: \"time\",                \r\n" +
            "\t\t        tickFormatter: function (val, axis) {\r\n\t\t            return dayOfWeek[new Date(val).getDay()];\r\n\t\t        },\r\n\t\t        color: \"white\",\r\n\t\t        position: \"bottom\",\r\n\t\t        axisLabel: \"Day of week\",\r\n" +
            "\t\t        axisLabelUseCanvas: true,\r\n\t\t        axisLabelFontSizePixels: 12,\r\n\t\t        axisLabelPadding: 0,\r\n\t\t    }],\r\n\t\t    yaxis: {        \r\n\t\t        color: \"white\",\r\n\t\t        tickDecimals: 0,\r\n" +
            "\t\t        axisLabelUseCanvas: true,\r\n\t\t        axisLabelFontSizePixels: 12,\r\n\t\t        axisLabelPadding: 2\r\n\t\t    },\r\n\t\t    grid: {\r\n\t\t        hoverable: true,\r\n\t\t        clickable: true,\r\n\t\t        borderWidth: 0,\r\n" +
            "\t\t        mouseActiveRadius: 50,\r\n\t\t        backgroundOpacity: 0,\r\n\t\t        axisMargin: 10\r\n\t\t    }\r\n\t\t};\r\n\t\t\r\n" +
            "\tfunction gd(year, month, day) {\r\n\t    return new Date(year, month - 1, day).getTime();\r\n\t}\r\n" +
            "\t\tvar previousPoint = null, previousLabel = null;\r\n\t\tvar monthNames = [\"Jan\", \"Feb\", \"Mar\", \"Apr\", \"May\", \"Jun\", \"Jul\", \"Aug\", \"Sep\", \"Oct\", \"Nov\", \"Dec\"];\r\n\t\r\n\tvar previousPoint = null;\r\n\t\r\n" +
            "\t$(\"#medicalPlaceholder\").bind(\"plotclick\", function (event, pos, item) {\r\n\tif (item) {\r\n\t\tif (previousPoint != item.datapoint) {\r\n\t\t\tpreviousPoint = item.datapoint;\r\n\t\t\t$(\"#tooltip\").remove();\r\n" +
            "\t\t\tshowTooltip(item.pageX, item.pageY, item.datapoint[1]);\r\n\t\t}\r\n\t} else {\r\n\t\t$(\"#tooltip\").remove();\r\n\t\tpreviousPoint = null;\r\n\t\t$( '.dynamicData' ).css( {opacity:0});\r\n\t}\r\n\t});\r\n\t\r\n" +
            "\tfunction showTooltip(x, y, contents) {\r\n\t\t$( '.dynamicData' ).html('<div id=\"tooltip\">' + contents + '</div>');\r\n\t\t$( '.dynamicData' ).css( {\r\n\t\t        position: 'absolute',\r\n\t\t        top: y - 40,\r\n" +
            "\t\t        left: x - 30,\r\n\t\t        zIndex: 10000,\r\n\t\t        border: '1px solid #fdd',\r\n\t\t        padding: '2px',\r\n\t\t        'background-color': '#fee',\r\n\t\t        opacity: 0.70\r\n\t\t    });\r\n\t\t}\r\n" +
            "\t    $.plot($(\"#medicalPlaceholder\"), dataset, options);\r\n\r\n</script>\r\n</body>  \r\n</html>");
        }
    }
}
#pragma warning restore 1591
