/*
 * Presents a form for a new health snapshot and saves it to the server. OnCreate makes sure
 * UserState holds a provider list, renders the generated HTML and attaches a client that
 * intercepts the page's "hybrid:" URLs. "Save" hands the query values to AddSnapshot. AddSnapshot
 * validates them, builds a HealthSnapshotModel with a new id and the local time, posts it, and
 * returns to the profile screen on an "OK" reply.
 */
using System;
namespace Melviren.Mobile.Android
{
	using global::Android.App;
	using global::Android.Content;
	using global::Android.OS;
	using global::Android.Webkit;
	using System.Collections.Specialized;
	using Melviren.Core;
	using Melviren.Core.Response;
	using Melviren.Mobile.Android.Views;
	using Newtonsoft.Json;
	using System.Net.Http;

	[Activity(Label = "New Health Snapshot", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class NewHealthSnapshotActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.webview);

			var webView = this.FindViewById<WebView>(Resource.Id.webView);
			webView.Settings.JavaScriptEnabled = true;
			// The client is set before the page loads, so the first hybrid: navigation is
			// intercepted.
			webView.SetWebViewClient(new ActivityWebViewClient(this, this));

			// A missing HealthProviders object, or one whose Providers list is null, is replaced
			// with a fresh HealthProviders before the page is generated.
			if (UserState.HealthProviders == null || UserState.HealthProviders.Providers == null)
			{
				UserState.HealthProviders = new HealthProviders();
			}

			var view = new NewHealthSnapshotView();
			var htmlString = view.GenerateString();
			webView.LoadDataWithBaseURL("file:///android_asset/", htmlString, "text/html", "UTF-8", null);
		}

		private class ActivityWebViewClient : WebViewClient
		{
			Context _context;
			Activity _hrActivity;
			ProgressDialog progressDialog;


			public ActivityWebViewClient(Context ActivityContext, Activity HRActivity)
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
			/*
				Handle Automating URL Redirects.
			*/
			public override bool ShouldOverrideUrlLoading(WebView webView, string url)
			{
				//Note: webView.loadUrl("hybrid"+url) call 
				//      is required for first time initialization.

				var testString = "hybrid:";
				//Check if the call is from web.
				if (!url.StartsWith(testString))
				{
					//Return false to allow default behaviour 
					//like loading normal urls.
					return false; //For normal urls
				}

				//This is our url. read it.
				var args = url.Substring(testString.Length).Split('?');
				var method = args[0];

				// The URL must contain a '?' for args[1] to exist. For
				// "hybrid:Save?MainConcern=a&MainSymptoms=b" the query holds those two keys.
				var queryString = System.Web.HttpUtility.ParseQueryString(args[1]);

				if (method == "Save")
				{
					AddSnapshot(queryString);
				}
				else if (method == "Back")
				{
					_hrActivity.OnBackPressed();
				}
				else if (!string.IsNullOrEmpty(method))
				{
					switch (method)
					{
						case "AddMessage":
							// AddMessage opens the same ProfileActivity as Home.
							_context.StartActivity(typeof(ProfileActivity));
							break;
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
				}


				return true;
			}

			/// <summary>
			/// This is async void: ShouldOverrideUrlLoading returns at the first await, and all
			/// outcomes are reported through dialogs or navigation.
			/// </summary>
			private async void AddSnapshot(NameValueCollection parameters)
			{
				// The spinner is shown before validation, so the validation branch must dismiss it
				// before its dialog. Only MainConcern and MainSymptoms are required.
				ShowProgressDialog("Saving...");

				//Validate
				if (string.IsNullOrEmpty(parameters["MainConcern"]) || string.IsNullOrEmpty(parameters["MainSymptoms"]))
				{
					CloseProgressDialog();

					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(_context);
					alert.SetTitle("Melviren");
					alert.SetMessage("Please tell us your main concern and your symptoms.");
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate { });

					alert.Create().Show();

					return;
				}

				// Convert.ToInt32 and Convert.ToBoolean turn a missing (null) value into 0 and
				// false. Values that are present must be integer text or "true"/"false" text: Mood
				// "3" becomes 3 and IncludeWellnessData "True" becomes true. The snapshot id is
				// created here on the device.
				var model = new HealthSnapshotModel()
				{
					Mood = Convert.ToInt32(parameters["Mood"]),
					MoodDuration = parameters["MoodDuration"],
					MainConcern = parameters["MainConcern"],
					MainSymptoms = parameters["MainSymptoms"],
					IncludeWellnessData = Convert.ToBoolean(parameters["IncludeWellnessData"]),
					MedicalRecordToBeIncluded = parameters["MedicalRecordToBeIncluded"],
					PhysicalState = Convert.ToInt32(parameters["PhysicalState"]),
					ProviderSharedWith = parameters["ProviderSharedWith"],
					SnapshotID = Guid.NewGuid(),
					CreateDate = DateTime.Now
				};

				// A null response is treated as a failed request. Any message other than "OK" is
				// shown to the user exactly as returned.
				var response = await Melviren.Core.Client.MelvirenHttpClient.AddHealthSnapshot(model);

				if (response == null)
				{
					CloseProgressDialog();

					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(_context);
					alert.SetTitle("Melviren");
					alert.SetMessage("There was problem adding the Health Snapshot. Please try again.");
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate { });

					alert.Create().Show();
				}
				else if (response.Message == "OK")
				{
					//Redirect
					CloseProgressDialog();
					_context.StartActivity(typeof(ProfileActivity));
					// Finishing after starting ProfileActivity drops the form from the back stack.
					_hrActivity.Finish();
				}
				else
				{
					CloseProgressDialog();

					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(_context);
					alert.SetTitle("Melviren");
					alert.SetMessage(response.Message);
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate { });

					alert.Create().Show();
				}
			}
		}
	}
}
