// Jobs 13-18, 20, 21 and 29: health and wellness records, their files, alerts and the emergency record.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melviren.Core.Response;
using Melviren.Mobile.Android;
using Xunit;
using Record = Melviren.Core.Response.Record;

namespace Melviren.Tests
{
    /// <summary>
    /// Each test builds its own Session. That restarts the local server with fresh state and clears
    /// the static UserState, so records one job inserts or deletes never reach another.
    /// Session.User() edits the server's account directly, so changes made before logging in are in
    /// place when the app first loads.
    /// </summary>
    public class RecordJobs
    {
        /// <summary>
        /// IDs of two seeded records used by several jobs. The first is the allergy record: its
        /// detail shows the amoxicillin text, it is titled Penicillin allergy and it carries
        /// allergy-letter.pdf. The second has a reminder, a scan link and chest-xray.png.
        /// </summary>
        const string Allergy = "30000000-0000-0000-0000-000000000001", XRay = "30000000-0000-0000-0000-000000000002";

        /// <summary>Home, then the form for a new record of the category.</summary>
        static void NewRecord(Session s, string list, string add, string category, string type)
        {
            s.Home();
            // Each Open must succeed in turn: login and Home first, then the record list, then the
            // add page.
            s.Open(list + "?load=1");
            // The add page is a category picker. Opening AddRecord with Category and RecordType
            // then gives the empty form for that category, for example Allergy with Record.
            s.Open(add + "?load=1").Has("activity started: CategoryListActivity");
            s.Open("AddRecord?Category=" + category + "&RecordType=" + type).Has("activity started: AddEditRecordActivity");
        }

        [Fact]
        public void Job13_HealthRecords()
        {
            using var s = new Session();
            // A step count dated month first, and a weight written with its unit.
            Session.User().Records.Insert(0, new Record { RecordID = "30000000-0000-0000-0000-000000000021", Type = "Wellness", Category = "Exercise", Title = "Step Count", Date = "05/22/2025", Protected = true, Files = new List<HealthFile>(), Description = new RecordDescription { Time = "20:00", Steps = "3000" } });
            Session.User().Records.Insert(0, new Record { RecordID = "30000000-0000-0000-0000-000000000022", Type = "Wellness", Category = "Weight", Title = "Weight", Date = "21/05/2025", Protected = true, Files = new List<HealthFile>(), Description = new RecordDescription { Time = "08:00", Reading = "62 kg" } });
            s.Home();
            s.Open("Records?load=1").Has("activity started: HealthRecordsActivity");
            // The title of a seeded record on the page shows the list was loaded from the server.
            Assert.Contains("Chest X-ray", s.Page());
            // Html reads the file named on the last "page loaded: HealthRecordsActivity" line.
            // This checks the list's markup as built after the two inserts above.
            Assert.Contains("<span>5250</span>", s.Html("HealthRecordsActivity"));
            s.Open("Record?Id=" + Allergy).Has("activity started: HealthRecordActivity");
            Assert.Contains("Rash after a course of amoxicillin.", s.Page());
            // Back finishes the detail activity, so the next Record opens a fresh one.
            s.Open("Back?load=1").Has("activity finished: HealthRecordActivity");
            s.Open("Record?Id=30000000-0000-0000-0000-000000000005");
            // The detail page plots points as [gd(year,month,day,hour, minute), value]. For this
            // seeded record, the 20 May 07:45 point carries 62.5.
            Assert.Contains("[gd(2025,5,20,7, 45), 62.5]", s.Html("HealthRecordActivity"));
            // The 21 May 08:00 point matches the weight inserted above with Reading "62 kg". Its
            // value is expected as null, while its day-first date still places the point.
            Assert.Contains("[gd(2025,5,21,8, 0), null]", s.Html("HealthRecordActivity"));
        }

        [Fact]
        public void Job14_AddOrEditARecord()
        {
            using var s = new Session();
            NewRecord(s, "Records", "AddRecord", "Allergy", "Record");
            // The regex needs the element marked active to be followed directly by the Records
            // button. So the picker must show Records as the current tab.
            Assert.Matches("active \"\\s*>\\s*<button[^>]*name=\"Records\"", s.Html("CategoryListActivity"));
            // Inputs are named category plus field name. That is why the Save queries below use
            // Allergywhat, Allergydate and Allergydescription.
            Assert.Contains("name=\"Allergywhat\"", s.Html("AddEditRecordActivity"));
            // An empty required field stops the save with a dialog naming the field's title. The
            // dialog must be tapped away before the next action.
            s.Open("Save?Allergywhat=&Allergydate=2025-06-01&Allergydescription=Hives").Has("dialog: Melviren | Allergy is a required field. Please complete the required fields and try again. | OK");
            s.Run("tap OK");
            s.Open("Save?Allergywhat=Peanuts&Allergydate=2025-06-01&Allergydescription=Hives").Has("progress shown: Saving Record...", "activity started: HealthRecordsActivity");
            Assert.Contains("Peanuts", s.Page());
            var saved = Session.User().Records.Single(r => r.Title == "Peanuts");
            // The form's 2025-06-01 is stored day first as 01/06/2025. With no EmergencyRecord
            // value, the new record is Protected.
            Assert.Equal(("Record", "Allergy", "01/06/2025", "Hives", true), (saved.Type, saved.Category, saved.Date, saved.Description.Description, saved.Protected));

            s.Open("Record?Id=" + saved.RecordID);
            s.Open("AddEditRecord?load=1").Has("activity started: AddEditRecordActivity");
            Assert.Contains("value=\"Peanuts\"", s.Html("AddEditRecordActivity"));
            // Editing keeps the same RecordID. EmergencyRecord=Yes is stored as Protected false.
            s.Open("Save?Allergywhat=Peanut allergy&Allergydate=2025-06-01&Allergydescription=Hives&EmergencyRecord=Yes").Has("activity started: HealthRecordsActivity");
            var edited = Session.User().Records.Single(r => r.RecordID == saved.RecordID);
            Assert.Equal(("Peanut allergy", false), (edited.Title, edited.Protected));
            s.Open("Record?Id=" + saved.RecordID);
            s.Open("AddEditRecord?load=1");
            // The edit form shows Protected false by checking the Yes option.
            Assert.Contains("checked='checked' value='Yes'", s.Html("AddEditRecordActivity"));
            s.Open("Save?Allergywhat=Peanut allergy&Allergydate=2025-06-01&Allergydescription=Hives&EmergencyRecord=No");
            // Answering No turns Protected back on.
            Assert.True(Session.User().Records.Single(r => r.RecordID == saved.RecordID).Protected);
            s.Open("Record?Id=30000000-0000-0000-0000-000000000005");
            s.Open("AddEditRecord?load=1");
            // A stored day-first date is put back into the yyyy-MM-dd form an HTML date input
            // takes, here 2025-05-20.
            Assert.Contains("value=\"2025-05-20\"", s.Html("AddEditRecordActivity"));
        }

        [Fact]
        public void Job15_DeleteARecord()
        {
            using var s = new Session();
            s.Home();
            s.Open("Records?load=1");
            // This seeded record is the profile image record. Even after OK on the confirmation,
            // the app refuses to delete it.
            s.Open("Record?Id=00000000-0000-0000-0000-000000000007");
            s.Open("Delete?load=1");
            s.Run("tap OK").Has("dialog: Melviren | The profile image record cannot be deleted. | OK");
            s.Run("tap OK");
            s.Open("Back?load=1");
            s.Open("Record?Id=" + Allergy);
            s.Open("Delete?load=1").Has("dialog: Melviren | Are you sure you wish to remove this record from your account? Click OK to continue | OK, Cancel");
            // Cancel must leave the record on the server.
            s.Run("tap Cancel");
            Assert.Contains(Session.User().Records, r => r.RecordID == Allergy);
            s.Open("Delete?load=1");
            // OK shows progress, opens the list and finishes the detail activity, all in one step.
            s.Run("tap OK").Has("progress shown: Deleting record...", "activity started: HealthRecordsActivity", "activity finished: HealthRecordActivity");
            Assert.DoesNotContain("Penicillin allergy", s.Page());
            Assert.DoesNotContain(Session.User().Records, r => r.RecordID == Allergy);
            // The record is already gone from the server, so a second delete must fail. It shows
            // the error dialog and closes the progress.
            s.Open("Record?Id=" + Allergy);
            s.Open("Delete?load=1");
            s.Run("tap OK").Has("dialog: Melviren | There was problem removing the record. Please try again. | OK", "progress closed");
        }

        [Fact]
        public void Job16_AttachAPhotoViewAnAttachment()
        {
            using var s = new Session();
            Session.User().Records.Single(r => r.RecordID == Allergy).Protected = true;
            NewRecord(s, "Records", "AddRecord", "Allergy", "Record");
            // Attachment is sent with the form values, so the typed fields come back with the
            // form. It then offers camera or gallery.
            s.Open("Attachment?Allergywhat=Cats&Allergydate=2025-06-01&Allergydescription=Sneezing").Has("dialog: Melviren | Add photo | Take a picture, Open gallery");
            s.Run("tap Take a picture").Has("intent: android.media.action.IMAGE_CAPTURE");
            // pick answers the pending intent with the PNG written by s.Png(). The app confirms
            // and reloads the form.
            s.Run("pick " + s.Png()).Has("dialog: Melviren | The photo has been added to the record. To upload this to your Account, save the record. A copy of the photo has been saved to your phone as well. | OK", "page loaded: AddEditRecordActivity");
            s.Run("tap OK");
            // The photo reaches the server only with this save.
            s.Open("Save?Allergywhat=Cats&Allergydate=2025-06-01&Allergydescription=Sneezing").Has("activity started: HealthRecordsActivity");
            var record = Session.User().Records.Single(r => r.Title == "Cats");
            var file = record.Files.Single();
            // The file's Url is "/api/files/" followed by the key the server state stores it
            // under. The first four bytes must be the PNG signature, so what was uploaded is PNG
            // data.
            byte[] stored = Session.State.Files[file.Url.Substring("/api/files/".Length)].Contents;
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, stored.Take(4));

            // Deletes the cache copy under the data folder that has the file's name, so the view
            // below must work without it.
            File.Delete(Path.Combine(s.Dir, "cache", file.Name));
            s.Open("Record?Id=" + record.RecordID);
            s.Open("File?Id=0").Has("activity started: AttachmentActivity");
            // The page shows the file name and the image size: 64x48, as drawn by Png().
            Assert.Equal("page: " + file.Name + " [image 64x48]", s.Page());
            s.Run("back");
            s.Open("Records?load=1");
            s.Open("Record?Id=" + Allergy);
            // A PDF is handed on with its MIME type instead of being shown as an image.
            s.Open("File?Id=0").Has("activity started: AttachmentActivity", "allergy-letter.pdf application/pdf");
            s.Run("back");
            // After back, no copy of the PDF may remain in the external cache folder.
            Assert.False(File.Exists(Path.Combine(s.Dir, "external", "cache", "allergy-letter.pdf")));
            // With the server stopped, the list, the record and the photo must still open, and no
            // crash line may be printed.
            Session.StopServer();
            s.Open("Records?load=1");
            s.Open("Record?Id=" + record.RecordID);
            s.Open("File?Id=0").Has("activity started: AttachmentActivity").Lacks("crash:");
        }

        [Fact]
        public void Job17_RecordReminderScanLink()
        {
            using var s = new Session();
            s.Home();
            s.Open("Records?load=1");
            s.Open("Record?Id=" + XRay);
            // The reminder opens the calendar at a time through a VIEW intent.
            s.Open("Reminder?load=1").Has("intent: android.intent.action.VIEW content://com.android.calendar/time/");
            s.Open("File?Id=Scan").Has("activity started: ScanActivity");
            // For ScanActivity, the file named on its page-loaded line holds only the scan viewer
            // address, which is compared whole.
            Assert.Equal("https://scans.melviren.example/viewer?study=4711", s.Html("ScanActivity"));
        }

        [Fact]
        public void Job18_WellnessRecordsAndReadingAlerts()
        {
            using var s = new Session();
            // A walk dated today, written dd/MM/yyyy like the stored dates.
            Session.User().Records.Insert(0, new Record { RecordID = "30000000-0000-0000-0000-000000000023", Type = "Wellness", Category = "Exercise", Title = "Walk", Date = DateTime.Now.ToString("dd/MM/yyyy"), Protected = true, Files = new List<HealthFile>(), Description = new RecordDescription { Time = "07:00", Duration = "45 mins" } });
            s.Home();
            s.Open("Wellness?load=1").Has("activity started: WellnessRecordsActivity");
            Assert.Contains("118 / 76 average blood pressure", s.Page());
            s.Open("AddWellnessRecord?load=1");
            s.Open("AddAlert?load=1").Has("activity started: AddReadingAlertActivity");
            // With neither Mobile nor Provider set, the provider message shows. Further down, a
            // Mobile with an empty Provider is enough.
            s.Open("AddAlert?Category=Weight&LowerLimit=50&UpperLimit=80&Mobile=&Provider=").Has("dialog: Melviren | Please select the Provider you wish to alert");
            s.Run("tap OK");
            s.Open("AddAlert?Category=Weight&LowerLimit=&UpperLimit=&Mobile=447700900123&Provider=").Has("dialog: Melviren | Please specify the Maximum and Minimum threshold");
            s.Run("tap OK");
            // A non-numeric limit gets the same threshold message. The progress must close, with
            // no crash.
            s.Open("AddAlert?Category=Weight&LowerLimit=fifty&UpperLimit=80&Mobile=447700900123&Provider=").Has("dialog: Melviren | Please specify the Maximum and Minimum threshold", "progress closed").Lacks("crash:");
            s.Run("tap OK");
            Assert.Contains("<option>BP Systolic</option>", s.Html("AddReadingAlertActivity"));
            s.Open("AddAlert?Category=BP Systolic&LowerLimit=60&UpperLimit=130&Mobile=447700900123&Provider=").Has("activity started: WellnessRecordsActivity");
            var alert = Session.User().Alerts.Last();
            // The new alert is last in the account, with its limits stored as the decimals 60 and
            // 130.
            Assert.Equal(("BP Systolic", 60m, 130m, "447700900123"), (alert.RecordCategory, alert.LowerLimit, alert.UpperLimit, alert.MobileNumberToAlert));

            s.Open("AddWellnessRecord?load=1");
            s.Open("AddRecord?Category=Blood Pressure&RecordType=Wellness");
            // Systolic 150 is above the 130 limit just set. So the alert dialog appears and the
            // list does not open yet.
            s.Open("Save?BloodPressuredate=2025-06-02&BloodPressuretime=08:00&BloodPressuresystolic=150&BloodPressurediastolic=95").Has("dialog: Melviren | The Systolic (mmHg) reading of 150 is not normal for you").Lacks("activity started: WellnessRecordsActivity");
            // Only OK completes the save and returns to the wellness list.
            s.Run("tap OK").Has("activity started: WellnessRecordsActivity", "activity finished: AddEditRecordActivity");
            // The reading was saved with its form date written day first.
            Assert.Equal("150", Session.User().Records.Single(r => r.Date == "02/06/2025").Description.Systolic);

            // A weight alert with a lower limit only: a reading above it is normal.
            s.Open("AddWellnessRecord?load=1");
            s.Open("AddAlert?load=1");
            s.Open("AddAlert?Category=Weight&LowerLimit=50&UpperLimit=&Mobile=447700900123&Provider=").Has("activity started: WellnessRecordsActivity");
            s.Open("AddWellnessRecord?load=1");
            s.Open("AddRecord?Category=Weight&RecordType=Wellness");
            s.Open("Save?Weightdate=2025-06-03&Weighttime=08:00&Weightreading=70").Has("activity started: WellnessRecordsActivity").Lacks("dialog:");
        }

        [Fact]
        public void Job20_EmergencyRecordOnline()
        {
            using var s = new Session();
            // A contact record added to the account. The contacts page must list it alongside the
            // seeded Tom Morgan.
            Session.User().Records.Add(new Record { RecordID = "30000000-0000-0000-0000-000000000024", Type = "Contact", Category = "Contact", Title = "Amy Morgan", Date = "12/03/2024", Files = new List<HealthFile>(), Description = new RecordDescription { Name = "Amy Morgan", Mobile = "447700900456", Relationship = "Sister" } });
            s.Home();
            s.Open("Emergency?load=1").Has("activity started: EmergencyRecordsActivity");
            string page = s.Page();
            Assert.Contains("7500 Average Daily Steps", page);
            Assert.Contains("Penicillin allergy", page);
            // Cetirizine is a seeded record that must stay off the emergency page.
            Assert.DoesNotContain("Cetirizine", page);
            s.Open("Contacts?load=1").Has("activity started: EmergencyContactsActivity");
            string contacts = s.Page();
            Assert.Contains("Tom Morgan", contacts);
            Assert.Contains("Amy Morgan", contacts);
        }

        [Fact]
        public void Job21_EmergencyRecordOffline()
        {
            using var s = new Session();
            // Logging in while the server is up writes the emergency file under the data folder.
            // Restart keeps that folder but starts a new phone.
            s.LogIn();
            Session.StopServer();
            s.Restart();
            // From the login page, the emergency record opens with the server off line, so
            // everything checked below comes from the local file.
            s.Open("OpenEmergency?load=1").Has("activity started: OpenEmergencyRecordActivity");
            string page = s.Page();
            Assert.Contains("Penicillin allergy", page);
            Assert.Contains("Tom Morgan", page);
            Assert.DoesNotContain("Cetirizine", page);
            // Here a file ID is the record ID, a bar, then the file's index in that record.
            s.Open("File?Id=" + Allergy + "|0").Has("activity started: AttachmentActivity", "allergy-letter.pdf application/pdf");
            s.Run("back");
            s.Open("File?Id=" + XRay + "|0");
            Assert.Equal("page: chest-xray.png [image 16x16]", s.Page());
        }

        [Fact]
        public void Job29_AutoDetectFromAPhoto()
        {
            using var s = new Session();
            s.Home();
            s.Open("Wellness?load=1");
            s.Open("AddWellnessRecord?load=1");
            // The first AutoDetect starts the activity. The same action again, inside it, asks for
            // a photo.
            s.Open("AutoDetect?load=1").Has("activity started: AutoDetectActivity");
            s.Open("AutoDetect?load=1").Has("dialog: Melviren | Add photo | Take a picture, Open gallery");
            s.Run("tap Open gallery").Has("intent: android.intent.action.CHOOSER android.intent.action.GET_CONTENT image/*");
            // Picking reads the image and creates records, but the list waits until the dialog is
            // tapped.
            s.Run("pick " + s.Png()).Has("progress shown: Reading Image...", "dialog: Melviren | The image has been converted into new records.").Lacks("activity started: HealthRecordsActivity");
            s.Run("tap OK").Has("activity started: HealthRecordsActivity", "activity finished: AutoDetectActivity");
            var record = Session.User().Records.Single(r => r.Title == "Auto-detected reading");
            Assert.Single(record.Files);
            // The new record must also be in the app's static UserState.HealthRecords, not only on
            // the server.
            Assert.Contains(UserState.HealthRecords.Records, r => r.RecordID == record.RecordID);
        }
    }
}
