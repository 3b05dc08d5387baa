// Stands in for the Area730 Android notifications plugin (Area730.Notifications), a device feature:
// a builder exists for any name, and scheduling or cancelling prints one line.
using System;

namespace Area730.Notifications
{
	public class Notification
	{
		public readonly string Name;

		public Notification(string name)
		{
			Name = name;
		}
	}

	public class NotificationBuilder
	{
		readonly string name;

		public NotificationBuilder(string name)
		{
			this.name = name;
		}

		public Notification build()
		{
			return new Notification(name);
		}
	}

	public static class AndroidNotifications
	{
		public static NotificationBuilder GetNotificationBuilderByName(string name)
		{
			return new NotificationBuilder(name);
		}

		public static void scheduleNotification(Notification notification)
		{
			Console.WriteLine("[notification] scheduled " + notification.Name);
		}

		public static void cancelNotification(int id)
		{
			Console.WriteLine("[notification] cancelled " + id);
		}
	}
}
