/*
 * Shows one attachment from a health record. An image is decoded into a zoomable view. A Word,
 * Excel or PDF file is copied to external cache and handed to another app through a view intent.
 * The attachment comes from UserState.CurrentFile, or else from the current record's file list at
 * the index held in UserState.CurrentFileID. Both loaders read or fetch the bytes using a cache
 * path under the display name and store that path in LocalFileName. OnBackPressed reads
 * LocalFileName to delete the cached and handed-over copies for protected records.
 * ScaleImageViewGestureDetector turns a double tap on the image into a zoom to maximum.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Melviren.Core.Client;
using Melviren.Mobile.Android.Views;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Attachment", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class AttachmentActivity : Activity
    {
        /// <summary>
        /// Set by LoadImage or LoadFile to the cache path for the display name; it stays empty when
        /// neither runs, for example when the URL is on another host.
        /// </summary>
        string LocalFileName = string.Empty;
        ScaleImageView attachImage;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.AttachmentImageLayout);

            var file = UserState.CurrentFile;

            if(file == null)
            {
                var record = UserState.HealthRecords.Records.Where(r => r.RecordID == UserState.CurrentRecordID).FirstOrDefault();
                int fileID = 0;
                // A missing or non-numeric CurrentFileID leaves fileID at 0, so the record's first
                // file is shown.
                int.TryParse(UserState.CurrentFileID, out fileID);
                file = record.Files[fileID];
            }

            // A name may carry a folder part before a backslash; for example 'scans\\xray.jpg'
            // splits into 'scans' and 'xray.jpg', and the second part becomes both the title and
            // the cache file name.
            var split = file.Name.Split('\\');
            var filename = split[0];
            if (split.Count() > 1)
            {
                filename = split[1];
            }

            var title = FindViewById<TextView>(Resource.Id.txt_title);
            title.Text = filename;

            attachImage = (ScaleImageView)FindViewById(Resource.Id.attachImage);

            //Check with the file extention...
            if (file.Url != null && file.Url.Contains("app.melviren.com"))
            {
                // Reached only for URLs on the service host; any other URL leaves the screen
                // showing just its title. The extension test is case-sensitive, so 'photo.JPG'
                // goes to LoadFile, which finds no MIME type for it and shows the toast.
                if (file.Name.EndsWith(".jpg") || file.Name.EndsWith(".jpeg") || file.Name.EndsWith(".png") || file.Name.EndsWith(".bmp")
                        || file.Name.EndsWith(".gif"))
                {
                    LoadImage(file.Url, filename);
                }
                else
                {
                    LoadFile(file.Url, filename);
                }
            }
        }

        /// <summary>
        /// Removes the cached copy of an attachment from a protected record, and the copy handed to
        /// another app, when the user leaves.
        /// Deletion errors are ignored so that leaving the screen always works.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                var record = UserState.HealthRecords.Records.Where(r => r.RecordID == UserState.CurrentRecordID).FirstOrDefault();
                if (record != null && record.Protected)
                {
                    System.IO.File.Delete(LocalFileName);
                    // The external path is rebuilt from the file name alone, matching where
                    // LoadFile wrote the copy for the viewer app; File.Delete does nothing for a
                    // file that is not there.
                    System.IO.File.Delete(System.IO.Path.Combine(this.ExternalCacheDir.AbsolutePath, System.IO.Path.GetFileName(LocalFileName)));
                }
                
            }
            catch { }

            // Called after the cleanup, so the deletes are attempted before the activity finishes.
            base.OnBackPressed();
        }

        /// <summary>
        /// Being async void, it returns control to OnCreate at the first await and sets the bitmap
        /// later; the cache lookup uses the display name only, so two attachments with the same
        /// name map to one cached file.
        /// </summary>
        private async void LoadImage(string url, string fileName)
        {
            var path = this.CacheDir.AbsolutePath;

            LocalFileName = System.IO.Path.Combine(path, fileName);

            byte[] fileData;
            //if file is cached, then load from device
            if (System.IO.File.Exists(LocalFileName))
            {
                fileData = System.IO.File.ReadAllBytes(LocalFileName);
            }
            else
            {
                fileData = await MelvirenHttpClient.GetFileAsync(url);
            }

            //Load the image
            Bitmap bmp = fileData == null ? null : BitmapFactory.DecodeByteArray(fileData, 0, fileData.Length);

            // A failed download gives no data, and DecodeByteArray returns null for data it cannot
            // decode. The view is then left empty.
            if (bmp != null)
            {
                attachImage.SetImageBitmap(bmp);
            }
        }

        /// <summary>
        /// Uses the same cache-or-download step as LoadImage, then picks a MIME type from the
        /// extension. The catch turns any failure into the same toast, including StartActivity
        /// finding no app for the intent.
        /// </summary>
        private async void LoadFile(string url, string filename)
        {
            try
            {
                var path = this.CacheDir.AbsolutePath;

                LocalFileName = System.IO.Path.Combine(path, filename);

                byte[] fileData;
                //if file is cached, then load from device
                if (System.IO.File.Exists(LocalFileName))
                {
                    fileData = System.IO.File.ReadAllBytes(LocalFileName);
                }
                else
                {
                    fileData = await MelvirenHttpClient.GetFileAsync(url);
                }

                var mimeType = string.Empty;
                
                //perform a check to see if we can view the attachment
                if (filename.EndsWith(".doc") || filename.EndsWith(".docx"))
                {
                    mimeType = "application/msword";
                }
                else if (filename.EndsWith(".xls") || filename.EndsWith(".xlsx"))
                {
                    // Both .xls and .xlsx get the older Excel type, just as .doc and .docx share
                    // the Word type.
                    mimeType = "application/vnd.ms-excel";
                }
                else if (filename.EndsWith(".pdf"))
                {
                    mimeType = "application/pdf";
                }

                if(!string.IsNullOrEmpty(mimeType))
                {
                    // The copy is written to external cache so the other app can reach it through
                    // the URI from Utilities.GetFileURI; the read-permission flag on the intent
                    // grants access to that URI.
                    var localPath = System.IO.Path.Combine(this.ExternalCacheDir.AbsolutePath, filename);

                    // Overwrites any earlier copy with the same name.
                    System.IO.File.WriteAllBytes(localPath, fileData);

                    var file = new Java.IO.File(localPath);
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetFlags(ActivityFlags.ClearTop);
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    intent.SetDataAndType(Utilities.GetFileURI(this, file), mimeType);
                    StartActivity(intent);
                }
                else {
                    // Reached for every extension outside the three families, whatever apps are
                    // installed.
                    Toast.MakeText(this, "There is no suitable app installed on this phone to open the selected attachment.", ToastLength.Short).Show();
                }

            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.ToString());
                Toast.MakeText(this, "There is no suitable app installed on this phone to open the selected attachment.", ToastLength.Short).Show();
            }
        }

    }




    /// <summary>
    /// OnDown returns true so the detector keeps following the gesture and can report the double
    /// tap. A double tap zooms the view to its maximum at the touch point and then calls Cutting on
    /// it.
    /// </summary>
    public class ScaleImageViewGestureDetector : GestureDetector.SimpleOnGestureListener
    {
        private readonly ScaleImageView m_ScaleImageView;

        public ScaleImageViewGestureDetector(ScaleImageView imageView)
        {
            m_ScaleImageView = imageView;
        }
        public override bool OnDown(MotionEvent e)
        {
            return true;
        }
        public override bool OnDoubleTap(MotionEvent e)
        {
            m_ScaleImageView.MaxZoomTo((int)e.GetX(), (int)e.GetY());
            m_ScaleImageView.Cutting();
            return true;
        }
    }

}
