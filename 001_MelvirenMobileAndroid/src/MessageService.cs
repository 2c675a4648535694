/*
 * Fetches the user's messages in a background service, then announces the update with an ordered
 * broadcast so a receiver can raise a notification. OnHandleIntent blocks until UpdateMessages has
 * stored the reply in UserState and in the service's own list, then sends "MessagesUpdated".
 * MessageNotificationReceiver listens for that action at low priority and reads
 * UserState.PrivateMessages to decide whether to notify. Bound clients reach the service's list
 * through MessageServiceBinder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Melviren.Core;
using Melviren.Core.Client;
using Melviren.Core.Response;

namespace Melviren.Mobile.Android
{
	public class MessageDetails
	{
		public MessageDetails()
		{
		}
		public string ProviderName { get; set; }
		public string ProviderID { get; set; }
		public string ProviderEmail { get; set; }
		public List<UserMessage> Messages { get; set; }
	}

	[IntentFilter(new string[] { "com.Melviren.Mobile.Android.MessageService" })]
	[Service(Exported = true)]
	public class MessageService : IntentService
	{
		IBinder binder;
		List<UserMessage> messages = new List<UserMessage>();
		public const string MessageUpdatedAction = "MessagesUpdated";

		protected override void OnHandleIntent(Intent intent)
		{
			// Waiting here keeps the broadcast after the fetch. UpdateMessages swallows its own
			// errors, so the broadcast is sent whether or not the fetch worked.
			UpdateMessages().Wait();
			Intent notifyBroadcastIntent = new Intent(MessageUpdatedAction);
			this.SendOrderedBroadcast(notifyBroadcastIntent, null);
		}

		public override IBinder OnBind(Intent intent)
		{
			binder = new MessageServiceBinder(this);
			return binder;
		}

		public List<UserMessage> GetMessages()
		{
			return messages;
		}

		public async System.Threading.Tasks.Task UpdateMessages()
		{
			try
			{
				var response = await MelvirenHttpClient.GetUserMessages();

				if (response != null && response.Message == "OK")
				{
					UserState.PrivateMessages = response;
					// Any reply other than "OK" leaves both the shared state and this list as they
					// were.
					messages = response.Messages;
				}
			}
			catch (System.Exception ex)
			{
				System.Console.Write(ex.ToString());
			}
		}
	}

	public class MessageServiceBinder : Binder
	{
		MessageService service;

		public MessageServiceBinder(MessageService service)
		{
			this.service = service;
		}

		public MessageService GetMessageService()
		{
			return service;
		}
	}

	[IntentFilter(new string[] { "MessagesUpdated" }, Priority = (int)IntentFilterPriority.LowPriority)]
	[BroadcastReceiver(Exported = true)]
	public class MessageNotificationReceiver : BroadcastReceiver
	{
		public MessageNotificationReceiver()
		{
		}

		public override void OnReceive(Context context, Intent intent)
		{
			try
			{
				// If no messages have been fetched yet, PrivateMessages is null, and the catch
				// below ends the call without a notification.
				var newMessageCount = UserState.PrivateMessages.Messages.Count(m => m.Sent == false && m.Read == false);

				if (newMessageCount > 0)
				{
					//get the latest meessage from the unsent and not read messages
					var latestMessage = UserState.PrivateMessages.Messages.FirstOrDefault(m => m.Sent == false && m.Read == false);

					// The candidate is the first unread, unsent message in list order, taken by
					// FirstOrDefault just above.
					if (latestMessage != null)
					{
						//pop a notification to the user if not already showing this one
						var showNotification = true;
						// A message counts as already shown when its From and Timestamp equal
						// those of the last one notified, so a repeat broadcast for the same
						// message shows nothing.
						if (UserState.LastNewMessage != null
							&& UserState.LastNewMessage.From == latestMessage.From
							&& UserState.LastNewMessage.Timestamp == latestMessage.Timestamp)
						{
							//this notification has already been popped up just ignore it
							showNotification = false;
						}
						else
						{
							UserState.LastNewMessage = latestMessage;
						}

						if (showNotification)
						{
							//Create interactive Notification
							NotificationManager notificationManager = (NotificationManager)context.GetSystemService("notification");
							Intent newMessageIntent = new Intent(context, typeof(ProfileActivity));
							PendingIntent pIntent = PendingIntent.GetActivity(context, 0, newMessageIntent, 0);
							var notification = new global::Android.Support.V4.App.NotificationCompat.Builder(context).SetContentIntent(pIntent)
								.SetSmallIcon(Resource.Drawable.icon).SetContentTitle("New Message").SetContentText("You have a new message from " + latestMessage.From)
								.SetWhen(Java.Lang.JavaSystem.CurrentTimeMillis()).SetAutoCancel(true).Build();
							// The fixed id 0 makes each new notification replace the previous one
							// instead of stacking.
							notificationManager.Notify(0, notification);
						}
					}
				}
			}
			catch { }
		}
	}
}
