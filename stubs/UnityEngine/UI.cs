// Stand-in for Unity's UI (UnityEngine.UI) and UnityEvent: data holders that the console's `show` reads.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent<T0>
	{
		readonly List<Action<T0>> listeners = new List<Action<T0>>();
		public void AddListener(Action<T0> call) { listeners.Add(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; public float fillAmount = 1f; }
	public class Selectable : MonoBehaviour { public bool interactable = true; }
	public class Button : Selectable { }
	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEngine.Events.UnityEvent<string> { }
		public string text = "";
		/// <summary>
		/// Only the console's type command raises this here; Unity's InputField raises it when
		/// editing ends.
		/// </summary>
		public SubmitEvent onEndEdit = new SubmitEvent();
	}
}
