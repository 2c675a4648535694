using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
	[System.CodeDom.Compiler.GeneratedCode("RazorTemplatePreprocessor", "16.5.0.521")]
	public class WellnessRecordsView : WellnessRecordsViewBase
	{
		public List<Record> Model { get; set; }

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
			WriteLiteral(">\r\n\r\n        var hiddenOver = 1;\r\n            \r\n        // This javascript method calls C# by setting the browser \r\n        // to a URL with a custom scheme that is registered in C#.  \r\n        // All values are sent to C# as part of the querystring  \r\n        function InvokeCSharpWithFormValues(elm) {\r\n            var qs = \"\";\r\n            var elms = elm.form.elements;\r\n\r\n            for (var i = 0; i < elms.length;i++) {\r\n                qs += \"&\" + elms[i].name + \"=\" + elms[i].value;\r\n            }\r\n\r\n            if (elms.length > 0) \r\n                qs = qs.substring(1);\r\n\r\n            location.href = \"hybrid:\" + elm.name + \"?\" + qs;\r\n        }\r\n\r\n        // This javascript method calls C# by setting the browser \r\n        // to a URL with a custom scheme that is registered in C#.    \r\n        function InvokeCSharp(elm) {\r\n            \r\n            var action = elm.name;\r\n\r\n            if (action === undefined)\r\n                action = elm.id;\r\n\r\n            location.href = \"hybrid:\" + action + \"?load=1\";\r\n        }\r\n\r\n        // This javascript method calls C# by setting the browser \r\n        // to a URL with a custom scheme that is registered in C#.    \r\n        function InvokeCSharpWithAction(action) {\r\n            location.href = \"hybrid:\" + action;\r\n        }\r\n\r\n        // Show more readings\r\n        function ShowMore(catName)\r\n        {\r\n            $(\".hideOver\" + catName).toggle();\r\n\r\n            if (hiddenOver == 1)\r\n            {\r\n                $(\"#showmoreOver_\" + catName).html(\"Hide Readings\");\r\n                hiddenOver = 0;\r\n            }\r\n            else\r\n            {\r\n                hiddenOver = 1;\r\n                $(\"#showmoreOver_\" + catName).html(\"Show More Readings\");\r\n            }\r\n        }\r\n    </script>\r\n</head>\r\n<body>\r\n");

			Record todaysExercise = Model
				.Where(r => r.Category == "Exercise" && r.Date == DateTime.Now.ToString("dd/MM/yyyy"))
				.FirstOrDefault();

			double exercisePercent = 0;
			double exerciseGoal = 30;
			int averageSystolic = 0;
			int averageDiastolic = 0;
			int averageHeartRate = 0;
			List<RecordCategory> categories;

			try
			{
				if (todaysExercise != null)
				{
					if (double.TryParse(todaysExercise.Description?.Duration, out double duration))
					{
						exerciseGoal = 30;
						exercisePercent = Math.Round(duration / exerciseGoal * 100);
						if (exercisePercent > 99)
						{
							exercisePercent = 100;
						}
					}
					else if (double.TryParse(todaysExercise.Description?.Calories, out double calories))
					{
						exerciseGoal = 300;
						exercisePercent = Math.Round(calories / exerciseGoal * 100);
						if (exercisePercent > 99)
						{
							exercisePercent = 100;
						}
					}
				}

				List<Record> bloodPressureRecords = Model.Where(r => r.Category == "Blood Pressure").Take(7).ToList();
				int readingCount = 0;
				if (bloodPressureRecords.Count > 0)
				{
					foreach (Record record in bloodPressureRecords)
					{
						if (int.TryParse(record.Description?.Systolic, out int systolic) && int.TryParse(record.Description.Diastolic, out int diastolic))
						{
							averageSystolic += systolic;
							averageDiastolic += diastolic;
							readingCount++;
						}
					}
					if (readingCount > 0)
					{
						averageSystolic /= readingCount;
						averageDiastolic /= readingCount;
					}
				}

				List<Record> heartRateRecords = Model.Where(r => r.Category == "Heart Rate").Take(7).ToList();
				readingCount = 0;
				if (heartRateRecords.Count > 0)
				{
					foreach (Record record in heartRateRecords)
					{
						if (int.TryParse(record.Description?.Reading, out int heartRate))
						{
							averageHeartRate += heartRate;
							readingCount++;
						}
					}
					if (readingCount > 0)
					{
						averageHeartRate /= readingCount;
					}
				}
			}
			catch
			{
			}

			List<Record> wellnessRecords = Model.Where(r => r.Type == "Wellness" && r.Category != "Happiness Index").ToList();
			categories = new List<RecordCategory>();
			foreach (var group in wellnessRecords.GroupBy(p => p.Category).Select(g => new { Category = g.Key, Records = g.ToList() }))
			{
				categories.Add(new RecordCategory { Name = group.Category, Records = group.Records });
			}
			categories = categories.OrderBy(g => g.Name).ToList();

			WriteLiteral("\r\n<!-- START CHANGES -->\r\n<div");
			WriteLiteral(" class=\"page\"");
			WriteLiteral(">\r\n    <div");
			WriteLiteral(" class=\"page__content div-inner\"");
			WriteLiteral(">\r\n    \r\n    \r\n<!-- END CHANGES -->\r\n\r\n        <div");
			WriteLiteral(" id=\"medicalPage\"");
			WriteLiteral(" class=\"page\"");
			WriteLiteral(" style=\"display: block;\"");
			WriteLiteral(">\r\n        \r\n            <div");
			WriteLiteral(" class=\"navigation-bar\"");
			WriteLiteral(">\r\n                <div");
			WriteLiteral(" class=\"left navigation-bar__left\"");
			WriteLiteral(">&nbsp;</div>\r\n                <div");
			WriteLiteral(" class=\"center navigation-bar__title navigation-bar__center\"");
			WriteLiteral(">\r\n                    <h1>Wellness Records</h1>\r\n                </div>\r\n                <div");
			WriteLiteral(" class=\"right navigation-bar__right\"");
			WriteLiteral("> \r\n                    <div");
			WriteLiteral(" class=\"back-btn ng-scope\"");
			WriteLiteral(" id=\"AddWellnessRecord\"");
			WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
			WriteLiteral(">\r\n                        <span");
			WriteLiteral(" class=\"toolbar-button--quiet\"");
			WriteLiteral(">\r\n                            <span");
			WriteLiteral(" class=\"label back-button__label\"");
			WriteLiteral(" style=\"Padding-right: 5px\"");
			WriteLiteral(">\r\n                                <span>Add</span>\r\n                            </span>\r\n                        </span>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n                \r\n            <div");
			WriteLiteral(" class=\"page__content div-inner\"");
			WriteLiteral(">\r\n                \r\n    \r\n            <div");
			WriteLiteral(" class=\"top-section wellness\"");
			WriteLiteral(">\r\n        \r\n                <div");
			WriteLiteral(" class=\"row ons-row-inner\"");
			WriteLiteral(">\r\n                    <div");
			WriteLiteral(" class=\"graphCol col ons-col-inner\"");
			WriteLiteral(">\r\n                            <div");
			WriteLiteral(" class=\"circle-data left\"");
			WriteLiteral(">");
			Write(averageSystolic);
			WriteLiteral(" / ");
			Write(averageDiastolic);
			WriteLiteral("</div>    \r\n                            <span");
			WriteLiteral(" class=\"left\"");
			WriteLiteral(">average blood pressure</span>                    \r\n                    </div>\r\n                    <div");
			WriteLiteral(" class=\"graphCol col ons-col-inner\"");
			WriteLiteral(">\r\n                            <div");
			WriteLiteral(" id=\"wellnessPlaceholder\"");
			WriteLiteral(" class=\"graph-placeholder\"");
			WriteLiteral(" style=\"padding: 0px; position: relative;\"");
			WriteLiteral(">\r\n                                <canvas");
			WriteLiteral(" class=\"flot-base\"");
			WriteLiteral(" width=\"138\"");
			WriteLiteral(" height=\"120\"");
			WriteLiteral("></canvas>\r\n                                <canvas");
			WriteLiteral(" class=\"flot-overlay\"");
			WriteLiteral(" width=\"138\"");
			WriteLiteral(" height=\"120\"");
			WriteLiteral("></canvas>\r\n                                <div");
			WriteLiteral(" id=\"wellnessPieData\"");
			WriteLiteral("> ");
			Write(exercisePercent);
			WriteLiteral("% </div>\r\n                            </div>\r\n                            <span>daily exercise achieved</span>\r\n                    </div>\r\n                    <div");
			WriteLiteral(" class=\"graphCol col ons-col-inner\"");
			WriteLiteral(">\r\n                            <div");
			WriteLiteral(" class=\"circle-data right\"");
			WriteLiteral(">");
			Write(averageHeartRate);
			WriteLiteral("</div>\r\n                            <span");
			WriteLiteral(" class=\"right\"");
			WriteLiteral(">average heart rate</span>   \r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div");
			WriteLiteral(" class=\"bottom-section\"");
			WriteLiteral(">\r\n                 \r\n                  <div");
			WriteLiteral(" class=\"medical-tab-bar\"");
			WriteLiteral(">\r\n                        <div");
			WriteLiteral(" class=\"tab active\"");
			WriteLiteral(" id=\"PTab\"");
			WriteLiteral(" onclick=\"$('#FList').hide();$('#PList').show();$(this).addClass('active');$('#FTab').removeClass('active')\"");
			WriteLiteral(">\r\n                            <span>All Records</span>\r\n                        </div>\r\n                        <div");
			WriteLiteral(" class=\"tab\"");
			WriteLiteral(" id=\"FTab\"");
			WriteLiteral(" onclick=\"$('#FList').show();$('#PList').hide();$(this).addClass('active');$('#PTab').removeClass('active')\"");
			WriteLiteral(">\r\n                            <span>Alerts</span>\r\n                        </div>\r\n                  </div>\r\n                    \r\n                  <div");
			WriteLiteral(" class=\"list ons-list-inner\"");
			WriteLiteral(" id=\"PList\"");
			WriteLiteral(">\r\n");

			foreach (RecordCategory category in categories)
			{
				int shown = 0;
				WriteLiteral("                        <div");
				WriteLiteral(" class=\"list__header ons-list-header-inner\"");
				WriteLiteral(">");
				Write(category.Name);
				WriteLiteral(" (");
				Write(category.Records.Count);
				WriteLiteral(")</div>\r\n");

				foreach (Record record in category.Records)
				{
					try
					{
						string title = string.IsNullOrEmpty(record.Title) ? record.Description?.Name : record.Title;
						if (string.IsNullOrEmpty(title))
						{
							title = record.Description?.What;
						}

						string hideClass = "";
						string hideStyle = "";
						string categoryKey = category.Name.Replace(" ", "");
						if (shown > 7)
						{
							hideClass = "hideOver" + categoryKey;
							hideStyle = "display:none";
						}

						WriteLiteral("                                    <div");
						WriteAttribute("class", " class=\"", "\"",
							Tuple.Create("", (object)"list__item", true),
							Tuple.Create(" ", (object)"ons-list-item-inner", true),
							Tuple.Create(" ", (object)"list__item--chevron", true),
							Tuple.Create(" ", (object)hideClass, false));
						WriteAttribute("onclick", " onclick=\"", "\"",
							Tuple.Create("", (object)"InvokeCSharpWithAction('Record?Id=", true),
							Tuple.Create("", (object)record.RecordID, false),
							Tuple.Create("", (object)"')", true));
						WriteAttribute("style", " style=\"", "\"",
							Tuple.Create("", (object)hideStyle, false));
						WriteLiteral(">\r\n                                        <span>\r\n                                            <span");
						WriteLiteral(" class=\"item-title\"");
						WriteLiteral(">");
						Write(title);
						WriteLiteral("</span> \r\n                                            <span");
						WriteLiteral(" class=\"item-des\"");
						WriteLiteral("> ");
						Write(record.Date);
						WriteLiteral("</span>    \r\n                                        </span>          \r\n                                    </div>\r\n");

						shown++;
						if (shown > 7 && category.Records.Count == shown)
						{
							WriteLiteral("                                    <div");
							WriteLiteral(" class=\"list__item ons-list-item-inner\"");
							WriteAttribute("onclick", " onclick=\"", "\"",
								Tuple.Create("", (object)"ShowMore('", true),
								Tuple.Create("", (object)categoryKey, false),
								Tuple.Create("", (object)"')", true));
							WriteLiteral(" style=\"background-color:#55B5D6; color:#fff;text-align:center\"");
							WriteLiteral(">\r\n                                        <span>\r\n                                            <span");
							WriteLiteral(" class=\"item-title\"");
							WriteAttribute("id", " id=\"", "\"",
								Tuple.Create("", (object)"showmoreOver_", true),
								Tuple.Create("", (object)categoryKey, false));
							WriteLiteral(">Show More Readings</span>     \r\n                                        </span>          \r\n                                    </div>\r\n");
						}
					}
					catch
					{
					}
				}
			}

			WriteLiteral("                 </div>\r\n\r\n                 <div");
			WriteLiteral(" class=\"list ons-list-inner\"");
			WriteLiteral(" id=\"FList\"");
			WriteLiteral(" style=\"display:none\"");
			WriteLiteral(">\r\n");

			foreach (RecordAlert alert in UserState.WellnessRecordAlerts.Alerts)
			{
				try
				{
					string condition = string.Empty;
					string recipient = string.Empty;

					if (alert.LowerLimit > 0)
					{
						condition = "If reading lower than " + alert.LowerLimit.ToString();
					}
					if (alert.UpperLimit > 0)
					{
						if (!string.IsNullOrEmpty(condition))
						{
							condition += " or ";
						}
						else
						{
							condition = "If reading ";
						}
						condition = condition + "over than " + alert.UpperLimit.ToString();
					}

					if (!string.IsNullOrEmpty(alert.ProviderEmailToAlert))
					{
						string recipientName = string.Empty;
						HealthProvider provider = UserState.HealthProviders.Providers.FirstOrDefault(p => p.Email == alert.ProviderEmailToAlert);
						if (provider != null)
						{
							recipientName = provider.Name;
						}
						else
						{
							UserFriend friend = UserState.Friends.Friends.FirstOrDefault(f => f.Email == alert.ProviderEmailToAlert);
							if (friend != null)
							{
								recipientName = friend.Name;
							}
						}
						recipient = "Send alert to " + recipientName;
					}
					else if (!string.IsNullOrEmpty(alert.MobileNumberToAlert))
					{
						recipient = "Send alert to " + alert.MobileNumberToAlert;
					}

					WriteLiteral("                            <div");
					WriteLiteral(" class=\"list__item ons-list-item-inner\"");
					WriteLiteral(">\r\n                                <span>\r\n                                    <span");
					WriteLiteral(" class=\"item-title\"");
					WriteLiteral(">");
					Write(alert.RecordCategory);
					WriteLiteral("</span>   \r\n                                    <span");
					WriteLiteral(" class=\"item-des\"");
					WriteLiteral(">");
					Write(condition);
					WriteLiteral(" <br /> ");
					Write(recipient);
					WriteLiteral(" </span> \r\n                                </span>  \r\n                            </div>\r\n");
				}
				catch
				{
				}
			}

			WriteLiteral("                 </div>\r\n            \r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n<!-- ** FOOTER SHOULD BE INSIDE THE 'PAGE' DIV AND OUTSIDE THE 'PAGE__CONTENT' DIV  --> \r\n<div");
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
			WriteLiteral(">\r\n                <span>Home</span>\r\n            </div>\r\n        </button>\r\n    </div>\r\n    <div");
			WriteLiteral(" class=\"ng-scope tab-bar__item\"");
			WriteLiteral(">\r\n        <button");
			WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
			WriteLiteral(" name=\"Records\"");
			WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
			WriteLiteral(">\r\n            <div");
			WriteLiteral(" class=\"tab\"");
			WriteLiteral(">\r\n                <img");
			WriteLiteral(" src=\"img/icons/medical.png\"");
			WriteLiteral(">\r\n                <span>Health</span>\r\n            </div>\r\n        </button>\r\n    </div>\r\n    <div");
			WriteLiteral(" class=\"ng-scope tab-bar__item active\"");
			WriteLiteral(">\r\n        <button");
			WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
			WriteLiteral(" name=\"Wellness\"");
			WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
			WriteLiteral(">\r\n            <div");
			WriteLiteral(" class=\"tab\"");
			WriteLiteral(">\r\n                <img");
			WriteLiteral(" src=\"img/icons/wellness.png\"");
			WriteLiteral(">\r\n                <span>Wellness</span>\r\n            </div>\r\n        </button>\r\n    </div>\r\n    <div");
			WriteLiteral(" class=\"ng-scope tab-bar__item\"");
			WriteLiteral(">\r\n        <button");
			WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
			WriteLiteral(" name=\"Providers\"");
			WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
			WriteLiteral(">\r\n            <div");
			WriteLiteral(" class=\"tab\"");
			WriteLiteral(">\r\n                <img");
			WriteLiteral(" src=\"img/icons/providers.png\"");
			WriteLiteral(">\r\n                <span>Network</span>\r\n            </div>\r\n        </button>\r\n    </div>\r\n    <div");
			WriteLiteral(" class=\"ng-scope tab-bar__item\"");
			WriteLiteral(">\r\n        <button");
			WriteLiteral(" class=\"tab-bar__button tab-bar-inner\"");
			WriteLiteral(" name=\"Messages\"");
			WriteLiteral(" onclick=\"InvokeCSharp(this)\"");
			WriteLiteral(">\r\n            <div");
			WriteLiteral(" class=\"tab\"");
			WriteLiteral(">\r\n                <img");
			WriteLiteral(" src=\"img/icons/message.png\"");
			WriteLiteral(">\r\n                <span>Messages</span>\r\n            </div>\r\n        </button>\r\n    </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n<script");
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
			WriteLiteral("></script>\r\n<script>    \r\n\r\nvar data = [\r\n    { label: \"Series1\",  data: ");
			Write(Math.Round(exercisePercent));
			WriteLiteral(", color:\"#39FFDF\"},\r\n    { label: \"Series2\",  data: ");
			Write(100 - Math.Round(exercisePercent));
			WriteLiteral(",  color:\"rgba(255,255,255,0)\"}\r\n];\r\n    var placeholder = $(\"#wellnessPlaceholder\");\r\n    $.plot('#wellnessPlaceholder', data, {\r\n      series: {\r\n        pie: {\r\n            show: true,\r\n            innerRadius: .8,\r\n        }\r\n    },\r\n});\r\n\r\n$( '#wellnessPlaceholder' ).append('<div id=\"wellnessPieData\"> ");
			Write(Math.Round(exercisePercent));
			WriteLiteral("% </div>');\r\n    \r\n\r\n</script>\r\n</body>  \r\n</html>");
		}
	}

	public abstract class WellnessRecordsViewBase
	{
		private TextWriter __razor_writer;

		public abstract void Execute();

		public string GenerateString()
		{
			using (var writer = new StringWriter())
			{
				Generate(writer);
				return writer.ToString();
			}
		}

		public void Generate(TextWriter writer)
		{
			__razor_writer = writer;
			Execute();
			__razor_writer = null;
		}

		protected void WriteLiteral(string value)
		{
			__razor_writer.Write(value);
		}

		protected static void WriteLiteralTo(TextWriter writer, string value)
		{
			writer.Write(value);
		}

		protected void Write(object value)
		{
			WriteTo(__razor_writer, value);
		}

		protected static void WriteTo(TextWriter writer, object value)
		{
			if (value == null)
			{
				return;
			}

			var writeAction = value as Action<TextWriter>;
			if (writeAction != null)
			{
				writeAction(writer);
				return;
			}

			writer.Write(WebUtility.HtmlEncode(value.ToString()));
		}

		protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
		{
			WriteAttributeTo(__razor_writer, name, prefix, suffix, values);
		}

		protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
		{
			if (values.Length == 0)
			{
				writer.Write(prefix);
				writer.Write(suffix);
				return;
			}

			bool first = true;
			bool wroteValue = false;

			foreach (var part in values)
			{
				string separator = part.Item1;
				object value = part.Item2;
				bool isLiteral = part.Item3;

				if (value == null)
				{
					continue;
				}

				string text;
				bool? flag = value as bool?;
				if (flag == true)
				{
					text = name;
				}
				else if (flag == false)
				{
					continue;
				}
				else
				{
					text = value as string;
				}

				if (first)
				{
					writer.Write(prefix);
					first = false;
				}
				else
				{
					writer.Write(separator);
				}

				if (isLiteral)
				{
					writer.Write(text ?? value);
				}
				else
				{
					WriteTo(writer, text ?? value);
				}

				wroteValue = true;
			}

			if (wroteValue)
			{
				writer.Write(suffix);
			}
		}
	}
}
