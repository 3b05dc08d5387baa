// Stand-in for the Unity engine (UnityEngine): objects, components, the lifecycle messages and SendMessage,
// with plain behaviour as Unity documents it, for the members that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (obj) StandInLoop.ScheduleDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) { if (obj) StandInLoop.DestroyNow(obj); }
		/// <summary>
		/// The body is empty in this stub, unlike Unity, which keeps the object alive when a new
		/// scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static Object Instantiate(Object original)
		{
			GameObject go = original is Component c ? c.gameObject : (GameObject)original;
			GameObject copy = GameObject.Clone(go, null);
			return original is Component oc ? copy.GetComponent(oc.GetType()) : copy;
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T o = Instantiate(original);
			(o is Component c ? c.gameObject : o as GameObject).transform.position = position;
			return o;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (var go in StandInLoop.AllObjects())
				if (go.activeInHierarchy)
				{
					if (type == typeof(GameObject)) return go;
					var c = go.GetComponent(type);
					if (c) return c;
				}
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return StandInLoop.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		readonly RectTransform rect;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub, unlike Unity, where only UI objects
			// have a RectTransform and other objects have a plain Transform.
			rect = new RectTransform();
			Attach(rect);
			StandInLoop.roots.Add(this);
			foreach (var t in types) AddComponent(t);
		}

		public Transform transform { get { return rect; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get { return selfActive && !destroyed && (rect.parent == null || rect.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == selfActive) return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (!was && activeInHierarchy) StandInLoop.Activated(this);
			else if (was && !activeInHierarchy) StandInLoop.Deactivated(this);
		}

		void Attach(Component c) { c.go = this; c.name = name; components.Add(c); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform) || type == typeof(RectTransform)) return rect;
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var t in new[] { r.m_Type0, r.m_Type1 })
					if (t != null && GetComponent(t) == null) AddComponent(t);
			if (activeInHierarchy) StandInLoop.Awaken(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			if (includeInactive || activeInHierarchy) list.AddRange(GetComponents<T>());
			foreach (Transform child in rect) list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			return list.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Active objects by name, or by a path from a root ("Canvas/Panel/Button").
		public static GameObject Find(string name)
		{
			var go = StandInLoop.FindByPath(name);
			return go != null && go.activeInHierarchy ? go : null;
		}

		// Instantiate: copies the object, its children and its components' fields; references inside the copied
		// hierarchy point at their copies.
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			var map = new Dictionary<object, object>();
			GameObject copy = CloneTree(original, parent, map);
			foreach (var pair in map)
				if (pair.Key is Component src && !(src is Transform))
					CopyFields(src, (Component)pair.Value, map);
			StandInLoop.Activated(copy, true);
			return copy;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			StandInLoop.loading++;
			var copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""));
			copy.selfActive = original.selfActive;
			map[original] = copy;
			map[original.rect] = copy.rect;
			// Only localPosition and localScale are carried over to the copy, unlike Unity, which
			// also copies the RectTransform's sizeDelta and anchoredPosition.
			copy.rect.localPosition = original.rect.localPosition;
			copy.rect.localScale = original.rect.localScale;
			if (parent != null) copy.rect.SetParent(parent, false);
			foreach (var c in original.components)
				if (!(c is Transform)) { var cc = (Component)Activator.CreateInstance(c.GetType(), true); copy.Attach(cc); map[c] = cc; }
			StandInLoop.loading--;
			foreach (Transform child in original.rect.Cast<Transform>().ToList())
				CloneTree(child.gameObject, copy.rect, map);
			return copy;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			// Every instance field is copied here, private and non-serialized ones included,
			// unlike Unity, which copies only serialized fields.
			for (Type t = src.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(src);
					if (v != null && map.TryGetValue(v, out object mapped)) v = mapped;
					else if (v is IList list && !(v is Array) && f.FieldType.IsGenericType)
					{
						var l = (IList)Activator.CreateInstance(f.FieldType);
						foreach (var item in list) l.Add(item != null && map.TryGetValue(item, out object m) ? m : item);
						v = l;
					}
					f.SetValue(dst, v);
				}
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.SendMessage(methodName, value, options); }
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, null, options); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (awoken && go.activeInHierarchy) Messages.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return StandInLoop.StartCoroutine(this, routine); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentT; } set { SetParent(value); } }
		public Vector3 position
		{
			// Child positions are offset by the parent's position alone here, unlike Unity, which
			// also applies the parent's rotation and scale.
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			bool was = go.activeInHierarchy;
			Vector3 world = position;
			if (parentT != null) parentT.children.Remove(this); else StandInLoop.roots.Remove(go);
			parentT = p;
			if (p != null) p.children.Add(this); else StandInLoop.roots.Add(go);
			if (worldPositionStays) position = world;
			if (!was && go.activeInHierarchy) StandInLoop.Activated(go);
			else if (was && !go.activeInHierarchy) StandInLoop.Deactivated(go);
		}
		public void SetAsFirstSibling() { Siblings.Remove(this); Siblings.Insert(0, this); }
		/// <summary>
		/// For a root object the sibling list is a throwaway list, so SetAsFirstSibling has no
		/// effect here, unlike Unity, which also reorders root objects in the scene.
		/// </summary>
		IList Siblings { get { return parentT != null ? (IList)parentT.children : new List<Transform>(); } }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class RectTransform : Transform
	{
		public enum Axis { Horizontal, Vertical }
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			// The size is stored directly in sizeDelta here, unlike Unity, which works the size
			// out from the current anchors, so the two agree only when the anchors coincide.
			if (axis == Axis.Horizontal) sizeDelta.x = size; else sizeDelta.y = size;
		}
	}

	// Calls of the engine's messages by name: any access level, with or without the argument.
	internal static class Messages
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static MethodInfo Find(Type type, string name, bool withArg)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(All | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == (withArg ? 1 : 0)) return m;
			return null;
		}

		internal static object Call(Component c, string name, params object[] args)
		{
			var m = Find(c.GetType(), name, args.Length == 1);
			if (m == null) return null;
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator e && c is MonoBehaviour mb && name == "Start") mb.StartCoroutine(e);
				return r;
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			bool found = false;
			foreach (var c in go.components.ToList())
			{
				if (c.destroyed) continue;
				var m = value != null ? Find(c.GetType(), name, true) : null;
				object[] args;
				if (m != null) args = new[] { Convert(value, m.GetParameters()[0].ParameterType) };
				else
				{
					m = Find(c.GetType(), name, false) ?? Find(c.GetType(), name, true);
					if (m == null) continue;
					args = m.GetParameters().Length == 0 ? new object[0] : new[] { Convert(value, m.GetParameters()[0].ParameterType) };
				}
				found = true;
				Invoke(c, m, args);
			}
			return found;
		}

		// What a button wired in the Inspector reaches: a public method, the words of the text filling its
		// parameters one each; a method with one parameter (a string one first) takes the whole text.
		internal static bool Click(GameObject go, string name, string text)
		{
			string[] words = text == null ? new string[0] : text.Split(' ');
			bool found = false;
			foreach (var c in go.components.ToList())
			{
				if (c.destroyed) continue;
				var methods = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).Where(x => x.Name == name).ToList();
				var m = methods.FirstOrDefault(x => text != null && x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType == typeof(string))
					?? methods.FirstOrDefault(x => x.GetParameters().Length == words.Length)
					?? methods.FirstOrDefault(x => x.GetParameters().Length == 1);
				if (m == null) continue;
				var ps = m.GetParameters();
				found = true;
				Invoke(c, m, ps.Length == 1 ? new[] { Convert(text, ps[0].ParameterType) } : ps.Select((p, i) => Convert(words[i], p.ParameterType)).ToArray());
			}
			return found;
		}

		static void Invoke(Component c, MethodInfo m, object[] args)
		{
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		internal static object Convert(object value, Type type)
		{
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value)) return value;
			if (type.IsEnum) return Enum.Parse(type, value.ToString(), true);
			return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type m_Type0, m_Type1;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
	public class ExecuteInEditMode : Attribute { }
	public class HideInInspector : Attribute { }
}
