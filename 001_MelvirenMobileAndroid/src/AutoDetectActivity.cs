/*
 * Lets the user take or pick a photo from an embedded HTML page, shrinks it, and sends it to the
 * server's auto-detect call, which turns it into new health records. OnCreate loads locally
 * generated HTML into a WebView whose client catches "hybrid:" links. The "AutoDetect" link opens
 * a dialog that chooses camera or gallery, and each choice launches an activity with request code
 * 0. OnActivityResult then decodes the returned image at roughly half the screen size, re-encodes
 * it as PNG, caches a copy and passes its Base64 text to AutoDetectImage. The dialog and the
 * result handler share the static _dir, _file and isCamera fields, so the choice must be recorded
 * before the launch.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Xamarin.Auth;
using Melviren.Core.Response;
using System.Net.Http;
using System.IO;
using Java.IO;
using Android.Content;
using Environment = Android.OS.Environment;
using File = Java.IO.File;
using Android.Runtime;
using Android.Content.PM;
using Android.Graphics;
using Android.Provider;
using Melviren.Mobile.Android.Views;

namespace Melviren.Mobile.Android
{
    [Activity(Label = "Auto Detect", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class AutoDetectActivity : Activity
    {
        /// <summary>
        /// Shows the generated page. Its client turns the page's links into native actions.
        /// </summary>
        private WebView webView;

        /// <summary>
        /// Folder for camera photos. CreateDirectoryForPictures sets it in the nested client before
        /// each camera launch.
        /// </summary>
        private static File _dir;
        /// <summary>
        /// Target of the current camera capture. TakeAPicture sets it before starting the camera,
        /// and OnActivityResult later reads the photo back from it. It is static so the nested
        /// client can write it and the result handler can read it.
        /// </summary>
        private static File _file;

        //Switch to detect camera
        private static bool isCamera = false;

        /// <summary>
        /// Builds the page in code rather than loading it from a URL, and hands link handling to
        /// ActivityWebViewClient.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AutoDetect);

            //Initialise WebView
            webView = FindViewById<WebView>(Resource.Id.webview);
            // JavaScript is on so the page's scripts can run. NoCache makes the WebView load
            // resources without using its cache.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.CacheMode = CacheModes.NoCache;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            // The same activity is passed twice. One copy is the Context used for dialogs and
            // launches, and the other is the typed reference used for OnBackPressed, Finish and
            // StartActivityForResult.
            webView.SetWebViewClient(new ActivityWebViewClient(this, this));

            var ADView = new AutoDetectView();
            string htmlString = ADView.GenerateString();
            // The assets folder is the base address, so relative references inside the generated
            // HTML resolve to files bundled with the app.
            webView.LoadDataWithBaseURL("file:///android_asset/", htmlString, "text/html", "UTF-8", null);

        }

        /// <summary>
        /// Acts only on a successful result with request code 0, the code AddPhoto passes to both
        /// pickers. A cancelled or different result does nothing.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (resultCode == Result.Ok)
            {
                // The target size is half the display. For example, a 1080x1920 screen gives width
                // 540 and height 960.
                if (requestCode == 0)
                {
                    Bitmap bitmap = null;

                    int height = Resources.DisplayMetrics.HeightPixels;
                    int width = Resources.DisplayMetrics.WidthPixels;

                    height = height / 2;
                    width = width / 2;

                    // isCamera tells where the image is. It is in _file for a camera capture, or
                    // in the result intent's data URI for a gallery pick.
                    if (isCamera)
                    {
                        // Make it available in the gallery
                        Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                        // The scan broadcast makes the new photo in the shared Pictures folder
                        // visible to gallery apps.
                        global::Android.Net.Uri contentUri = Utilities.GetFileURI(this, _file);
                        mediaScanIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                        mediaScanIntent.SetData(contentUri);
                        this.SendBroadcast(mediaScanIntent);

                        // We will resize the bitmap to fit the display
                        // Loading the full sized image will consume to much memory
                        // and cause the application to crash.
                        bitmap = BitmapHelpers.LoadAndResizeBitmap(_file.Path, width, height);

                    }
                    else
                    {
                        // The gallery image is read twice from its content URI. The first stream
                        // is used only to measure the image and is closed before the real decode.
                        Stream stream = ContentResolver.OpenInputStream(data.Data);

                        //Read the image bounds
                        BitmapFactory.Options bounds = new BitmapFactory.Options();
                        // InJustDecodeBounds makes DecodeStream fill in OutWidth and OutHeight
                        // without allocating pixels.
                        bounds.InJustDecodeBounds = true;
                        bounds.InDither = true;
                        bounds.InPreferredConfig = Bitmap.Config.Argb8888;

                        BitmapFactory.DecodeStream(stream, null, bounds);
                        stream.Close();
                        // BitmapFactory reports -1 for the size when it cannot decode the stream.
                        // In that case bitmap stays null and nothing is sent.
                        if ((bounds.OutWidth == -1) || (bounds.OutHeight == -1))
                        {
                            bitmap = null;
                        }
                        else
                        {
                            // The longer side is compared with half the screen width. Both
                            // operands are int, so the quotient is truncated. For example, a 4000
                            // px side with width 540 gives 4000/540 = 7, so ratio is 7.0. A side
                            // of 540 px or less gives 1.0.
                            int ToCompare = bounds.OutHeight > bounds.OutWidth ? bounds.OutHeight : bounds.OutWidth;
                            double ratio = ToCompare > width ? (ToCompare / width) : 1.0;

                            BitmapFactory.Options opts = new BitmapFactory.Options();
                            // InSampleSize makes the decoder skip pixels by that factor. This
                            // keeps a large gallery image from being loaded at full size.
                            opts.InSampleSize = BitmapHelpers.GetPowerOfTwoForSampleRatio(ratio);
                            opts.InDither = true;
                            opts.InPreferredConfig = Bitmap.Config.Argb8888;
                            // A fresh stream is opened because the bounds pass has already
                            // consumed and closed the first one.
                            Stream stream2 = ContentResolver.OpenInputStream(data.Data);
                            bitmap = BitmapFactory.DecodeStream(stream2, null, opts);
                            stream2.Close();

                        }

                    }

                    //Send the image for auto detection
                    if (bitmap != null)
                    {
                        MemoryStream memStream = new MemoryStream();
                        // PNG is lossless, so the quality argument 0 has no effect on the output.
                        bitmap.Compress(Bitmap.CompressFormat.Png, 0, memStream);
                        byte[] imageAsBytes = memStream.ToArray();

                        var healthFile = new HealthFile();
                        // The name carries the local time to the second. Two images in the same
                        // second therefore share a name, and the later one overwrites the cache
                        // copy.
                        healthFile.Name = string.Format("Record-{0}.png", DateTime.Now.ToString("yyyyMMddHHmmss"));
                        healthFile.Base64FileContents = System.Convert.ToBase64String(imageAsBytes);
                        healthFile.IsNew = true;

                        // A copy is kept in the app's cache directory so the image can be shown
                        // later from the path stored in Url.
                        var localpath = System.IO.Path.Combine(BaseContext.CacheDir.AbsolutePath, healthFile.Name);
                        System.IO.File.WriteAllBytes(localpath, imageAsBytes);

                        healthFile.Url = localpath; // Android local file path to get and display later on

                        // Only the Base64 text goes to the server call.
                        AutoDetectImage(healthFile.Base64FileContents);

                    }
                }
            }
        }

        /// <summary>
        /// Shows a non-cancellable spinner while the image is sent. There are four outcomes. A null
        /// reply shows a generic error. A reply with Message "OK" stores the returned records,
        /// shows a dialog whose OK button opens the records screen and closes this one. Any other
        /// message is shown to the user as it is. Any exception shows the generic error.
        /// </summary>
        private async void AutoDetectImage(string ImageData)
        {
            var progressDialog = new ProgressDialog(this);
            progressDialog.Indeterminate = true;
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetCancelable(false);
            progressDialog.SetMessage("Reading Image...");
            progressDialog.Show();

            try
            {

                // The await returns to the UI thread, so the dialogs below are built on the thread
                // that owns this activity.
                var healthData = await Core.Client.MelvirenHttpClient.UseAutoDetect(ImageData);

                if (healthData == null)
                {
                    //Request failed
                    var builder = new AlertDialog.Builder(this);
                    builder.SetTitle("Melviren");
                    builder.SetMessage("There was problem reading the data from the image. Please try again.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate { return; });
                    builder.Create().Show();
                }
                else
                {
                    // "OK" is the success marker. Any other text is treated as an error message
                    // and shown as it is.
                    if (healthData.Message == "OK")
                    {
                        // The server's reply replaces the whole records collection. The pending
                        // new record is cleared so other screens do not treat it as an unsaved
                        // draft.
                        UserState.HealthRecords = healthData;
                        UserState.NewRecord = null;
                        var builder = new AlertDialog.Builder(this);
                        builder.SetTitle("Melviren");
                        builder.SetMessage("The image has been converted into new records. A copy of the image has been attached to each new record that has been created.");
                        builder.SetCancelable(false);
                        // The records open once the dialog has been read.
                        builder.SetPositiveButton("OK", delegate
                        {
                            StartActivity(typeof(HealthRecordsActivity));
                            Finish();
                        });
                        builder.Create().Show();

                        // Dismissed here; the final Dismiss below still runs on this path.
                        progressDialog.Dismiss();
                    }
                    else
                    {

                        //There was problem
                        var builder = new AlertDialog.Builder(this);
                        builder.SetTitle("Melviren");
                        builder.SetMessage(healthData.Message);
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate { return; });
                        builder.Create().Show();
                    }
                }

            }
            catch
            {
                //Encountered a problem with request
                var builder = new AlertDialog.Builder(this);
                builder.SetTitle("Melviren");
                builder.SetMessage("There was problem reading the data from the image. Please try again.");
                builder.SetCancelable(false);
                builder.SetPositiveButton("OK", delegate { return; });
                builder.Create().Show();
            }

            // The catch handles every exception, so this line is reached on every path.
            progressDialog.Dismiss();
        }


        /// <summary>
        /// Routes the page's "hybrid:" links to native actions, and holds the camera and gallery
        /// launchers that feed OnActivityResult.
        /// </summary>
        class ActivityWebViewClient : WebViewClient
        {
            private Context _context;
            private AutoDetectActivity _hrActivity;
            private ProgressDialog progressDialog;

            public ActivityWebViewClient(Context ActivityContext, AutoDetectActivity HRActivity)
            {
                _context = ActivityContext;
                _hrActivity = HRActivity;

                progressDialog = new ProgressDialog(_context);
                progressDialog.Indeterminate = true;
                progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                progressDialog.SetCancelable(false);
            }

            private void ShowProgressDialog(string text)
            {
                progressDialog.SetMessage(text);
                progressDialog.Show();
            }

            private void CloseProgressDialog()
            {
                progressDialog.Dismiss();
            }

            /// <summary>
            /// URLs without the "hybrid:" prefix return false, so the WebView loads them itself.
            /// For "hybrid:Home?x=1", the text after the prefix splits at '?' into type "Home" and
            /// query "x=1". Because entry[1] is read, each link must contain a '?'.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string protocol = "hybrid:";

                if (!url.StartsWith(protocol))
                {
                    return false;
                }

                var entry = url.Substring(protocol.Length).Split(new[] { '?' });

                var type = entry[0];

                var qscoll = System.Web.HttpUtility.ParseQueryString(entry[1]);

                // "Back" and "AutoDetect" return at once and keep this screen open. The navigation
                // cases start their screen and then fall through to Finish. An unknown non-empty
                // type also finishes this screen without opening another.
                switch (type)
                {
                    case "Back":
                        // Clears any draft record before leaving.
                        UserState.NewRecord = null;
                        _hrActivity.OnBackPressed();
                        return true;
                    case "AutoDetect":
                        AddPhoto(0);
                        return true;
                    case "Home":
                        _context.StartActivity(typeof(ProfileActivity));
                        break;
                    case "Records":
                        _context.StartActivity(typeof(HealthRecordsActivity));
                        break;
                    case "Wellness":
                        _context.StartActivity(typeof(WellnessRecordsActivity));
                        break;
                    case "Providers":
                        _context.StartActivity(typeof(HealthProvidersActivity));
                        break;
                    case "Messages":
                        _context.StartActivity(typeof(MessagesActivity));
                        break;
                    default:
                        break;
                }

                // Finishing removes this screen, so going back from the newly opened one does not
                // return here.
                if (!string.IsNullOrEmpty(type))
                {
                    _hrActivity.Finish();
                }

                return true;
            }

            private void CreateDirectoryForPictures()
            {
                // Photos go into a "Melviren" folder under the shared public Pictures directory so
                // they show up in the gallery.
                _dir = new Java.IO.File(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures), "Melviren");
                // Mkdirs also creates any missing parent folders.
                if (!_dir.Exists())
                {
                    _dir.Mkdirs();
                }
            }

            /// <summary>
            /// Checks camera permission before launching, so a denied permission shows a toast
            /// instead of starting the camera. Any exception, including one from creating the
            /// folder or building the URI, shows the same toast.
            /// </summary>
            public void TakeAPicture(int requester)
            {
                try
                {
                    CreateDirectoryForPictures();

                    if (_context.CheckCallingOrSelfPermission("android.permission.CAMERA") == Permission.Granted)
                    {
                        Intent intent = new Intent(MediaStore.ActionImageCapture);
                        // A new GUID in each file name keeps captures from overwriting each other.
                        // _file is set before the launch because the result handler reads it.
                        _file = new File(_dir, string.Format("Melviren_{0}.jpg", Guid.NewGuid()));
                        // With ExtraOutput, the camera app writes the full-size photo to this URI
                        // instead of returning it in the result intent.
                        intent.PutExtra(MediaStore.ExtraOutput, Utilities.GetFileURI(_hrActivity, _file));
                        _hrActivity.StartActivityForResult(intent, requester);
                    }
                    else
                    {
                        Toast.MakeText(_context, "The app requires access to your camera. Please enable access using the app permissions in settings.", ToastLength.Short).Show();
                    }
                }
                catch
                {
                    Toast.MakeText(_context, "The app requires access to your camera. Please enable access using the app permissions in settings.", ToastLength.Short).Show();
                }
            }

            public void OpenGallery(int requester)
            {

                Intent intent = new Intent();
                intent.SetType("image/*");
                intent.SetAction(Intent.ActionGetContent);
                _hrActivity.StartActivityForResult(
                    Intent.CreateChooser(intent, "Select photo"), requester);

            }

            /// <summary>
            /// isCamera is set in each button before its launcher runs, so OnActivityResult reads
            /// the matching branch. If the dialog is dismissed without a choice, nothing is
            /// launched and isCamera keeps its previous value.
            /// </summary>
            public void AddPhoto(int requester)
            {

                var builder = new AlertDialog.Builder(_context);
                builder.SetTitle("Melviren");
                builder.SetMessage("Add photo");
                builder.SetPositiveButton("Take a picture", delegate
                {

                    isCamera = true;

                    TakeAPicture(requester);


                });
                builder.SetNegativeButton("Open gallery", delegate
                {
                    isCamera = false;

                    OpenGallery(requester);


                });
                builder.Create().Show();

            }

        }


    }


}
