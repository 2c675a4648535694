/*
 * Runs the signed-in home screen: a WebView shows profile HTML generated from UserState, and links
 * that use a custom "hybrid:" scheme are routed to other screens or actions. OnCreate renders the
 * page, starts background loads into UserState and schedules a daily 9am broadcast alarm. OnStart
 * registers the message receiver, binds the message service and schedules a repeating alarm for
 * that service. A health-data import runs as a chain of callbacks: ConnectToSHealth, then
 * HealthDataConnection.OnConnected, then the permission check, then FetchSHealthData, whose read
 * listeners append Records to the activity's NewRecords list. A 15-second timer then uploads the
 * records not already in UserState.HealthRecords and re-renders the page.
 */
namespace Melviren.Mobile.Android
{
	using Melviren.Core.Response;
	using Melviren.Core.Client;
	using System;	
	using global::Android.App;
	using global::Android.Content;
	using global::Android.Runtime;
	using global::Android.Views;
	using global::Android.Widget;
	using global::Android.OS;
	using Com.Quavilor.Android.Sdk.Healthdata;
    using System.Collections.Generic;
    using AlarmManager = global::Android.App.AlarmManager;
    using Intent = global::Android.Content.Intent;
    using Calendar = Java.Util.Calendar;
    using global::Android.Webkit;
    using System.Timers;
    using System.Threading.Tasks;
    using Mobile.Android.Views;
    using System.Linq;

    /// <summary>
    /// Portrait-only activity. Its nested classes reach back into it through its NewRecords,
    /// webView, binder, IsBound and PINEnabled members.
    /// </summary>
    [Activity(Label = "Home", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
	public class ProfileActivity : Activity
	{		
		/// <summary>
		/// Filled by the result listeners and read by the upload; emptied when an import starts.
		/// </summary>
		public List<Record> NewRecords = new List<Record>();
        /// <summary>
        /// Set to true by MessageServiceConnection when the service hands back a
        /// MessageServiceBinder, and set to false when the service disconnects.
        /// </summary>
        private bool IsBound;
        /// <summary>
        /// Binder received from the message service. It is assigned only when the connection
        /// callback sees the expected binder type.
        /// </summary>
        private MessageServiceBinder binder;
        MessageServiceConnection msgServiceConnection;
        MessageReceiver msgReceiver;
        /// <summary>
        /// Created once in OnCreate and reused for binding, scheduling and IsAlarmSet. Reusing the
        /// same intent lets the PendingIntent lookups with request code 0 match an alarm that
        /// already exists.
        /// </summary>
        Intent msgServiceIntent;
        /// <summary>
        /// Kept as a field so the nested web client can reload the profile HTML after an upload
        /// finishes.
        /// </summary>
        WebView webView;
        /// <summary>
        /// Loaded from shared preferences in OnCreate. The logout confirmation uses it to choose
        /// between the PIN login screen and the main screen.
        /// </summary>
        bool PINEnabled = false;
        /// <summary>
        /// WebView client that intercepts every navigation and turns "hybrid:" links into app
        /// actions. It also owns the whole health-data import: the store connection, the permission
        /// key list, the read requests and the timed upload.
        /// </summary>
        private class ActivityWebViewClient : WebViewClient
        {
            /// <summary>
            /// The hosting activity, held as a Context for dialogs, intents and preferences. The
            /// _activity field holds the same object typed as ProfileActivity.
            /// </summary>
            public Context _context;
            private ProgressDialog progressDialog;
            /// <summary>
            /// Store created fresh by each ConnectToSHealth call. FetchSHealthData and
            /// RequestSHealthPermission read from it once the connection callback fires.
            /// </summary>
            public HealthDataStore hStore;
            public HealthDataStore.IConnectionListener hConnection;
            /// <summary>
            /// The data types to read. ConnectToSHealth rebuilds the list with nine read keys,
            /// PermissionResultHolderListener removes the denied ones, and FetchSHealthData issues
            /// requests only for the types still listed.
            /// </summary>
            public List<HealthPermissionManager.PermissionKey> hPermissionKeys;
            /// <summary>
            /// Set to true by HealthDataConnection.OnConnected, and to false on connection failure,
            /// on disconnect, or when ConnectToSHealth throws.
            /// </summary>
            public bool ConnectedToSHealth;
            public ProfileActivity _activity;
            /// <summary>
            /// One-shot timer that triggers the upload. A new timer is created on each
            /// ConnectToSHealth call.
            /// </summary>
            System.Timers.Timer timer;
            /// <summary>
            /// The cast to ProfileActivity means this client may only be constructed with a
            /// ProfileActivity. Any other context throws InvalidCastException here.
            /// </summary>
            public ActivityWebViewClient(global::Android.Content.Context ActivityContext)
            {
                _context = ActivityContext;
                _activity = (ProfileActivity)_context;
                // One spinner dialog, created once and reused. It is non-cancelable and has no
                // progress value, so it stays up until CloseProgressDialog dismisses it.
                progressDialog = new ProgressDialog(_context);
                progressDialog.Indeterminate = true;
                progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
                progressDialog.SetCancelable(false);
            }
            private void ShowProgressDialog(string text)
            {
                // The message is replaced before each Show, so the same dialog instance can show
                // different texts in turn.
                progressDialog.SetMessage(text);
                progressDialog.Show();
            }
            private void CloseProgressDialog()
            {
                progressDialog.Dismiss();
            }

            /* WebViewClient methods */
            private void LogoutUser()
            {
                // Confirmation dialog. The positive button is labelled "Cancel" and does nothing;
                // the logout work is attached to the negative button.
                AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                alert.SetTitle("Log out");
                alert.SetMessage("Are you sure you want to log out?");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Cancel", delegate { });
                alert.SetNegativeButton("Log out", delegate {
                    // Session state is cleared before the next screen starts, so that screen opens
                    // with no logged-in user data.
                    UserState.Clear();
                    ProfileActivity profileActivity = (ProfileActivity)_context;
                    // Users who have PIN sign-in enabled go back to the PIN screen; everyone else
                    // goes to the main screen.
                    if (profileActivity.PINEnabled == true)
                    {
                        _context.StartActivity(typeof(PINLoginActivity));
                    }
                    else
                    {
                        _context.StartActivity(typeof(MainActivity));
                    }                    
                    // Finishing this activity removes it from the back stack, so Back cannot
                    // return to the signed-in home screen.
                    profileActivity.Finish();
                });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            /// <summary>
            /// Always returns true, so the WebView itself never follows a link. Every URL is
            /// handled in code, either by an outside app or by an in-app command.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                string hybrid = "hybrid:";

                /* Handle any external URLs. */
                if (!url.StartsWith(hybrid))
                {
                    global::Android.Net.Uri uri = global::Android.Net.Uri.Parse(url);
                    Intent intent = new Intent(Intent.ActionView, uri);
                    _context.StartActivity(intent);

                    // The profile HTML is regenerated and reloaded with the asset folder as base
                    // URL. This puts the WebView back on the profile page, and relative asset
                    // references in the generated HTML resolve from the app's assets.
                    string profileHtml = new ProfileView { Model = UserState.LoggedInUser }.GenerateString();
                    webView.LoadDataWithBaseURL("file:///android_asset/", profileHtml, "text/html", "UTF-8", null);
                    return true;
                }

                /* Handle any internal URLs */
                string[] hybridParts = url.Substring(hybrid.Length).Split('?');
                string command = hybridParts[0];
                var parameterValues = System.Web.HttpUtility.ParseQueryString(hybridParts[1]);

                if (command == "Logout")
                {
                    LogoutUser();
                }
                else if (command == "HealthSnapshot")
                {
                    // The ID parameter must parse as a Guid. It is stored in UserState before the
                    // snapshot activity starts, so the value is already in place when that
                    // activity is launched.
                    UserState.CurrentHealthSnapshotID = Guid.Parse(parameterValues["ID"]);
                    _context.StartActivity(typeof(MyHealthSnapshotActivity));
                }
                else if (command == "GPService")
                {
                    CallGPService();
                }
                else if (command == "SHealth")
                {
                    ConnectToSHealth();
                }
                else if(command == "CheckSymptoms")
                {
                    CheckSymptoms();
                }
                else if (!string.IsNullOrEmpty(command))
                {
                    switch (command)
                    {
                        case "NewHealthSnapshot":
                            _context.StartActivity(typeof(NewHealthSnapshotActivity));
                            break;
                        case "Profile":
                            _context.StartActivity(typeof(ProfileDetailsActivity));
                            break;
                        case "Emergency":
                            _context.StartActivity(typeof(EmergencyRecordsActivity));
                            break;
                        case "Home":
                            // "Home" starts another instance of this same activity on top of the
                            // current one.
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
                        case "FriendRequests":
                            _context.StartActivity(typeof(FriendRequestsActivity));
                            break;
                    }
                }

                return true;
            }

            /* S.Health integration */
            private async void CheckSymptoms()
            {
                // The symptom list is fetched only when it is missing or empty. After that the
                // copy in UserState is reused.
                if(UserState.Symptoms == null || UserState.Symptoms.Count == 0)
                {
                    // Because this method is async void, the caller returns at once. The checker
                    // screen starts only after the awaited fetch has completed.
                    UserState.Symptoms = await MelvirenHttpClient.GetSymptomList();
                }

                _context.StartActivity(typeof(SymptomCheckerActivity));
            }
            /// <summary>
            /// Shows a charged-call warning. Confirming opens an ACTION_VIEW intent on a tel: URI,
            /// which hands the number to the phone app. The try/catch covers building and showing
            /// the dialog.
            /// </summary>
            private void CallGPService()
            {
                try
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                    alert.SetTitle("Talk To A Doctor");
                    alert.SetMessage("This is a service for UK Residents or UK Nationals only. Calls will be charged. Costs from mobiles will vary. Continue?");
                    alert.SetCancelable(false);
                    // As in LogoutUser, the positive button is the do-nothing choice and the
                    // negative button carries the action.
                    alert.SetPositiveButton("Cancel", delegate { });
                    alert.SetNegativeButton("Call", delegate
                    {                        
                        _context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("tel:+440000000000")));
                    });
                    Dialog dialog = alert.Create();
                    dialog.Show();
                }
                catch
                {
                    Toast.MakeText(_context, "The app requires access to launch your Phone app. Please enable access using the app permissions in settings.", ToastLength.Short).Show();
                }
            }
            /// <summary>
            /// First step of an import. It clears NewRecords so readings from an earlier run are
            /// not uploaded again, rebuilds the key list and starts an asynchronous connection. The
            /// rest of the chain continues in HealthDataConnection.OnConnected.
            /// </summary>
            public void ConnectToSHealth()
            {
                HealthDataService healthDataService = new HealthDataService();
                _activity.NewRecords.Clear();

                try
                {
                    // One read key per data type that FetchSHealthData knows how to request. A
                    // fresh list each time means permissions denied in an earlier run are asked
                    // for again.
                    hPermissionKeys = new List<HealthPermissionManager.PermissionKey>();
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.blood_glucose", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.blood_pressure", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.exercise", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.food_intake", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.heart_rate", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.weight", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.step_count", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.oxygen_saturation", HealthPermissionManager.PermissionType.Read));
                    hPermissionKeys.Add(new HealthPermissionManager.PermissionKey("com.quavilor.health.sleep", HealthPermissionManager.PermissionType.Read));

                    healthDataService.Initialize(_context);
                    // The connection listener holds this client, so its callbacks can set
                    // ConnectedToSHealth and call RequestSHealthPermission on this same instance.
                    hConnection = new HealthDataConnection(this);
                    hStore = new HealthDataStore(_context, hConnection);
                    // ConnectService returns before the connection completes. The result arrives
                    // later through the listener's OnConnected or OnConnectionFailed.
                    hStore.ConnectService();

                    // The upload is driven by this timer, not by the read callbacks. 15000 ms
                    // after connecting, whatever NewRecords holds at that moment is checked and
                    // sent.
                    timer = new System.Timers.Timer();
                    timer.Interval = 15000; //15 seconds
                    timer.Elapsed += TimerElapsed;
                    timer.Start();
                }
                catch (System.Exception ex)
                {
                    System.Console.Write(ex.ToString());
                    ConnectedToSHealth = false;
                }
            }
            private void TimerElapsed(object sender, ElapsedEventArgs eventArgs)
            {
                ((System.Timers.Timer)sender).Stop();
                // Elapsed runs on a thread-pool thread. The upload shows Toasts and reloads the
                // WebView, so it is marshalled onto the UI thread here.
                _activity.RunOnUiThread(() =>
                {
                    SaveSHealthRecordToMelvirenCloud();
                });
            }
            /// <summary>
            /// Records that sync is enabled, then sends one asynchronous read request per permitted
            /// data type. Each request covers the last 7 days. Results arrive later in separate
            /// HealthResultHolderListener instances, which all append to the activity's NewRecords.
            /// </summary>
            public void FetchSHealthData()
            {
                //update user setting to sync with Quavilor health
                ISharedPreferences prefs = _context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                // Apply writes the preference in the background. The same key is read into
                // UserState.SyncWithSHealth on the next OnCreate.
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("QuavilorHealth", true);
                editor.Apply();

                HealthDataResolver Resolver = new HealthDataResolver(hStore, null);

                // The cutoff is UTC now minus 7 days, in milliseconds since the Unix epoch. For
                // example, if now is 1,700,000,000,000 ms, the cutoff is 1,700,000,000,000 −
                // 604,800,000 = 1,699,395,200,000.
                long StartTime = Convert.ToInt64((DateTime.UtcNow.AddDays(-7) - new DateTime(1970, 1, 1)).TotalMilliseconds);
                // Only rows whose create_time is strictly after the cutoff are returned. The same
                // filter object is shared by every request below.
                HealthDataResolver.Filter filter = HealthDataResolver.Filter.GreaterThan("create_time", StartTime);

                /* Steps, created daily so must be summed up */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.step_count").Count() > 0)
                {
                    // Each data type has its own try block, so a request that fails to build or
                    // send does not stop the requests for the other types.
                    try
                    {
                        // Step rows may each cover only part of a day. UpdateStepCount merges rows
                        // from the same date into one record.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.step_count")
                            .SetProperties(new[] { "calorie", "count", "create_time" })
                            .SetFilter(filter)
                            .Build();
                        // Every request gets its own listener. All listeners write into the same
                        // NewRecords list on the activity, so the arrival order of results decides
                        // the list order.
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Blood Pressure */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.blood_pressure").Count() > 0)
                {
                    try
                    {
                        // Each row holds both pressures. They are read as integers in
                        // UpdateBloodPressure.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.blood_pressure")
                            .SetProperties(new[] { "diastolic", "systolic", "create_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Blood Glucose */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.blood_glucose").Count() > 0)
                {
                    try
                    {
                        // The glucose value is read as a double in UpdateBloodGlucose.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.blood_glucose")
                            .SetProperties(new[] { "glucose", "create_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Heart Rate */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.heart_rate").Count() > 0)
                {
                    try
                    {
                        // Heart rate is read as an integer per row.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.heart_rate")
                            .SetProperties(new[] { "heart_rate", "create_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Exercise activities */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.exercise").Count() > 0)
                {
                    try
                    {
                        // Exercise requests the most columns. UpdateExercise checks with
                        // GetColumnIndex whether start_time, duration and end_time are present and
                        // falls back to other columns when they are not.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.exercise")
                            .SetProperties(new[] { "calorie", "distance", "exercise_type", "create_time", "start_time", "duration", "end_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Food */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.food_intake").Count() > 0)
                {
                    try
                    {
                        // meal_type and name shape the record title in UpdateFoodIntake, and
                        // start_time is preferred over create_time for the date.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.food_intake")
                            .SetProperties(new[] { "calorie", "create_time", "meal_type", "name", "start_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Weight */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.weight").Count() > 0)
                {
                    try
                    {
                        // Weight is read as a float per row.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.weight")
                            .SetProperties(new[] { "weight", "create_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }
                }

                /* Oxygen Saturation */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.oxygen_saturation").Count() > 0)
                {
                    try
                    {
                        // SpO2 is read with GetLong in UpdateOxygenSaturation.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.oxygen_saturation")
                            .SetProperties(new[] { "spo2", "create_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }

                }

                /* Sleeping */
                if (hPermissionKeys.Where(p => p.DataType == "com.quavilor.health.sleep").Count() > 0)
                {
                    try
                    {
                        // Sleep asks only for the start and end times. UpdateSleep takes the date
                        // from start_time and the length from the difference between the two.
                        var request = new HealthDataResolver.ReadRequestBuilder()
                            .SetDataType("com.quavilor.health.sleep")
                            .SetProperties(new[] { "end_time", "start_time" })
                            .SetFilter(filter)
                            .Build();
                        Resolver.Read(request).SetResultListener(new HealthResultHolderListener((ProfileActivity)_context));
                    }
                    catch
                    {
                        //fail silently as we do not need to interrupt
                    }

                }
            }
            /// <summary>
            /// Called from OnConnected. If the store reports any key as not granted, the permission
            /// request UI is shown and the chain continues in PermissionResultHolderListener. If
            /// every key is already granted, the data is fetched straight away.
            /// </summary>
            public void RequestSHealthPermission()
            {
                HealthPermissionManager PermissionManager = new HealthPermissionManager(hStore);
                try
                {
                    // Show user permission UI for allowing user to change options
                    if (PermissionManager.IsPermissionAcquired(hPermissionKeys).Values.Contains(Java.Lang.Boolean.False))
                    {
                        // Show user permission UI for allowing user to change options
                        PermissionManager.RequestPermissions(hPermissionKeys).SetResultListener(new PermissionResultHolderListener(this));
                    }
                    else
                    {
                        // Get data
                        FetchSHealthData();
                    }
                }
                catch (System.Exception ex)
                {
                    // Any failure while checking or requesting permissions, including one thrown
                    // inside FetchSHealthData, ends the import with a generic alert.
                    System.Console.Write(ex.ToString());

                    AlertDialog.Builder alert = new AlertDialog.Builder(_context);
                    alert.SetTitle("Quavilor Health");
                    alert.SetMessage("There was problem getting data from Quavilor Health. Please try again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", delegate { });
                    Dialog dialog = alert.Create();
                    dialog.Show();
                }
            }            
            /// <summary>
            /// Runs once per import, when the timer fires. It drops readings that already exist in
            /// UserState.HealthRecords, commits the rest, raises alerts for abnormal values, then
            /// refreshes the feed and re-renders the profile page.
            /// </summary>
            private async void SaveSHealthRecordToMelvirenCloud()
            {
                // When no reading arrived, nothing is shown or sent.
                if (_activity.NewRecords.Count > 0)
                {
                    //only save records which do not already exist
                    List<Record> recordsToSave = new List<Record>();
                    foreach(Record rec in _activity.NewRecords)
                    {
                        // A reading counts as a duplicate only if all of these match: Date, Time,
                        // Category and Title, and the stored record's Type is "Wellness". For
                        // example, a "Heart Rate Reading" at 10/03/2024 08:15 is skipped if a
                        // stored Wellness record has that date, time, category and title.
                        Record match = UserState.HealthRecords.Records.Where(r => r.Date == rec.Date && r.Type == "Wellness" && r.Description.Time == rec.Description.Time && r.Category == rec.Category && r.Title == rec.Title).FirstOrDefault();
                        if (match == null)
                        {
                            // Each record to be saved is sent with ReturnAllRecords set. On
                            // success the response data replaces UserState.HealthRecords in full.
                            rec.ReturnAllRecords = true;
                            recordsToSave.Add(rec);
                        }
                    }

                    // This Toast shows the count even when it is zero, so a run where every
                    // reading is a duplicate still reports "Synchronising 0 records".
                    Toast.MakeText(_context, "Synchronising " + recordsToSave.Count + " records from Quavilor Health...", ToastLength.Long).Show();

                    if (recordsToSave.Count > 0)
                    {
                        HealthData data = await MelvirenHttpClient.CommitRecords(recordsToSave);
                        // Success requires both a non-null response and a Message of exactly "OK".
                        // Anything else shows the failure Toast.
                        if(data != null && data.Message == "OK")
                        {
                            /* Check for abnormal values */
                            UserState.HealthRecords = data;

                            string messages = string.Empty;
                            foreach(var rec in recordsToSave)
                            {
                                // Each saved record is passed to RaiseAlert. A non-empty result is
                                // a line of the alert text.
                                string message = RecordFormat.RaiseAlert(rec, true);
                                if (!String.IsNullOrEmpty(message))
                                {
                                    // Lines are joined with newlines and no leading separator. For
                                    // example, two non-empty messages A and B give "A\nB".
                                    if(String.IsNullOrEmpty(messages) == false) { messages += System.Environment.NewLine; }
                                    messages += message;
                                }
                            }

                            if (!String.IsNullOrEmpty(messages))
                            {
                                Toast.MakeText(_context, "The following readings recorded from Quavilor Health were not normal for you." + System.Environment.NewLine + messages + System.Environment.NewLine + "The specified health providers, friends or family members will be alerted.", ToastLength.Long).Show();
                            }

                            /* Force updating of the profile view to show latest record */
                            HealthFeed feed = await MelvirenHttpClient.GetHealthFeed();
                            if (feed != null && feed.Message == "OK")
                            {
                                UserState.Feed = feed;

                                string profileHtml = new ProfileView { Model = UserState.LoggedInUser }.GenerateString();
                                _activity.webView.LoadDataWithBaseURL("file:///android_asset/", profileHtml, "text/html", "UTF-8", null);
                            }
                        }
                        else
                        {
                            Toast.MakeText(_context, "There was a problem saving data from the Quavilor Health app to your Melviren account. Please try again later.", ToastLength.Long).Show();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Registered in OnStart for "MessagesUpdated" with high priority. It looks in
        /// UserState.PrivateMessages for the first message that is neither sent nor read and toasts
        /// its sender. Any exception, for example when the messages are not loaded yet, is only
        /// logged.
        /// </summary>
        public class MessageReceiver : BroadcastReceiver
        {
            public override void OnReceive(Context context, Intent intent)
            {
                try
                {
                    // The Count check and the FirstOrDefault each filter the list separately. The
                    // null check after them covers an empty result.
                    if (UserState.PrivateMessages.Messages.Where(m => m.Sent == false && m.Read == false).Count() > 0)
                    {
                        UserMessage msg = UserState.PrivateMessages.Messages.Where(m => m.Sent == false && m.Read == false).FirstOrDefault();
                        if(msg != null)
                        {
                            Toast.MakeText(context, "You have a new message from " + msg.From, ToastLength.Short).Show();
                        }
                    }

                    /* Prevent the update result being broadcast throughout the app */
                    InvokeAbortBroadcast();
                }
                catch (System.Exception ex)
                {
                    System.Console.Write(ex.ToString());
                }
            }
        }
        /// <summary>
        /// Receives the user's answer to the permission request. It removes every denied key from
        /// the client's shared key list, so FetchSHealthData later requests only the granted types.
        /// </summary>
        class PermissionResultHolderListener : Java.Lang.Object, IHealthResultHolderResultListener
        {
            private ActivityWebViewClient client;
            public PermissionResultHolderListener(ActivityWebViewClient client)
            {
                this.client = client;
            }

            public void OnResult(Java.Lang.Object Result)
            {
                // Parsing the result of permission request
                HealthPermissionManager.PermissionResult permissionResult = (HealthPermissionManager.PermissionResult)Result;
                // The result map pairs each requested key with a Boolean showing whether it was
                // granted.
                IDictionary<HealthPermissionManager.PermissionKey, Java.Lang.Boolean> resultMap = permissionResult.ResultMap;

                // getting resulted permission to check whether the permission is acquired
                foreach (KeyValuePair<HealthPermissionManager.PermissionKey, Java.Lang.Boolean> pair in resultMap)
                {
                    if (pair.Value == Java.Lang.Boolean.False)
                    {
                        // Keys are removed from the client's list, not from the map being
                        // iterated, so removing them inside this loop is allowed.
                        client.hPermissionKeys.Remove(pair.Key);
                    }
                }

                // If every key was denied, the import stops here with an explanation and no
                // timer-driven data.
                if (client.hPermissionKeys.Count == 0)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(client._context);
                    alert.SetTitle("Quavilor Health");
                    alert.SetMessage("You did not grant permissions to access any data from Quavilor Health. No data will be imported into your Melviren account.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", delegate { });
                    Dialog dialog = alert.Create();
                    dialog.Show();
                }
                else
                {
                    try
                    {
                        // At least one key is still granted. Reading failures are shown with the
                        // same generic alert that RequestSHealthPermission uses.
                        client.FetchSHealthData();
                    }
                    catch (System.Exception ex)
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(client._context);
                        alert.SetTitle("Quavilor Health");
                        alert.SetMessage("There was problem getting data from Quavilor Health. Please try again.");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", delegate { });
                        Dialog dialog = alert.Create();
                        dialog.Show();

                        System.Console.Write(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Service connection that records the bound state on the activity.
        /// </summary>
        public class MessageServiceConnection : Java.Lang.Object, IServiceConnection
        {
            ProfileActivity activity;

            public MessageServiceConnection(ProfileActivity activity)
            {
                this.activity = activity;
            }

            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                // The binder is stored only if it is the expected MessageServiceBinder type. Any
                // other binder leaves IsBound unchanged.
                if (service is MessageServiceBinder)
                {
                    activity.binder = (MessageServiceBinder)service;
                    activity.IsBound = true;
                }
            }

            /// <summary>
            /// Clears the bound flag but leaves the old binder reference in place.
            /// </summary>
            public void OnServiceDisconnected(ComponentName name)
            {
                activity.IsBound = false;
            }
        }
        /// <summary>
        /// One instance per read request. It sends the result to the converter for its data type.
        /// Each converter walks the result cursor and appends Record objects to the activity's
        /// NewRecords.
        /// </summary>
        class HealthResultHolderListener : Java.Lang.Object, IHealthResultHolderResultListener
        {
            private ProfileActivity activity;
            public HealthResultHolderListener(ProfileActivity Activity)
            {
                activity = Activity;
            }
            public void OnResult(Java.Lang.Object Result)
            {
                try
                {
                    // Check whether it is requested result
                    HealthDataResolver.ReadResult readResult = Result as HealthDataResolver.ReadResult;

                    // A data type not listed here is ignored without any message.
                    if (readResult.DataType == "com.quavilor.health.step_count")
                    {
                        UpdateStepCount(readResult);
                    }
                    else if(readResult.DataType == "com.quavilor.health.blood_pressure")
                    {
                        UpdateBloodPressure(readResult);
                    }
                    else if (readResult.DataType == "com.quavilor.health.blood_glucose")
                        {
                        UpdateBloodGlucose(readResult);
                    }
                    else if (readResult.DataType == "com.quavilor.health.heart_rate")
                    {
                        UpdateHeartRate(readResult);
                    }
                    else if(readResult.DataType == "com.quavilor.health.exercise")
                    {
                        UpdateExercise(readResult);
                    }
                    else if (readResult.DataType == "com.quavilor.health.food_intake")
                    {
                        UpdateFoodIntake(readResult);
                    }
                    else if (readResult.DataType == "com.quavilor.health.weight")
                    {
                        UpdateWeight(readResult);
                    }
                    else if (readResult.DataType == "com.quavilor.health.oxygen_saturation")
                    {
                        UpdateOxygenSaturation(readResult);
                    }
                    else if (readResult.DataType == "com.quavilor.health.sleep")
                    {
                        UpdateSleep(readResult);
                    }
                }
                catch(System.Exception ex)
                {
                    System.Console.Write(ex.ToString());
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.StepCount.html#FIELD_DETAIL
            private void UpdateStepCount(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the step count */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Exercise";
                        rec.Type = "Wellness";
                        rec.Title = "Step Count";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(create_time);
                        // Date and Time are stored as strings. SaveSHealthRecordToMelvirenCloud
                        // compares them as strings to find duplicates, so these formats must match
                        // the stored records.
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        int step_count = cursor.GetInt(cursor.GetColumnIndex("count"));
                        rec.Description.Steps = step_count.ToString();

                        int calories = cursor.GetInt(cursor.GetColumnIndex("calorie")); /* Calories burned in kcal */
                        // When the source reports no calories but some steps, an estimate of one
                        // kcal per 20 steps is used, with integer division. For example, 4,530
                        // steps gives 226 kcal.
                        if (calories == 0 && step_count > 0)
                        {
                            calories = step_count / 20;
                        }
                        rec.Description.Calories = calories.ToString();
                        rec.Description.Type = "Walking";

                        // A record is matched by date and the fixed title only, and only this
                        // method creates that title. For example, rows of 3,000 steps (150 kcal)
                        // at 10:00 and 2,000 steps (100 kcal) at 18:00 on the same day become one
                        // record of 5,000 steps and 250 kcal at 18:00.
                        Record match = activity.NewRecords.Where(r => r.Date == rec.Date && r.Title == "Step Count").FirstOrDefault();
                        if(match != null)
                        {
                            //add the step count to the existing record
                            Int32 stepsMatch = Convert.ToInt32(match.Description.Steps);
                            // The stored totals are strings that this method wrote itself, so
                            // converting them back with Convert.ToInt32 round-trips.
                            Int32 caloriesMatch = Convert.ToInt32(match.Description.Calories);
                            
                            match.Description.Steps = (stepsMatch + step_count).ToString();
                            match.Description.Calories = (caloriesMatch + calories).ToString();
                            match.Description.Time = dtReadingTime.ToString("HH:mm");
                        }
                        else
                        {
                            activity.NewRecords.Add(rec);
                        }
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.BloodPressure.html
            private void UpdateBloodPressure(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the blood pressure */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Blood Pressure";
                        rec.Type = "Wellness";
                        rec.Title = "Blood Pressure Reading";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(create_time);
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        int diastolic = cursor.GetInt(cursor.GetColumnIndex("diastolic"));
                        rec.Description.Diastolic = diastolic.ToString();

                        int systolic = cursor.GetInt(cursor.GetColumnIndex("systolic"));
                        rec.Description.Systolic = systolic.ToString();
                        
                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.SpO2.html
            private void UpdateOxygenSaturation(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the OxygenSaturation */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Oxygen Saturation";
                        rec.Type = "Wellness";
                        rec.Title = "Oxygen Saturation Reading";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(create_time);
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        long oxygenSaturation = cursor.GetLong(cursor.GetColumnIndex("spo2")); /* Oxygen saturation (SpO2) is a measurement of oxygen level in the blood. */
                        rec.Description.Reading = oxygenSaturation.ToString();

                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.Sleep.html
            private void UpdateSleep(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the Sleep */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Sleep";
                        rec.Type = "Wellness";
                        rec.Title = "Sleep Tracking";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long start_time = cursor.GetLong(cursor.GetColumnIndex("start_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(start_time);
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        long end_time = cursor.GetLong(cursor.GetColumnIndex("end_time"));
                        DateTime dtToTime = ToDateTime(end_time);

                        rec.Description.Type = "Deep Sleep";

                        double difference = dtToTime.Subtract(dtReadingTime).TotalMinutes;

                        // Minutes are divided by 60 to give hours. For example, 23:00 to 06:30 is
                        // 450 minutes, which becomes "7.5".
                        rec.Description.Reading = (difference/60).ToString();

                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.BloodGlucose.html
            private void UpdateBloodGlucose(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the blood glucose */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Blood Glucose";
                        rec.Type = "Wellness";
                        rec.Title = "Blood Glucose Reading";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(create_time);
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        double glucose = cursor.GetDouble(cursor.GetColumnIndex("glucose"));
                        rec.Description.Reading = glucose.ToString();
                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.HeartRate.html
            private void UpdateHeartRate(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the heart_rate */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Heart Rate";
                        rec.Type = "Wellness";
                        rec.Title = "Heart Rate Reading";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(create_time);
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        int heart_rate = cursor.GetInt(cursor.GetColumnIndex("heart_rate"));
                        rec.Description.Reading = heart_rate.ToString();

                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.Exercise.html
            private void UpdateExercise(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the exercise */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Exercise";
                        rec.Type = "Wellness";
                        rec.Title = cursor.GetString(cursor.GetColumnIndex("exercise_type")); 
                        rec.Title = MapExerciseType(rec.Title);
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();
                        
                        // This initial value is always replaced: one branch below uses start_time
                        // and the other uses create_time.
                        DateTime dtReadingTime = DateTime.Now;

                        // GetColumnIndex returns -1 when the cursor has no column of that name. In
                        // that case the code falls back to the creation time.
                        if (cursor.GetColumnIndex("start_time") > -1)
                        {
                            long start_time = cursor.GetLong(cursor.GetColumnIndex("start_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                            dtReadingTime = ToDateTime(start_time);
                        }
                        else
                        {
                            long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time"));
                            dtReadingTime = ToDateTime(create_time);
                        }

                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        if (cursor.GetColumnIndex("duration") > -1)
                        {
                            /* Duration of the exercise session in milliseconds */
                            long duration = cursor.GetLong(cursor.GetColumnIndex("duration")); 
                            // Milliseconds are converted to whole minutes using integer division.
                            // For example, 2,700,000 ms gives 2,700 s, which gives "45".
                            rec.Description.Duration = ((duration / 1000)/60).ToString(); /* Duration in minutes */
                        }
                        else if (cursor.GetColumnIndex("end_time") > -1)
                        {
                            long end_time = cursor.GetLong(cursor.GetColumnIndex("end_time"));
                            TimeSpan difference = ToDateTime(end_time) - dtReadingTime; /* Difference in minutes */
                            // When end_time is used instead, TotalMinutes may include a fraction.
                            // For example, 37 min 30 s gives "37.5".
                            rec.Description.Duration = difference.TotalMinutes.ToString();
                        }

                        int calories = cursor.GetInt(cursor.GetColumnIndex("calorie")); /* Calories burned in kcal */
                        rec.Description.Calories = calories.ToString();
                        rec.Description.Type = rec.Title;

                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.FoodIntake.html
            private void UpdateFoodIntake(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the food intake */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Calorie Intake";
                        rec.Type = "Wellness";
                        rec.Title = "Food Intake";                        
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        DateTime dtReadingTime = DateTime.Now;

                        /* The type of meal */
                        if (cursor.GetColumnIndex("meal_type") > -1)
                        {
                            // A meal_type code that is not listed leaves the title as "Food
                            // Intake", and the name is still appended after it.
                            switch (cursor.GetInt(cursor.GetColumnIndex("meal_type")))
                            {
                                case 100002: { rec.Title = "Lunch"; break; }
                                case 100003: { rec.Title = "Dinner"; break; }
                                case 100001: { rec.Title = "Breakfast"; break; }
                                case 100006: { rec.Title = "Evening Snack"; break; }
                                case 100004: { rec.Title = "Morning Snack"; break; }
                                case 100005: { rec.Title = "Afternoon Snack"; break; }
                            }
                        }
                        
                        /* The name of the meal */
                        if(cursor.GetColumnIndex("name") > -1)
                        {
                            rec.Title += " - " + cursor.GetString(cursor.GetColumnIndex("name"));
                        }

                        /* The time the meal started, falling back to the time the reading was created */
                        if (cursor.GetColumnIndex("start_time") > -1)
                        {
                            long start_time = cursor.GetLong(cursor.GetColumnIndex("start_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                            dtReadingTime = ToDateTime(start_time);
                        }
                        else
                        {
                            long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time"));
                            dtReadingTime = ToDateTime(create_time);
                        }

                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        float calories = cursor.GetFloat(cursor.GetColumnIndex("calorie")); /* Calories in kcal */
                        // The "F" format gives the culture's default number of decimals, usually
                        // two. For example, 512.4 kcal becomes "512.40".
                        rec.Description.Reading = calories.ToString("F");

                        activity.NewRecords.Add(rec);
                    }
                }
            }
            //https://developer.quavilor.com/health/android/data/api-reference/com/quavilor/android/sdk/healthdata/HealthConstants.Weight.html
            private void UpdateWeight(HealthDataResolver.ReadResult Result)
            {
                /* Create new Melviren Record and update the profile UI with the weight */
                global::Android.Database.ICursor cursor = Result.ResultCursor;
                if (cursor != null)
                {
                    while (cursor.MoveToNext())
                    {
                        Record rec = new Record();
                        rec.Category = "Weight";
                        rec.Type = "Wellness";
                        rec.Title = "Weight Measurement";
                        rec.Protected = true;
                        rec.Files = new List<HealthFile>();

                        long create_time = cursor.GetLong(cursor.GetColumnIndex("create_time")); /* Time is the time the reading was created in Unix time, which is the number of milliseconds since 1970 */
                        DateTime dtReadingTime = ToDateTime(create_time);
                        rec.Date = dtReadingTime.ToString("dd/MM/yyyy");
                        rec.Description = new RecordDescription();
                        rec.Description.Time = dtReadingTime.ToString("HH:mm");

                        float weight = cursor.GetFloat(cursor.GetColumnIndex("weight"));
                        rec.Description.Reading = weight.ToString();

                        activity.NewRecords.Add(rec);
                    }
                }
            }

            /// <summary>
            /// Converts milliseconds since the Unix epoch to the device's local time. For example,
            /// 0 is midnight on 1 January 1970 UTC, shifted by the device's offset; in a UTC+1 zone
            /// that is 01:00. All record dates and times therefore use local time.
            /// </summary>
            private DateTime ToDateTime(long Milliseconds)
            {
                System.DateTime dtDateTime = DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);
                dtDateTime = dtDateTime.AddMilliseconds(Milliseconds);
                dtDateTime = TimeZone.CurrentTimeZone.ToLocalTime(dtDateTime);
                return dtDateTime;
            }
            /// <summary>
            /// Maps an exercise code string to a display label. A null value or any code not listed
            /// returns "General Activity".
            /// </summary>
            private string MapExerciseType(string InputValue)
            {
                string type = "General Activity";

                switch(InputValue)
                {
                    case "1001": type = "Walking"; break;
                    case "1002": type = "Running"; break;
                    case "2001": type = "Baseball"; break;
                    case "2002": type = "Softball"; break;
                    case "2003": type = "Cricket"; break;
                    case "3001": type = "Golf"; break;
                    case "3002": type = "Billiards"; break;
                    case "3003": type = "Bowling"; break;
                    case "4001": type = "Hockey"; break;
                    case "4002": type = "Rugby"; break;
                    case "4003": type = "Basketball"; break;
                    case "4004": type = "Football"; break;
                    case "4005": type = "Handball"; break;
                    case "4006": type = "Soccer"; break;
                    case "5001": type = "Volleyball"; break;
                    case "5002": type = "Beach volleyball"; break;
                    case "6001": type = "Squash"; break;
                    case "6002": type = "Tennis"; break;
                    case "6003": type = "Badminton"; break;
                    case "6004": type = "Table tennis"; break;
                    case "6005": type = "Racquetball"; break;
                    case "7002": type = "Boxing"; break;
                    case "7003": type = "Martial arts"; break;
                    case "8001": type = "Ballet"; break;
                    case "8002": type = "Dancing"; break;
                    case "8003": type = "Ballroom dancing"; break;
                    case "9001": type = "Pilates"; break;
                    case "9002": type = "Yoga"; break;
                    case "10001": type = "Stretching"; break;
                    case "10002": type = "Rope skipping"; break;
                    case "10003": type = "Hula-hooping"; break;
                    case "10004": type = "Push-ups"; break;
                    case "10005": type = "Pull-ups"; break;
                    case "10006": type = "Sit-ups"; break;
                    case "10007": type = "Circuit training"; break;
                    case "11001": type = "Inline skating"; break;
                    case "11002": type = "Hang gliding"; break;
                    case "11003": type = "Pistol shooting"; break;
                    case "11004": type = "Archery"; break;
                    case "11005": type = "Horseback riding"; break;
                    case "11007": type = "Cycling"; break;
                    case "11008": type = "Flying disc"; break;
                    case "11009": type = "Roller skiing"; break;
                    case "12001": type = "Aerobics"; break;
                    case "13001": type = "Hiking"; break;
                    case "13002": type = "Rock climbing"; break;
                    case "13003": type = "Backpacking"; break;
                    case "13004": type = "Mountain biking"; break;
                    case "13005": type = "Orienteering"; break;
                    case "14001": type = "Swimming"; break;
                    case "14002": type = "Aquarobics"; break;
                    case "14003": type = "Canoeing"; break;
                    case "14004": type = "Sailing"; break;
                    case "14005": type = "Scuba diving"; break;
                    case "14006": type = "Snorkeling"; break;
                    case "14007": type = "Kayaking"; break;
                    case "14008": type = "Kitesurfing"; break;
                    case "14009": type = "Rafting"; break;
                    case "14010": type = "Rowing machine"; break;
                    case "14011": type = "Windsurfing"; break;
                    case "14012": type = "Yachting"; break;
                    case "14013": type = "Water skiing"; break;
                    case "15001": type = "Step machine"; break;
                    case "15002": type = "Weight machine"; break;
                    case "15003": type = "Stationary bicycle"; break;
                    case "15004": type = "Rowing machine"; break;
                    case "15005": type = "Treadmill"; break;
                    case "15006": type = "Elliptical trainer"; break;
                    case "16001": type = "Cross-country skiing"; break;
                    case "16002": type = "Skiing"; break;
                    case "16003": type = "Ice dancing"; break;
                    case "16004": type = "Ice skating"; break;
                    case "16006": type = "Ice hockey"; break;
                    case "16007": type = "Snowboarding"; break;
                    case "16008": type = "Alpine skiing"; break;
                    case "16009": type = "Snowshoeing"; break;
                }

                return type;
            }
        }
        /// <summary>
        /// Bridges the store's connection events to the web client. A successful connection moves
        /// the import on to the permission step. A failure or disconnect clears the connected flag
        /// and turns the sync preference off.
        /// </summary>
        class HealthDataConnection : Java.Lang.Object, HealthDataStore.IConnectionListener
        {
            private ActivityWebViewClient client;

            public HealthDataConnection(ActivityWebViewClient client)
            {
                this.client = client;
            }

            public void OnConnected()
            {
                client.ConnectedToSHealth = true;
                // Called from the store's callback. RequestSHealthPermission then either shows the
                // permission UI or starts reading straight away.
                client.RequestSHealthPermission();                
            }

            public void OnConnectionFailed(HealthConnectionErrorResult error)
            {                
                AlertDialog.Builder alert = new AlertDialog.Builder(client._context);
                alert.SetTitle("Quavilor Health");
                alert.SetMessage("There was a problem connecting with Quavilor Health. Please ensure that the latest version of Quavilor Health is installed and enabled on your phone.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", delegate { });
                Dialog dialog = alert.Create();
                dialog.Show();

                // The preference is set to false, so the next OnCreate loads
                // UserState.SyncWithSHealth as false.
                client.ConnectedToSHealth = false;

                //update user setting to sync with Quavilor health
                ISharedPreferences prefs = client._context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("QuavilorHealth", false);
                editor.Apply();
            }

            public void OnDisconnected()
            {
                client.ConnectedToSHealth = false;

                //update user setting to sync with Quavilor health
                ISharedPreferences prefs = client._context.GetSharedPreferences("Melviren", FileCreationMode.Private);
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("QuavilorHealth", false);
                editor.Apply();
            }
        }
        /// <summary>
        /// Sets up the screen in order. It first schedules the daily alarm and creates the service
        /// intent and receiver that OnStart needs, then loads the layout and WebView. Next it reads
        /// preferences and renders the profile, starts five unawaited loads into UserState, and
        /// finally saves the current health score.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

            try
            {
                SetHealthScoreNotification();

                // These must exist before OnStart runs, because OnStart registers msgReceiver and
                // uses msgServiceIntent for binding and for the alarm.
                msgServiceIntent = new Intent(this, typeof(MessageService));
                msgReceiver = new MessageReceiver();
            }
            catch(Exception ex)
            {
                System.Console.Write(ex.ToString());
            }

            SetContentView(Resource.Layout.Profile);
            webView = FindViewById<WebView>(Resource.Id.webView1);
            webView.Settings.JavaScriptEnabled = true;
            // The WebView is given high render priority and no app cache. The page comes from
            // LoadDataWithBaseURL, not from a server.
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webView.Settings.SetAppCacheEnabled(false);

            ActivityWebViewClient customClient = new ActivityWebViewClient(this);
            // Setting the custom client is what routes every link on the page through
            // ShouldOverrideUrlLoading.
            webView.SetWebViewClient(customClient);

            /* Retrieve extra logon information like the PIN setting */
            ISharedPreferences prefs = GetSharedPreferences("Melviren", FileCreationMode.Private);
            // Both flags default to false when the preference has never been written.
            PINEnabled = prefs.GetBoolean("PINEnabled", false);
            UserState.SyncWithSHealth = prefs.GetBoolean("QuavilorHealth", false);

            string profileHtml = String.Empty;

            try
            {
                /* Generate profile HTML */
                profileHtml = new ProfileView { Model = UserState.LoggedInUser }.GenerateString();
            }
            catch { }

            // Using the asset folder as base URL lets relative references in the generated HTML
            // load from the app's bundled assets.
            webView.LoadDataWithBaseURL("file:///android_asset/", profileHtml, "text/html", "UTF-8", null);

            // Each of these is async void and not awaited. They run at the same time and write
            // into UserState as each finishes, so data may arrive after the page is already
            // showing.
            LoadProviders();            
            LoadMessages();
            LoadFeed();
            LoadFriends();
            LoadRecordAlerts();


            ISharedPreferencesEditor editor = prefs.Edit();
            // float.Parse reads UserState.MyHealthScore using the current culture, and the result
            // is stored as the "LastHealthScore" float preference.
            editor.PutFloat("LastHealthScore", float.Parse(UserState.MyHealthScore));
            editor.Apply();
        }

        /// <summary>
        /// When Connected is true, starts an import by running ConnectToSHealth on a thread-pool
        /// thread. When it is false, nothing happens.
        /// </summary>
        private async void SyncWithSHealth(ActivityWebViewClient client, bool Connected)
        {
            if (Connected == true)
            {
                await Task.Run(() =>
                {
                    client.ConnectToSHealth();
                });
            }
        }

        /// <summary>
        /// Runs each time the activity becomes visible. It registers the receiver, binds to the
        /// message service and makes sure the repeating service alarm exists. Any failure is only
        /// logged.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            try
            {
                /* Register to listen for message updates from the MessageService, and bind to the MessageService */
                IntentFilter messageFilter = new IntentFilter("MessagesUpdated");
                // High priority means this receiver gets an ordered "MessagesUpdated" broadcast
                // before lower-priority receivers, which gives MessageReceiver the chance to abort
                // it.
                messageFilter.Priority = (int)IntentFilterPriority.HighPriority;
                RegisterReceiver(msgReceiver, messageFilter);

                msgServiceConnection = new MessageServiceConnection(this);
                // AutoCreate starts the service if it is not already running, so the connection
                // callback can supply the binder.
                BindService(msgServiceIntent, msgServiceConnection, Bind.AutoCreate);

                /* Make sure that the MessageService is scheduled to run in the background regularly */
                ScheduleMessageUpdates();
            }
            catch(System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Schedules the message service to run every 60,000 ms, but only when no matching
        /// PendingIntent exists yet. This keeps repeated OnStart calls from stacking alarms.
        /// </summary>
        private void ScheduleMessageUpdates()
        {
            if (!IsAlarmSet())
            {
                AlarmManager alarmManager = (AlarmManager)this.GetSystemService(Context.AlarmService);
                PendingIntent pendingIntent = PendingIntent.GetService(this, 0, msgServiceIntent, PendingIntentFlags.UpdateCurrent);

                // A trigger time of 0 is already in the past, so the first delivery happens at
                // once. Rtc alarms do not wake a sleeping device; they are delivered when it next
                // wakes.
                alarmManager.SetRepeating(AlarmType.Rtc, 0, 60000, pendingIntent); //every minute
            }
            else
            {
                System.Console.WriteLine("alarm already set");
            }
        }
        private bool IsAlarmSet()
        {
            // NoCreate returns null instead of creating a PendingIntent. The check therefore finds
            // only an existing PendingIntent for this service intent with request code 0.
            return (PendingIntent.GetService(this, 0, msgServiceIntent, PendingIntentFlags.NoCreate) != null);
        }

        /// <summary>
        /// Sets a daily RtcWakeup broadcast to AlarmReceiver at 09:00:00.000 local time, but only
        /// if no such PendingIntent exists yet. If 9am has already passed today, AlarmManager
        /// delivers the first alarm straight away and then once a day.
        /// </summary>
        private void SetHealthScoreNotification()
        {
            Intent alertIntent = new Intent(this, typeof(AlarmReceiver));
            // Uses the same NoCreate lookup as IsAlarmSet, here for the broadcast PendingIntent
            // with request code 0.
            bool alarmUp = (PendingIntent.GetBroadcast(this, 0, alertIntent, PendingIntentFlags.NoCreate) != null);
            if (alarmUp == false)
            {
                /* Request to send a daily message at 9am */
                Calendar calendar = Calendar.GetInstance(Java.Util.Locale.Default);
                calendar.Set(Java.Util.CalendarField.HourOfDay, 9);
                calendar.Set(Java.Util.CalendarField.Minute, 0);
                calendar.Set(Java.Util.CalendarField.Second, 0);
                calendar.Set(Java.Util.CalendarField.Millisecond, 0);

                AlarmManager manager = (AlarmManager)GetSystemService(Context.AlarmService);
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(this, 0, alertIntent, PendingIntentFlags.UpdateCurrent);
                manager.SetRepeating(AlarmType.RtcWakeup, calendar.TimeInMillis, AlarmManager.IntervalDay, pendingIntent);

                PendingIntent.GetBroadcast(this, 0, alertIntent, 0);
            }
        }
        private async void LoadProviders()
        {
            // Replaces the cached providers with whatever the call returns.
            UserState.HealthProviders = await MelvirenHttpClient.GetHealthProviders();
        }
        /// <summary>
        /// Back asks for logout confirmation instead of leaving the screen. Unlike LogoutUser, it
        /// always returns to MainActivity, whatever the PIN setting.
        /// </summary>
        public override void OnBackPressed()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Log out");
            alert.SetMessage("Are you sure you want to log out?");
            alert.SetCancelable(false);
            alert.SetPositiveButton("Cancel", delegate { });
            alert.SetNegativeButton("Log out", delegate {

                UserState.Clear();
                StartActivity(typeof(MainActivity));
                Finish();
            });
            Dialog dialog = alert.Create();
            dialog.Show();
        }
        private async void LoadMessages()
        {
            // Fills the messages that MessageReceiver reads. Until this completes, the receiver
            // may find them missing and log an exception.
            UserState.PrivateMessages = await MelvirenHttpClient.GetUserMessages();
        }
        private async void LoadFeed()
        {
            // Only an "OK" feed replaces UserState.Feed. Otherwise the previous feed is kept.
            HealthFeed feed = await MelvirenHttpClient.GetHealthFeed();
            if(feed != null && feed.Message == "OK")
            {
                UserState.Feed = feed;
            }
        }
        private async void LoadFriends()
        {
            // The two calls run one after the other, so friend requests are fetched only after the
            // friends list has arrived.
            UserState.Friends = await MelvirenHttpClient.GetFriends();
            UserState.FriendRequests = await MelvirenHttpClient.GetFriendRequests();
        }
        private async void LoadRecordAlerts()
        {
            UserState.WellnessRecordAlerts = await MelvirenHttpClient.GetRecordAlerts();

            // A null response is replaced with an empty container holding an empty Alerts list, so
            // code that reads the alerts can iterate without null checks.
            if(UserState.WellnessRecordAlerts == null)
            {
                UserState.WellnessRecordAlerts = new RecordAlerts();
                UserState.WellnessRecordAlerts.Alerts = new List<Melviren.Core.Response.RecordAlert>();
            }
        }        
    }
}
