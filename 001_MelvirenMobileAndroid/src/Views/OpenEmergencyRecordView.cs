/*
 * Builds the offline emergency record page as HTML, writing in order a heading with the user's
 * name, birth date and gender, a list of health records, a list of emergency contacts and a login
 * button, all between HybridPage.Start and HybridPage.End. Each record's files become hybrid:File
 * links that name the record and the file's position in its Files list. A null UserDetails,
 * HealthRecords or Contacts leaves its part out. Both list wrappers are still written, so an empty
 * section keeps its heading.
 */
using System;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android.Views
{
    /// <summary>
    /// The offline emergency record: the user, the health records with their files
    /// ("File?Id=RecordID|index") and the emergency contacts.
    /// </summary>
    public class OpenEmergencyRecordView : HealthRecordsViewBase
    {
        /// <summary>
        /// Must be set before Execute runs. Only its members are checked for null, not the model
        /// itself.
        /// </summary>
        public EmergencyRecord Model { get; set; }

        public override void Execute()
        {
            WriteLiteral(HybridPage.Start("Emergency Record", true));
            if (Model.UserDetails != null)
            {
                WriteLiteral("<h2>");
                Write(Model.UserDetails.Forename + " " + Model.UserDetails.Surname);
                WriteLiteral("</h2>\n<p>Date of Birth: ");
                Write(Model.UserDetails.DateOfBirth);
                WriteLiteral("<br/>Gender: ");
                Write(Model.UserDetails.Gender);
                WriteLiteral("</p>\n");
            }

            WriteLiteral(HybridPage.ListStart("Health Records"));
            if (Model.HealthRecords != null)
            {
                foreach (Record record in Model.HealthRecords)
                {
                    WriteLiteral("<div class=\"list__item ons-list-item-inner\"><span><span class=\"item-title\">");
                    // Falls back to the description's Name, then What, only when Title is null or
                    // empty and a description exists. For Title "", Name null and What "Asthma",
                    // the title shows "Asthma".
                    Write(string.IsNullOrEmpty(record.Title) && record.Description != null ? record.Description.Name ?? record.Description.What : record.Title);
                    WriteLiteral("</span> <span class=\"item-des\">");
                    Write(record.Category + " " + record.Date);
                    WriteLiteral("</span>");
                    if (record.Description != null && !string.IsNullOrEmpty(record.Description.Description))
                    {
                        WriteLiteral(" <span class=\"item-des\">");
                        Write(record.Description.Description);
                        WriteLiteral("</span>");
                    }
                    WriteLiteral("</span>");
                    if (record.Files != null)
                    {
                        for (int i = 0; i < record.Files.Count; i++)
                        {
                            string name = record.Files[i].Name ?? "";
                            WriteLiteral("<br/><a href=\"hybrid:File?Id=");
                            // The link carries RecordID, a bar and the file's index, escaped as
                            // one value: RecordID "r1" and i = 2 give "r1%7C2". Whatever reads it
                            // must split on the bar and index the same Files order.
                            Write(Uri.EscapeDataString(record.RecordID + "|" + i));
                            WriteLiteral("\">");
                            // Shows only the text after the last backslash. With no backslash,
                            // LastIndexOf gives -1 and the whole name shows, so C:\scans\xray.png
                            // becomes xray.png and scan.pdf stays as it is.
                            Write(name.Substring(name.LastIndexOf('\\') + 1));
                            WriteLiteral("</a>");
                        }
                    }
                    WriteLiteral("</div>\n");
                }
            }
            WriteLiteral(HybridPage.ListEnd);

            WriteLiteral(HybridPage.ListStart("Emergency Contacts"));
            if (Model.Contacts != null)
            {
                foreach (Record contact in Model.Contacts)
                {
                    WriteLiteral("<div class=\"list__item ons-list-item-inner\"><span><span class=\"item-title\">");
                    Write(contact.Title);
                    WriteLiteral("</span>");
                    // A contact with no description shows only its title.
                    if (contact.Description != null)
                    {
                        WriteLiteral(" <span class=\"item-des\">");
                        Write(contact.Description.Relationship);
                        WriteLiteral("</span> <span class=\"item-des\">Mobile: ");
                        Write(contact.Description.Mobile);
                        WriteLiteral("</span> <span class=\"item-des\">Home: ");
                        Write(contact.Description.Home);
                        WriteLiteral("</span>");
                    }
                    WriteLiteral("</span></div>\n");
                }
            }
            WriteLiteral(HybridPage.ListEnd);
            WriteLiteral(HybridPage.Button("Login", "Log In"));
            WriteLiteral(HybridPage.End(false));
        }
    }
}
