/*
 * Shows a web-page form for creating a reading alert and turns the page's "hybrid:" navigations
 * into native actions. OnCreate renders the generated HTML into a WebView, and the nested client
 * intercepts each "hybrid:Method?query" URL. AddAlert validates the query values, builds a
 * RecordAlert and posts it with MelvirenHttpClient. On an "OK" reply it stores the alert in
 * UserState and moves to the wellness records screen. Other method names open fixed activities or
 * go back.
 */
using System;
namespace Melviren.Mobile.Android
{
	using global::Android.App;
	using global::Android.Content;
	using global::Android.OS;
	using global::Android.Webkit;
	using Melviren.Core;
	using Melviren.Mobile.Android.Views;
	using System.Net.Http;
	using Newtonsoft.Json;

	[Activity(Label = "Add Reading Alert", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class AddReadingAlertActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.webview);

			var webView = this.FindViewById<WebView>(Resource.Id.webView);
			webView.Settings.JavaScriptEnabled = true;
			// The client is attached before the page loads, so the page's first hybrid: navigation
			// is already intercepted. The activity is passed twice: once as the Context for
			// dialogs and new activities, and once as the Activity to finish or send Back to.
			webView.SetWebViewClient(new ActivityWebViewClient(this, this));

			var view = new AddReadingAlertView();
			var htmlString = view.GenerateString();
			// The asset base URL lets relative links in the generated HTML resolve against the
			// app's bundled assets.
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
				// One spinner dialog is built per client and reused. It cannot be cancelled, so
				// each path through AddAlert must dismiss it itself.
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
				// For "hybrid:AddAlert?Provider=p&Mobile=" the split gives args[0] "AddAlert" and
				// args[1] "Provider=p&Mobile=".
				var method = args[0];

				// The URL must contain a '?' for args[1] to exist, even when the method takes no
				// parameters.
				var queryString = System.Web.HttpUtility.ParseQueryString(args[1]);

				if (method == "AddAlert")
				{
					AddAlert(queryString);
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


				// True is returned for every hybrid: URL, known method or not, so the WebView
				// never tries to load it.
				return true;
			}

			/// <summary>
			/// This is async void, so control goes back to ShouldOverrideUrlLoading at the first
			/// await. Outcomes are reported later through dialogs or navigation, not through a
			/// return value.
			/// </summary>
			private async void AddAlert(System.Collections.Specialized.NameValueCollection AlertDetails)
			{
				ShowProgressDialog("Sending...");

				//Validate
				if (string.IsNullOrEmpty(AlertDetails["Provider"]) && string.IsNullOrEmpty(AlertDetails["Mobile"]))
				{
					CloseProgressDialog();

					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(_context);
					alert.SetTitle("Melviren");
					alert.SetMessage("Please select the Provider you wish to alert (they need a valid Email Address) or a Mobile Number to which you would like to send an SMS.");
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate { });

					alert.Create().Show();

					return;
				}

				// The form is rejected when both limits are empty or when a non-empty limit is not
				// a decimal. Upper "140" with Lower "" passes; Upper "" with Lower "abc" fails.
				if ((string.IsNullOrEmpty(AlertDetails["UpperLimit"]) && string.IsNullOrEmpty(AlertDetails["LowerLimit"]))
					|| (!string.IsNullOrEmpty(AlertDetails["UpperLimit"]) && !decimal.TryParse(AlertDetails["UpperLimit"], out _))
					|| (!string.IsNullOrEmpty(AlertDetails["LowerLimit"]) && !decimal.TryParse(AlertDetails["LowerLimit"], out _)))
				{
					CloseProgressDialog();

					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(_context);
					alert.SetTitle("Melviren");
					alert.SetMessage("Please specify the Maximum and Minimum threshold for the reading to generate the alert.");
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate { });

					alert.Create().Show();

					return;
				}
				var Alert = new Core.Response.RecordAlert();

				Alert.RecordCategory = AlertDetails["Category"];
				if (string.IsNullOrEmpty(AlertDetails["LowerLimit"]))
				{
					// In the passing example above, LowerLimit becomes "1", so Convert.ToDecimal
					// below never sees an empty string.
					AlertDetails["LowerLimit"] = "1";
				}
				// An upper limit of 0 means none: RecordFormat.RaiseAlert then checks the lower limit only.
				if (string.IsNullOrEmpty(AlertDetails["UpperLimit"]))
				{
					AlertDetails["UpperLimit"] = "0";
				}
				// Both values have either passed decimal.TryParse or been set just above, and both
				// parse with the current culture, so these conversions succeed.
				Alert.LowerLimit = Convert.ToDecimal(AlertDetails["LowerLimit"]);
				Alert.UpperLimit = Convert.ToDecimal(AlertDetails["UpperLimit"]);

				Alert.MobileNumberToAlert = AlertDetails["Mobile"];
				Alert.ProviderEmailToAlert = AlertDetails["Provider"];

				var response = await Melviren.Core.Client.MelvirenHttpClient.AddRecordAlert(Alert);

				if (response == null)
				{
					CloseProgressDialog();

					global::Android.App.AlertDialog.Builder alert = new global::Android.App.AlertDialog.Builder(_context);
					alert.SetTitle("Melviren");
					alert.SetMessage("There was problem adding the alert. Please try again.");
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate { });

					alert.Create().Show();
				}
				else if (response.Message == "OK")
				{
					// The cached alert list is updated only after the server has accepted the
					// alert.
					UserState.WellnessRecordAlerts.Alerts.Add(Alert);
					//Redirect
					CloseProgressDialog();
					_context.StartActivity(typeof(WellnessRecordsActivity));
					// Finishing removes the form from the back stack, so Back from the records
					// screen does not return to it.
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
