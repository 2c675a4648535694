/*
 * Loads one health snapshot from the server and shows it as generated HTML in a WebView. OnCreate
 * sets up the WebView and starts LoadSnapshot. LoadSnapshot fetches the snapshot for
 * UserState.CurrentHealthSnapshotID behind a spinner and, on an "OK" reply, renders the first
 * snapshot returned. The nested client then turns the page's "hybrid:" navigations into Back or
 * screen changes.
 */
using System;
namespace Melviren.Mobile.Android
{
	using global::Android.App;
	using global::Android.Content;
	using global::Android.OS;
	using global::Android.Webkit;
	using Melviren.Core;
	using Melviren.Core.Response;
	using Melviren.Mobile.Android.Views;

	[Activity(Label = "My Health Snapshot", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class MyHealthSnapshotActivity : Activity
	{
		WebView webView;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.webview);

			webView = this.FindViewById<WebView>(Resource.Id.webView);
			webView.Settings.JavaScriptEnabled = true;
			LoadSnapshot();
		}

		/// <summary>
		/// This is async void and started from OnCreate, so OnCreate returns while the request is
		/// in flight and the spinner covers the wait.
		/// </summary>
		private async void LoadSnapshot()
		{
			ProgressDialog progressDialog = new ProgressDialog(this);
			progressDialog.Indeterminate = true;
			progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
			// The user cannot cancel the spinner, so each of the three reply branches dismisses
			// it.
			progressDialog.SetCancelable(false);
			progressDialog.SetMessage("Loading");
			progressDialog.Show();

			var response = await Melviren.Core.Client.MelvirenHttpClient.MyHealthSnapshot(UserState.CurrentHealthSnapshotID);

			if (response == null)
			{
				progressDialog.Dismiss();

				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Melviren");
				alert.SetMessage("There was problem loading the Health Snapshot. Please try again.");
				alert.SetCancelable(false);
				alert.SetPositiveButton("OK", delegate { });
				alert.Create().Show();
			}
			else if (response.Message == "OK")
			{
				progressDialog.Dismiss();

				// An "OK" reply is taken to carry at least one snapshot; only index 0 is shown.
				var HealthSnapshotModel = response.HealthSnapshots[0];

				// The client is attached only on success, before the HTML loads, so the page's
				// first hybrid: navigation is intercepted. On failure the WebView stays empty.
				webView.SetWebViewClient(new ActivityWebViewClient(this, this));

				var view = new MyHealthSnapshotView()
				{
					Model = HealthSnapshotModel
				};
				var htmlString = view.GenerateString();
				webView.LoadDataWithBaseURL("file:///android_asset/", htmlString, "text/html", "UTF-8", null);
			}
			else
			{
				progressDialog.Dismiss();

				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Melviren");
				alert.SetMessage(response.Message);
				alert.SetCancelable(false);
				alert.SetPositiveButton("OK", delegate { });
				alert.Create().Show();
			}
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
				// For "hybrid:Records?" the method is "Records" and the query string is empty.
				var method = args[0];

				// The URL must contain a '?' so that args[1] exists, even for Back.
				var queryString = System.Web.HttpUtility.ParseQueryString(args[1]);

				if (method == "Back")
				{
					_hrActivity.OnBackPressed();
				}
				else if (!string.IsNullOrEmpty(method))
				{
					switch (method)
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
				}


				// Every hybrid: URL is consumed, including unknown method names, which do nothing.
				return true;
			}
		}
	}
}
