/*
 * Builds and reads back record entry forms from the field definitions in the bundled asset
 * RecordFormats.xml. GetCategoryFields loads and caches that XML, chooses the format for the
 * record's type and category, and pairs each field definition with the current value of the
 * matching Description property. EditField turns one field into an HTML fragment whose input name
 * joins the format name and the field name. ProcessRecord reads posted values back under those
 * same names, checks required fields and writes the values onto the record. RaiseAlert compares a
 * new wellness reading with the user's alert limits. Two character iterators translate between
 * lowercase hyphenated XML field names and Pascal-case property names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using Xamarin.Auth;
using Melviren.Core;
using Melviren.Core.Response;
using Melviren.Core.Client;

namespace Melviren.Mobile.Android
{
    public static class RecordFormat
    {
        /// <summary>
        /// This holds the parsed asset. It is filled on the first Initialise call and then reused
        /// for the rest of the process.
        /// </summary>
        private static XDocument FormatSchema;

        /// <summary>
        /// The asset is read and parsed only while FormatSchema is still null, so later calls cost
        /// nothing. ProcessRecord does not call this method, so it depends on an earlier
        /// GetCategoryFields call having loaded the schema.
        /// </summary>
        private static void Initialise()
        {
            if (FormatSchema == null)
            {
                string XML = string.Empty;

                using (StreamReader Reader = new StreamReader(global::Android.App.Application.Context.Assets.Open("RecordFormats.xml")))
                {
                    XML = Reader.ReadToEnd();
                }
                FormatSchema = XDocument.Parse(XML);                
            }
        }

        /// <summary>
        /// Returns one RecordFormatField for each field element of the chosen format, in document
        /// order.
        /// </summary>
        public static List<RecordFormatField> GetCategoryFields(Record UserRecord)
        {
            List<RecordFormatField> FormFields = new List<RecordFormatField>();

            Initialise();

            XElement RecordFormat = GetFormat(UserRecord.Type, UserRecord.Category);

            // The format's name attribute becomes the prefix of every input id and name. It
            // defaults to "Record" when the attribute is missing.
            string RecordType = RecordFormat.Attribute("name") != null ? RecordFormat.Attribute("name").Value : "Record";

            PropertyInfo[] Properties = UserRecord.Description.GetType().GetProperties();

            foreach (XElement Element in RecordFormat.Elements("field"))
            {
                string Type = Element.Attribute("type") != null ? Element.Attribute("type").Value : "text";
                string Name = Element.Attribute("name") != null ? Element.Attribute("name").Value : "Data";
                string Title = Element.Attribute("title") != null ? Element.Attribute("title").Value : "Description";
                string Extra = Element.Attribute("extra") != null ? Element.Attribute("extra").Value : "";
                // bool.Parse accepts "true" or "false" in any letter case and throws on any other
                // text.
                bool Required = Element.Attribute("required") != null ? bool.Parse(Element.Attribute("required").Value) : false;
                string Validate = Element.Attribute("validate") != null ? Element.Attribute("validate").Value : "";

                // The element's own text is the default value. It is kept when no non-null
                // Description property matches the field name.
                string Value = Element.Value;

                foreach (PropertyInfo Prop in Properties)
                {                    
                    // The cast requires every public property of the Description type to be a
                    // string. A property of any other type would throw here.
                    string PValue = (string)Prop.GetValue(UserRecord.Description, null);
                    string PName = new string(TitleCaseToChars(Prop.Name).ToArray()); // add - for the hyphens in the record fields e.g Blood Glucose is BloodGlucose and so becomes Blood-Glucose

                    // Only the property side is lowercased, so the XML field name must already be
                    // lowercase and hyphenated. For example, BloodGlucose becomes "blood-glucose",
                    // which matches name="blood-glucose".
                    if (PValue != null && PName.ToLower() == Name)
                    {
                        Value = PValue;
                        break;
                    }
                }

                FormFields.Add(new RecordFormatField(Type, Extra, RecordType, Title, Name, Value, Required, Validate));
            }

            return FormFields;
        }

        private static XElement GetFormat(string Type, string Category)
        {
            XElement Format = FormatSchema.XPathSelectElement(string.Format("types/type[@name=\"{0}\"]/categories/category[@name=\"{1}\"]/format", Type, Category));

            if (Format != null)
                return Format;

            Format = FormatSchema.XPathSelectElement(string.Format("types/type[@name=\"{0}\"]/format", Type));

            if (Format != null)
                return Format;

            Format = FormatSchema.XPathSelectElement(string.Format("types/format"));

            if (Format != null)
                return Format;

            return null;
        }

        /// <summary>
        /// Returns the HTML for one field. The id and name are RecordType followed by Name, so
        /// RecordType "Record" and Name "title" give "Recordtitle", the key ProcessRecord later
        /// reads from the posted values.
        /// </summary>
        public static string EditField(string Type, string Extra, string RecordType, string Title, string Name, string Value)
        {
            switch (Type)
            {
                case "conversion":
                case "text":
                    // Value is HTML-encoded, so quotes or angle brackets in stored text cannot
                    // break out of the value attribute.
                    return @"<header class=""section-header"">" + Title + @"</header>" +
                           @"<input type=""text"" placeholder=""" + Title + @""" id=""" + RecordType + Name + @""" name=""" + RecordType + Name + @""" value=""" + System.Net.WebUtility.HtmlEncode(Value) + @""" class=""text-input"" />";

                case "date":
                    // Stored dates are day/month/year, so they are parsed with the en-GB format
                    // and rewritten as yyyy-MM-dd for the date input. For example, "25/12/2020"
                    // becomes "2020-12-25". A value that fails to parse is left unchanged.
                    if(!string.IsNullOrEmpty(Value))
                    {
                        DateTime ParseDate = DateTime.Now;
                        DateTimeFormatInfo Format = new CultureInfo("en-GB", true).DateTimeFormat;
                        if(DateTime.TryParse(Value, Format, DateTimeStyles.AssumeLocal, out ParseDate))
                            Value = ParseDate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        // An empty date shows today's date, so the form never opens with a blank
                        // date input.
                        DateTime DefaultDate = DateTime.Now;
                        Value = DefaultDate.ToString("yyyy-MM-dd");
                    }
                    return @"<header class=""section-header"">" + Title + @"</header>" +
                           @"<input type=""date"" value=""" + System.Net.WebUtility.HtmlEncode(Value) + @""" id=""" + RecordType + Name + @""" name=""" + RecordType + Name + @""" class=""text-input half"" />" +
                           @"<span><div class=""right-icon ons-icon ons-icon--fw fa-calendar fa fa-lg""></div></span>";

                case "telephone":
                    // *NOTE* telephone field doses not open the tel keypad on the WebView.Android but does on the Platform=Any version - works on desktop chrome
                    return @"<header class=""section-header"">" + Title + @"</header>" +
                           @"<input type=""tel"" placeholder=""" + Title + @""" id=""" + RecordType + Name + @""" name=""" + RecordType + Name + @""" value=""" + System.Net.WebUtility.HtmlEncode(Value) + @""" class=""text-input"" />";

                case "time":
                    return @"<header class=""section-header"">" + Title + @"</header>" +
                           @"<input type=""time"" placeholder=""" + Title + @""" id=""" + RecordType + Name + @""" name=""" + RecordType + Name + @""" value=""" + System.Net.WebUtility.HtmlEncode(Value) + @""" class=""text-input half"" />";

                // Both description types write Value into the page unencoded and emit no input
                // element, so no value is posted back for these fields.
                case "description":     //used for forcing HTML into the add record form
                case "input-description":
                    return @"<header class=""section-header"">" + Title + @"</header>" +
                           @"<p class=""body-text"">" + Value + @"</p>";

                case "select":
                    string Select = @"<header class=""section-header"">" + Title + @"</header><select id=""" + RecordType + Name + @""" name=""" + RecordType + Name + @""">" + "\n";

                    // Extra is a comma-separated option list, and each entry is either
                    // "Label=value" or a plain value. For example, "Yes=1,No=0" gives options with
                    // values 1 and 0 labelled Yes and No.
                    string[] Options = Extra.Split(',');
                    for (int Index = 0; Index < Options.Length; Index++)
                    {
                        string Option = Options[Index];
                        string Selected = ""; // be sure to leave a space between the attributes iselected and the option tags or it wont work
                        // The selection test compares Value with the whole entry, before any split
                        // on '='. An empty Value never selects any option.
                        if (Option == Value && Value != string.Empty) 
                            Selected = " selected=\"true\" ";
                        if (Option.Contains("="))
                        {
                            // The label is the text before the first '=' and the value is the text
                            // after it. Anything after a second '=' is dropped.
                            string[] LabelAndValue = Option.Split('=');
                            Select += "<option value=\"" + LabelAndValue[1] + "\" " + Selected + " >" + LabelAndValue[0] + "</option>\n";
                        }
                        else
                        {
                            Select += "<option value=\"" + Option + "\" " + Selected + ">" + Option + "</option>\n";
                        }
                    }

                    Select += "</select>";
                    return Select;

                case "textbox":
                // The textbox type and any unrecognised type render as an eight-row textarea.
                default:
                    return @"<header class=""section-header"">" + Title + @"</header>" +
                           @"<textarea class='textarea' placeholder=""" + Title + @""" " +
                           @" id=""" + RecordType + Name + @""" name=""" + RecordType + Name + @""" rows=""8"">" + System.Net.WebUtility.HtmlEncode(Value) + @"</textarea>";
            }
        }

        /// <summary>
        /// The record is changed in place. The method returns an empty string when everything
        /// passes, or the message for the first check that fails, which leaves any earlier fields
        /// already written.
        /// </summary>
        public static string ProcessRecord(ref Record UserRecord, System.Collections.Specialized.NameValueCollection Values)
        {
            string ValidationMessage = string.Empty;

            // These five categories skip the XML format and read fixed keys made of the category
            // name and "title", "date" or "description", for example "Notestitle".
            if (UserRecord.Category == "Consultation" ||
                UserRecord.Category == "Personal" ||
                UserRecord.Category == "Problem" ||
                UserRecord.Category == "Notes" ||
                UserRecord.Category == "Other")
            {
                if (string.IsNullOrEmpty(Values[UserRecord.Category + "title"]) ||
                    string.IsNullOrEmpty(Values[UserRecord.Category + "date"]) ||
                    string.IsNullOrEmpty(Values[UserRecord.Category + "description"]))
                {
                    ValidationMessage = "The record Title, Date and Description are required fields. Please complete the required fields and try again.";
                    return ValidationMessage;
                }

                UserRecord.Title = Values[UserRecord.Category + "title"] != null ? Values[UserRecord.Category + "title"] : UserRecord.Title;
                // DateTime.Parse uses the current culture. A date input posts yyyy-MM-dd, so
                // "2020-12-25" is stored as "25/12/2020".
                UserRecord.Date = Values[UserRecord.Category + "date"] != null ? DateTime.Parse(Values[UserRecord.Category + "date"]).ToString("dd/MM/yyyy") : UserRecord.Date;
                UserRecord.Description.Description = Values[UserRecord.Category + "description"] != null ? Values[UserRecord.Category + "description"] : UserRecord.Date;
            }
            else
            {
                XElement RecordFormat = GetFormat(UserRecord.Type, UserRecord.Category);
                string RecordType = RecordFormat.Attribute("name") != null ? RecordFormat.Attribute("name").Value : "Record";
                foreach (var Element in RecordFormat.Elements("field"))
                {
                    string Type = Element.Attribute("type") != null ? Element.Attribute("type").Value : "text";
                    string Name = Element.Attribute("name") != null ? Element.Attribute("name").Value : "Data";

                    // A posted value takes precedence. When the key was not posted at all, the
                    // element's default text is used instead.
                    string Value = Values[RecordType + Name] != null ? Values[RecordType + Name] : Element.Value;

                    // Server will take care of the Interactive form but NOT WITH REQUIRED FIELDS
                    if (Element.Attribute("required") != null && Element.Attribute("required").Value == "true" && string.IsNullOrEmpty(Value))
                    {
                        // The first required field that is empty stops processing, and the message
                        // is built from the field's title attribute.
                        ValidationMessage = Element.Attribute("title").Value + " is a required field. Please complete the required fields and try again.";                        
                        return ValidationMessage;
                    }

                    //use the flagged fields to set Record Title and Date
                    if (Element.Attribute("recordTitle") != null)
                    {
                        // An empty posted title replaces the record title, because this test
                        // checks for null only. The date below is replaced only when the posted
                        // value is non-empty.
                        UserRecord.Title = Values[RecordType + Name] != null ? Values[RecordType + Name] : UserRecord.Title;
                    }
                    if (Element.Attribute("recordDate") != null)
                    {
                        UserRecord.Date = !string.IsNullOrEmpty(Values[RecordType + Name]) ? DateTime.Parse(Values[RecordType + Name]).ToString("dd/MM/yyyy") : UserRecord.Date;
                    }

                    if (Type == "date" && !string.IsNullOrEmpty(Value))
                    {
                        // Date fields are stored as day/month/year, the same format EditField
                        // parses when the form is shown again.
                        Value = DateTime.Parse(Value).ToString("dd/MM/yyyy");
                    }

                    // Example: "blood-glucose" becomes "Blood-Glucose" and then "BloodGlucose"
                    // once the hyphens are removed. Because the property lookup ignores case, the
                    // exact capitals do not need to match.
                    string Property = new string(CharsToTitleCase(Name).ToArray());

                    //remove -
                    Property = Property.Replace("-", "");

                    PropertyInfo DescriptionProperty = UserRecord.Description.GetType().GetProperty(Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                    // A field with no matching Description property is skipped without any error.
                    if (DescriptionProperty != null)
                    {
                        DescriptionProperty.SetValue(UserRecord.Description, Value, null);
                    }
                }
            }
            return ValidationMessage;

        }
		
        /// <summary>
        /// Returns a message for the first alert whose limits the new reading breaks, or an empty
        /// string if there are no alerts or none is broken. With ReturnValueOnly set, the message
        /// is just "Category - value".
        /// </summary>
        public static string RaiseAlert(Record RecordAdded, bool ReturnValueOnly = false)
        {
            string AlertMessage = string.Empty;
            string RecordCategory = string.Empty;
            decimal Value = 0;

            if (UserState.WellnessRecordAlerts == null)
                return AlertMessage;

            foreach (RecordAlert Alert in UserState.WellnessRecordAlerts.Alerts)
            {
                try
                {
                    // The value is reset for each alert so that a reading taken for an earlier
                    // alert cannot trigger a later one.
                    Value = 0;

                    // The alert's category must fit the record's category. Both blood pressure
                    // alerts read from a Blood Pressure record, one using Systolic and the other
                    // Diastolic.
                    switch (Alert.RecordCategory)
                    {
                        case "Blood Glucose":
                            if (RecordAdded.Category == "Blood Glucose") // Added 16-9-2018 to fix alert bug
                            {
                            RecordCategory = "Blood Glucose (mmol/L)";
                            // Convert.ToDecimal turns a null string into 0, which skips the check
                            // below. Text that is not a number throws, and the catch logs it and
                            // moves on to the next alert.
                            Value = Convert.ToDecimal(RecordAdded.Description.Reading);
                            }
                            break;

                        case "BP Systolic":
                            if (RecordAdded.Category == "Blood Pressure")
                            {
                                RecordCategory = "Systolic (mmHg)";
                                Value = Convert.ToDecimal(RecordAdded.Description.Systolic);
                            }
                            break;

                        case "BP Diastolic":
                            if (RecordAdded.Category == "Blood Pressure")
                            {
                                RecordCategory = "Diastolic (mmHg)";
                                Value = Convert.ToDecimal(RecordAdded.Description.Diastolic);
                            }
                            break;

                        case "Weight":
                            if (RecordAdded.Category == "Weight")
                            {
                                RecordCategory = "Weight (kgs)";
                                Value = Convert.ToDecimal(RecordAdded.Description.Reading);
                            }
                            break;

                        case "Cholesterol":
                            if (RecordAdded.Category == "Cholesterol")
                            {
                                RecordCategory = "Cholesterol (mg/dL)";
                                Value = Convert.ToDecimal(RecordAdded.Description.Reading);
                            }
                            break;

                        case "Heart Rate":
                            if (RecordAdded.Category == "Heart Rate")
                            {
                                RecordCategory = "Heart Rate (bpm)";
                                Value = Convert.ToDecimal(RecordAdded.Description.Reading);
                            }
                            break;
                    }

                    // A reading of zero or less never raises an alert.
                    if (Value > 0)
                    {
                        // An upper limit of 0 counts as unset, and if both limits are 0 the alert
                        // never fires. With Upper 10 and Lower 4, readings of 11 and 3 both fire.
                        // With Upper 0 and Lower 4, a reading of 50 does not fire.
                        if ((Alert.UpperLimit > 0 || Alert.LowerLimit > 0) && ((Alert.UpperLimit > 0 && Value > Alert.UpperLimit) || Value < Alert.LowerLimit))
                        {
                            if (!ReturnValueOnly)
                                AlertMessage = "The " + RecordCategory + " reading of " + Value + " is not normal for you and the specified health provider, friend or family member  will be alerted";
                            else
                                AlertMessage = RecordCategory + " - " + Value;
                            // The break leaves the foreach, so at most one alert message is
                            // produced per call.
                            break;
                        }
                    }
                }
                catch (Exception x)
                {
                    Console.WriteLine(x.ToString());
                }

            } // end of For Each
            return AlertMessage;
        }

        /// <summary>
        /// The first character and every character after a '-' are uppercased and all others are
        /// lowercased, so "blood-glucose" becomes "Blood-Glucose".
        /// </summary>
        private static IEnumerable<char> CharsToTitleCase(string s)
        {
            bool newWord = true;
            foreach (char c in s)
            {
                if (newWord)
                {
                    yield return char.ToUpper(c);
                    newWord = false;
                }
                else
                    yield return char.ToLower(c);
                if (c == '-')
                    newWord = true;
            }
        }

        /// <summary>
        /// A '-' is inserted before every uppercase character except the first one. "BloodGlucose"
        /// becomes "Blood-Glucose", and consecutive capitals each get their own hyphen, so
        /// "BPSystolic" becomes "B-P-Systolic".
        /// </summary>
        private static IEnumerable<char> TitleCaseToChars(string s)
        {
            int pos = 0;
            foreach (char c in s)
            {
                // if char is upper and its not the first character of the string
                if (char.IsUpper(c) && pos != 0)
                    yield return '-';
                yield return c;
                pos++;
            }
        }
    }

    /// <summary>
    /// Holds one form field built by GetCategoryFields. EditField takes six of these values as its
    /// parameters, but not Required or Validate.
    /// </summary>
    public class RecordFormatField
    {
        public string Type;
        public string Extra;
        public string RecordType;
        public string Title;
        public string Name;
        public string Value;
        public bool Required;
        public string Validate;

        public RecordFormatField(string Type, string Extra, string RecordType, string Title,
            string Name, string Value, bool Required, string Validate)
        {
            this.Type = Type;
            this.Extra = Extra;
            this.RecordType = RecordType;
            this.Title = Title;
            this.Name = Name;
            this.Value = Value;
            this.Required = Required;
            this.Validate = Validate;
        }
    }
}
