// Stands in for the NotificationCenter script (a message hub for Unity): observers register for a
// notification name, and posting that name calls the method of the same name on each of them.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
	public class Notification
	{
		public GameObject sender;
		public string name;

		public Notification(GameObject sender, string name)
		{
			this.sender = sender;
			this.name = name;
		}
	}

	static NotificationCenter defaultCenter;
	public static NotificationCenter DefaultCenter
	{
		get
		{
			if (defaultCenter == null) defaultCenter = new NotificationCenter();
			return defaultCenter;
		}
	}

	// Notification name -> the objects observing it.
	readonly Dictionary<string, List<GameObject>> observers = new Dictionary<string, List<GameObject>>();

	public void AddObserver(GameObject observer, string name)
	{
		if (!observers.ContainsKey(name)) observers.Add(name, new List<GameObject>());
		if (!observers[name].Contains(observer)) observers[name].Add(observer);
	}

	// forgetName drops the name itself once nobody observes it any more.
	public void RemoveObserver(GameObject observer, string name, bool forgetName)
	{
		List<GameObject> list;
		if (!observers.TryGetValue(name, out list)) return;
		list.Remove(observer);
		if (forgetName && list.Count == 0) observers.Remove(name);
	}

	// Calls the method named after the notification on each observer that still exists.
	public void PostNotification(GameObject sender, string name)
	{
		List<GameObject> list;
		if (!observers.TryGetValue(name, out list)) return;
		Notification notification = new Notification(sender, name);
		foreach (GameObject observer in list.ToArray())
		{
			if (observer != null) observer.SendMessage(name, notification);
		}
	}
}
