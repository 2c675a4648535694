/*
 * Shows a health record's add/edit form in a WebView and turns the page's hybrid: links into
 * actions on one record held in static fields. OnCreate picks the record, which is either a
 * pending new record from UserState or the loaded record matching CurrentRecordID, renders
 * AddEditView into the WebView, and hands link handling to the nested ActivityWebViewClient. That
 * client saves the record through MelvirenHttpClient, clears attachments, navigates to other
 * screens or asks for a photo. The photo path starts an activity with request code 0, and its
 * result comes back to OnActivityResult. OnActivityResult reads the static isCamera and _file
 * values set by the client, attaches the image to the record and re-renders the form.
 */
using System;
using System.Linq;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using System.Collections.Specialized;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Webkit;
using Android.Widget;

using Xamarin.Auth;

using Melviren.Core.Client;
using Melviren.Core.Response;
using Melviren.Mobile.Android.Views;
using Java.IO;
using Stream = System.IO.Stream;
using Uri = Android.Net.Uri;
using StreamReader = System.IO.StreamReader;
using File = Java.IO.File;

namespace Melviren.Mobile.Android
{
	/// <summary>
	/// The activity is locked to portrait, and AdjustResize shrinks the window when the soft
	/// keyboard opens, so the WebView form stays reachable while typing.
	/// </summary>
	[Activity(Label = "Add Record Details", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = global::Android.Views.SoftInput.AdjustResize)]
	public class AddEditRecordActivity : Activity
	{
		/// <summary>
		/// Kept as a field so the nested client's RemoveAttachment and OnActivityResult can reload
		/// the page after the record changes.
		/// </summary>
		WebView webView;
		/// <summary>
		/// Static and shared with the nested client, which reaches it directly. Form values,
		/// attachments and the save all act on this one object, and it is still set when
		/// OnActivityResult runs after the picker returns.
		/// </summary>
		private static Record _record;
        /// <summary>
        /// Pictures/Melviren folder in public external storage, assigned by
        /// CreateDirectoryForPictures before each camera capture.
        /// </summary>
        private static File _dir;
        /// <summary>
        /// Target file handed to the camera app as its output. OnActivityResult reads it back when
        /// isCamera is true.
        /// </summary>
        private static File _file;
	    /// <summary>
	    /// Set by the AddPhoto dialog buttons before the picker starts. In OnActivityResult it
	    /// decides whether the image is read from _file or from the returned content URI, and which
	    /// message is shown.
	    /// </summary>
	    private static bool isCamera;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.WebView);
			this.webView = FindViewById<WebView>(Resource.Id.WebView);
			this.webView.Settings.JavaScriptEnabled = true;
			this.webView.Settings.CacheMode = CacheModes.NoCache;
			this.webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
			this.webView.SetWebViewClient(new ActivityWebViewClient(this, this));

			// A record waiting in UserState.NewRecord takes precedence. Otherwise the record is
			// looked up by id among the loaded records, and _record is null if none matches.
			if (UserState.NewRecord != null)
			{
				_record = UserState.NewRecord;
			}
			else
			{
				_record = UserState.HealthRecords.Records.Where(r => r.RecordID == UserState.CurrentRecordID).FirstOrDefault();
			}

			// Puts a fresh HealthProviders in UserState when the object or its Providers list is
			// missing, so code reading it here gets an instance.
			if (UserState.HealthProviders == null || UserState.HealthProviders.Providers == null)
			{
				UserState.HealthProviders = new HealthProviders();
			}

			var addEdit = new AddEditView()
			{
				Model = _record
			};
			var s = addEdit.GenerateString();
			this.webView.LoadDataWithBaseURL("file:///android_asset/", s, "text/html", "UTF-8", null);
		}

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Only request code 0 is handled, and that is the code AddPhoto(0) passes to both the
            // camera and gallery intents. A cancelled pick leaves the record and page unchanged.
            if (resultCode == Result.Ok && requestCode == 0)
            {
                global::Android.Graphics.Bitmap bitmap = null;

                // Half the dimensions of the device's display.
                var height = this.Resources.DisplayMetrics.HeightPixels / 2;
                var width = this.Resources.DisplayMetrics.WidthPixels / 2;

                if (isCamera)
                {
                    // Broadcasts a media scan of the captured file so it shows in the device
                    // gallery. The read-permission flag covers the content URI returned by
                    // Utilities.GetFileURI.
                    var mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                    var contentUri = Utilities.GetFileURI(this, _file);
                    mediaScanIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    mediaScanIntent.SetData(contentUri);
                    this.SendBroadcast(mediaScanIntent);

                    // Load and resize image to avoid OutOfMemory Exception
                    bitmap = BitmapHelpers.LoadAndResizeBitmap(_file.Path, width, height);
                }
                else
                {
                    // Gallery branch: data.Data is the content URI of the picked image.
                    using (var input = this.ContentResolver.OpenInputStream(data.Data))
                    {
                        // The first pass decodes bounds only, so no pixel memory is allocated.
                        // OutWidth and OutHeight receive the image size, or -1 when the stream
                        // can't be decoded.
                        var dimensions = new BitmapFactory.Options { InJustDecodeBounds = true, InDither = true, InPreferredConfig = Bitmap.Config.Argb8888 };
                        BitmapFactory.DecodeStream(input, null, dimensions);
                        input.Close();

                        if (dimensions.OutWidth == -1 || dimensions.OutHeight == -1)
                            bitmap = null;
                        else
                        {
                            // Takes the longer side; a 3000x4000 image gives 4000.
                            var originalSize = (dimensions.OutHeight > dimensions.OutWidth) ? dimensions.OutHeight : dimensions.OutWidth;
                            // Integer division: originalSize and width are both ints, so the ratio
                            // drops its fraction before widening to double. For example, 3000 /
                            // 540 gives 5, not 5.55; an image whose longer side is within width keeps ratio 1.0.
                            var ratio = originalSize  > width ? originalSize  / width : 1.0;

                            // BitmapFactory decodes at 1/InSampleSize along each side, so a larger
                            // sample size gives a smaller bitmap.
                            var options = new BitmapFactory.Options
                            {
                                InSampleSize = BitmapHelpers.GetPowerOfTwoForSampleRatio(ratio),
                                InDither = true,
                                InPreferredConfig = Bitmap.Config.Argb8888
                            };

                            // The stream is opened a second time because the bounds pass already
                            // read through the first one.
                            using (var input2 = this.ContentResolver.OpenInputStream(data.Data))
                            {
                                bitmap = BitmapFactory.DecodeStream(input2, null, options);
                                input2.Close();
                            }
                        }
                    }
                }

                // A null bitmap comes from an undecodable gallery pick or a failed load, and it
                // leaves the record and page as they were.
                if (bitmap != null)
                {
                    var compressStream = new MemoryStream();
                    // PNG is lossless, so Android ignores the quality argument of 0. The bytes are
                    // PNG-encoded whatever extension the name carries.
                    bitmap.Compress(Bitmap.CompressFormat.Png, 0, compressStream);
                    var photo = compressStream.ToArray();

                    // save to disk
                    var file = new HealthFile();
                    // The name is built from local time to the second, following the
                    // Record-yyyyMMddHHmmss pattern.
                    file.Name = string.Format("Record-{0}.jpg", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    // The bytes are kept twice: as base64 in Base64FileContents, which travels
                    // with the record on save, and as a file in the app cache whose path goes in
                    // Url.
                    file.Base64FileContents = Convert.ToBase64String(photo);
                    file.IsNew = true;
                    var filepath = System.IO.Path.Combine(this.CacheDir.AbsolutePath, file.Name);
                    System.IO.File.WriteAllBytes(filepath, photo);
                    file.Url = filepath;

                    // attach file to record
                    _record.Files = new List<HealthFile>();
                    _record.Files.Add(file);

                    var builder = new AlertDialog.Builder(this);
                    builder.SetTitle("Melviren");
                    if (isCamera)
                    {
                        builder.SetMessage("The photo has been added to the record. To upload this to your Account, save the record. A copy of the photo has been saved to your phone as well.");
                    }
                    else
                    {
                        builder.SetMessage("The photo has been added to the record. To upload this to your Account, save the record.");
                    }
                    builder.SetCancelable(false);
                    // OK only closes the dialog. Show does not block, so the form below is
                    // re-rendered while the dialog is still up.
                    builder.SetPositiveButton("OK", (s, ev) =>
                    {
                        return;
                    });

                    builder.Create().Show();

                    // Regenerates the page so it shows the new attachment together with the form
                    // values stored in _record.
                    var addEdit = new AddEditView()
                    {
                        Model = _record
                    };
                    var s2 = addEdit.GenerateString();
                    this.webView.LoadDataWithBaseURL("file:///android_asset/", s2, "text/html", "UTF-8", null);
                }
            }
        }

		/// <summary>
		/// Intercepts navigation in the WebView and runs hybrid: actions against the outer activity
		/// and the shared static record.
		/// </summary>
		class ActivityWebViewClient : WebViewClient
		{
			Context _context;
			AddEditRecordActivity _hrActivity;
			/// <summary>
			/// One non-cancelable spinner that is created once and reused by every show and close
			/// call.
			/// </summary>
			ProgressDialog progressDialog;

			public ActivityWebViewClient(Context ActivityContext, AddEditRecordActivity HRActivity)
			{
				_context = ActivityContext;
				_hrActivity = HRActivity;
				progressDialog = new ProgressDialog(_context);
				progressDialog.Indeterminate = true;
				progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
				progressDialog.SetCancelable(false);
			}

			void ShowProgressDialog(string text)
			{
				progressDialog.SetMessage(text);
				progressDialog.Show();
			}

			void CloseProgressDialog()
			{
				progressDialog.Dismiss();
			}

			/// <summary>
			/// Ordinary URLs return false so the WebView loads them itself, while hybrid: URLs are
			/// consumed by returning true. For example, "hybrid:Save?title=Flu" gives the action
			/// Save and parses "title=Flu" into parameters; anything after a second '?' is dropped.
			/// </summary>
			public override bool ShouldOverrideUrlLoading(WebView webView, string url)
			{
				var schemeString = "hybrid:";
				if (!url.StartsWith(schemeString))
				{
					return false;
				}

				var actionAndparameters = url.Substring(schemeString.Length).Split('?');
				var action = actionAndparameters[0];
				var parameters = System.Web.HttpUtility.ParseQueryString(actionAndparameters[1]);

				if (action == "Back")
				{
					// Clears the pending new record, so the next OnCreate falls back to looking up
					// CurrentRecordID.
					UserState.NewRecord = null;
					_hrActivity.OnBackPressed();
				}
				else if (action == "RemoveAttachment")
				{
					RemoveAttachment();
				}
				else if (action == "Attachment")
				{
					// Form values are copied into _record before the picker opens, so they survive
					// the page regeneration after the photo is attached. The validation text it
					// returns is not used here.
					RecordFormat.ProcessRecord(ref _record, parameters);
					AddPhoto(0);
				}
				else if (action == "Save")
				{
					SaveRecord(parameters);
				}
				else if (!string.IsNullOrEmpty(action))
				{
					switch (action)
					{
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

					}
					_hrActivity.Finish();
				}

				return true;
			}

			/// <summary>
			/// async void: the link handler returns at once while the save runs. Exceptions from
			/// the network call are caught in the try below.
			/// </summary>
			async void SaveRecord(NameValueCollection parameters)
			{
				// ProcessRecord copies form values into _record by ref. It returns null or empty
				// when the input is valid; otherwise it returns the message shown in the else
				// branch.
				var validationResult = RecordFormat.ProcessRecord(ref _record, parameters);

				// Asks for the full record list in the response, which the OK branch stores as
				// UserState.HealthRecords.
				_record.ReturnAllRecords = true;

				if (string.IsNullOrEmpty(validationResult))
				{
					// An id equal to Guid.Empty is sent as an empty string.
					if (_record.RecordID == Guid.Empty.ToString())
					{
						_record.RecordID = string.Empty;
					}

					// An empty title gets a default from the category, so a category of "Allergy"
					// gives "New Allergy".
					if (string.IsNullOrEmpty(_record.Title))
					{
						_record.Title = "New " + _record.Category;
					}

					if (!string.IsNullOrEmpty(parameters["provider"]))
					{
						_record.ProviderKey = parameters["provider"];
					}

					// Marking a record as an emergency record clears Protected and unmarking it ("No")
					// sets it; other values, such as a switch never touched, leave the flag as it was.
					if (!string.IsNullOrEmpty(parameters["EmergencyRecord"]) && parameters["EmergencyRecord"] == "Yes")
					{
						_record.Protected = false;
					}
					else if (parameters["EmergencyRecord"] == "No")
					{
						_record.Protected = true;
					}

					// The medication date is parsed with the current culture and rewritten as
					// day/month/year with two-digit day and month.
					if (!string.IsNullOrEmpty(parameters["Medicationdate"]) && _record.Category == "Medication")
					{
						_record.Date = DateTime.Parse(parameters["Medicationdate"]).ToString("dd/MM/yyyy");
					}

					ShowProgressDialog("Saving Record...");
					try
					{
						var response = await MelvirenHttpClient.CommitRecord(_record);
						// A null response shows a generic retry message, while a non-OK response
						// shows the server's own message text.
						if (response == null)
						{
							var builder = new AlertDialog.Builder(_context);
							builder.SetTitle("Melviren");
							builder.SetMessage("There was problem saving the record. Please try again.");
							builder.SetCancelable(false);
							builder.SetPositiveButton("OK", (s, ev) =>
							{
								return;
							});

							builder.Create().Show();
						}
						else
						{
							if (response.Message == "OK")
							{
								//Assumption is that the list of records was returned.  We bind this to userstate
								UserState.HealthRecords = response;
								UserState.NewRecord = null;

								// Wellness records return to the wellness list and other types
								// return to the health records list. When RaiseAlert yields text,
								// navigation waits until OK is pressed on that alert.
								if (_record.Type == "Wellness")
								{
									var alert = RecordFormat.RaiseAlert(_record, false);
									if (!string.IsNullOrEmpty(alert))
									{
										var builder = new AlertDialog.Builder(_context);
										builder.SetTitle("Melviren");
										builder.SetMessage(alert);
										builder.SetCancelable(false);
										builder.SetPositiveButton("OK", (s, ev) =>
										{
											_context.StartActivity(typeof(WellnessRecordsActivity));
											_hrActivity.Finish();
										});

										builder.Create().Show();
									}
									else
									{
										_context.StartActivity(typeof(WellnessRecordsActivity));
										_hrActivity.Finish();
									}
								}
								else
								{
									_context.StartActivity(typeof(HealthRecordsActivity));
									_hrActivity.Finish();
								}
							}
							else
							{
								var builder = new AlertDialog.Builder(_context);
								builder.SetTitle("Melviren");
								builder.SetMessage(response.Message);
								builder.SetCancelable(false);
								builder.SetPositiveButton("OK", (s, ev) =>
								{
									return;
								});

								builder.Create().Show();
							}
						}
					}
					catch
					{
						var builder = new AlertDialog.Builder(_context);
						builder.SetTitle("Melviren");
						builder.SetMessage("There was problem saving the record. Please try again.");
						builder.SetCancelable(false);
						builder.SetPositiveButton("OK", (s, ev) =>
						{
							return;
						});

						builder.Create().Show();
					}
					CloseProgressDialog();
				}
				else
				{
					var builder = new AlertDialog.Builder(_context);
					builder.SetTitle("Melviren");
					builder.SetMessage(validationResult);
					builder.SetCancelable(false);
					builder.SetPositiveButton("OK", (s, ev) =>
					{
						return;
					});

					builder.Create().Show();
				}
			}

			/// <summary>
			/// Asks for confirmation first. OK empties the attachment list and re-renders the page,
			/// while Cancel leaves everything as it is.
			/// </summary>
			void RemoveAttachment()
			{
				var builder = new AlertDialog.Builder(_context);
				builder.SetTitle("Melviren");
				builder.SetMessage("Are you sure you wish to remove this attachment from this record? Click OK to continue");
				builder.SetCancelable(false);
				builder.SetPositiveButton("OK", (s, ev) =>
				{
					if (_record != null)
					{
						_record.Files = new List<HealthFile>();
					}

					var addEdit = new AddEditView()
					{
						Model = _record
					};
					var s2 = addEdit.GenerateString();
					_hrActivity.webView.LoadDataWithBaseURL("file:///android_asset/", s2, "text/html", "UTF-8", null);
				});

				builder.SetNegativeButton("Cancel", (s, ev) =>
				{
					return;
				});
				builder.Create().Show();
			}

		    /// <summary>
		    /// Builds the Pictures/Melviren path in public external storage and creates the folder
		    /// when it does not exist.
		    /// </summary>
		    private void CreateDirectoryForPictures()
		    {
		        _dir = new File(
		            global::Android.OS.Environment.GetExternalStoragePublicDirectory(
		                global::Android.OS.Environment.DirectoryPictures), "Melviren");
		        if (!_dir.Exists())
		        {
		            _dir.Mkdirs();
		        }
		    }

            /// <summary>
            /// Checks the CAMERA permission at run time. When it is granted, the method creates a
            /// file with a new GUID in its name and passes that file's URI as EXTRA_OUTPUT, so the
            /// camera writes the full image there. The result arrives in OnActivityResult with the
            /// given request code. Any exception, such as one from creating the folder, shows the
            /// same toast as a denied permission.
            /// </summary>
            public void TakeAPicture(int requester)
		    {

                try
                {
                    this.CreateDirectoryForPictures();
                    var permission = "android.permission.CAMERA";

                    if (this._context.CheckCallingOrSelfPermission(permission) == global::Android.Content.PM.Permission.Granted)
                    {
                        var intent = new Intent(MediaStore.ActionImageCapture);
                        _file = new File(_dir, string.Format("Melviren_{0}.jpg", Guid.NewGuid()));
                        intent.PutExtra(MediaStore.ExtraOutput, Utilities.GetFileURI(this._hrActivity, _file));
                        this._hrActivity.StartActivityForResult(intent, requester);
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
                var intent = new Intent();
                intent.SetType("image/*");
                intent.SetAction(Intent.ActionGetContent);
                _hrActivity.StartActivityForResult(
                    Intent.CreateChooser(intent, "Select photo"),
                    requester);
            }

            /// <summary>
            /// Offers camera or gallery. Each button sets isCamera before starting its intent, so
            /// OnActivityResult knows which source to read.
            /// </summary>
            public void AddPhoto(int requester)
		    {
		        var builder = new AlertDialog.Builder(this._context);
                builder.SetTitle("Melviren");
                builder.SetMessage("Add photo");
                builder.SetPositiveButton("Take a picture", (s, ev) =>
                {
                    isCamera = true;
                    TakeAPicture(requester);
                    return;
                });

                builder.SetNegativeButton("Open gallery", (s, ev) =>
		        {
                    isCamera = false;
                    OpenGallery(requester);
                    return;
                });

		        builder.Create().Show();
            }
		}
	}
}
