// Stand-in plumbing, not Unity API: the player loop of the Unity stand-in, and the queue through which
// other stand-ins (PlayFab) hand results back on a later frame.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
	public static partial class StandInLoop
	{
		static readonly List<Action> posted = new List<Action>();

		// Runs the action at the start of the next frame, never inside the caller.
		public static void Post(Action action)
		{
			lock (posted) posted.Add(action);
		}

		public static bool HasPosted
		{
			get { lock (posted) return posted.Count > 0; }
		}

		internal static void RunPosted()
		{
			List<Action> now;
			lock (posted) { now = new List<Action>(posted); posted.Clear(); }
			foreach (var a in now)
			{
				try { a(); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}
	
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static int loading;
		public const float FrameTime = 1f / 30f;
		public static bool QuitRequested { get; private set; }

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Coroutine handle = new Coroutine(), waitFor;
			public float waitUntil;
			public bool endOfFrame;
			public int frame;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Queue<string> keys = new Queue<string>();

		// Every object of the world, inactive ones too, parents before children.
		internal static List<GameObject> AllObjects()
		{
			var all = new List<GameObject>();
			foreach (var r in roots.ToList()) Collect(r, all);
			return all;
		}
		static void Collect(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (var child in go.transform.children.ToList()) Collect(child.gameObject, all);
		}

		// A path from a root ("GUIManager/Rewards_Text") or a name; active objects first.
		internal static GameObject FindByPath(string path)
		{
			var hits = AllObjects().Where(g => g.name == path || Path(g) == path).ToList();
			return hits.FirstOrDefault(g => g.activeInHierarchy) ?? hits.FirstOrDefault();
		}
		static string Path(GameObject g)
		{
			var p = g.transform.parent;
			return p == null ? g.name : Path(p.gameObject) + "/" + g.name;
		}

		// Scene loading: components get Awake/OnEnable once every field is set.
		public static void BeginScene() { loading++; }
		public static void EndScene()
		{
			loading--;
			foreach (var r in roots.ToList()) Activated(r);
		}

		internal static void Awaken(Component c)
		{
			if (loading > 0 || c.awoken || c.destroyed) return;
			c.awoken = true;
			Messages.Call(c, "Awake");
			if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Messages.Call(c, "OnEnable");
		}

		internal static void Activated(GameObject go, bool fresh = false)
		{
			if (loading > 0 || !go.activeInHierarchy) return;
			foreach (var c in go.components.ToList())
				if (!c.awoken) Awaken(c);
				else if (!fresh && c is Behaviour b && b.enabled) Messages.Call(c, "OnEnable");
			foreach (var child in go.transform.children.ToList())
				if (child.gameObject.selfActive) Activated(child.gameObject, fresh);
		}

		internal static void Deactivated(GameObject go)
		{
			foreach (var c in go.components.ToList())
				if (c.awoken && c is Behaviour b && b.enabled) Messages.Call(c, "OnDisable");
			foreach (var child in go.transform.children.ToList())
				if (child.gameObject.selfActive) Deactivated(child.gameObject);
		}

		internal static void ScheduleDestroy(Object obj, float t) { doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Deactivated(go);
				foreach (var g in AllObjectsUnder(go))
				{
					foreach (var c in g.components) { if (c.awoken) Messages.Call(c, "OnDestroy"); c.destroyed = true; }
					g.destroyed = true;
				}
				var p = go.transform.parentT;
				if (p != null) p.children.Remove(go.transform); else roots.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				if (c.awoken && c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Messages.Call(c, "OnDisable");
				if (c.awoken) Messages.Call(c, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner, frame = Time.frameCount };
			if (routine == null) { r.handle.done = true; return r.handle; }
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			r.frame = Time.frameCount;
			while (!r.handle.done)
			{
				var top = r.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); r.handle.done = true; break; }
				if (!moved)
				{
					r.stack.Pop();
					if (r.stack.Count == 0) r.handle.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator inner) { r.stack.Push(inner); continue; }
				if (y is WaitForSeconds w) r.waitUntil = Time.time + w.seconds;
				else if (y is WaitForEndOfFrame) r.endOfFrame = true;
				else if (y is Coroutine c) r.waitFor = c;
				return;
			}
			routines.Remove(r);
		}

		// Something still to come: a posted result or a coroutine.
		public static bool Busy { get { return HasPosted || routines.Count > 0; } }

		// One frame of the player loop.
		public static void Frame()
		{
			Time.frameCount++;
			// Every frame advances game time by exactly 1/30 s, however much real time passed,
			// whereas Unity's deltaTime is the measured length of the frame.
			Time.deltaTime = FrameTime;
			Time.time += FrameTime;
			// A queued key is down for one frame and up the next, so each key takes two frames;
			// Unity reads real device input instead.
			if (Input.down != null) { Input.up = Input.down; Input.down = null; }
			else { Input.up = null; if (keys.Count > 0) Input.down = keys.Dequeue(); }
			RunPosted();
			var behaviours = AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours)
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) { b.started = true; Messages.Call(b, "Start"); }
			foreach (var b in behaviours)
				if (b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) Messages.Call(b, "Update");
			RunRoutines(false);
			RunRoutines(true);
			foreach (var d in doomed.ToList())
				if (d.Value <= Time.time) { doomed.Remove(d); DestroyNow(d.Key); }
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (var r in routines.ToList())
			{
				// A coroutine whose owner is destroyed or inactive is dropped only when this loop
				// next reaches it, whereas Unity stops a GameObject's coroutines as soon as the
				// object is deactivated.
				if (r.handle.done || !r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.endOfFrame != endOfFrame || (!endOfFrame && r.frame == Time.frameCount)) continue;
				if (r.waitUntil > Time.time + 0.0001f || (r.waitFor != null && !r.waitFor.done)) continue;
				r.endOfFrame = false;
				r.waitFor = null;
				Step(r);
			}
		}

		public static void RunFor(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end - 0.0001f && !QuitRequested;) Frame();
		}

		// Frames until no posted result is pending (bounded), at least one.
		public static void Settle(float maxSeconds = 10f)
		{
			float end = Time.time + maxSeconds;
			do Frame(); while (HasPosted && Time.time < end && !QuitRequested);
		}

		internal static void Quit()
		{
			if (QuitRequested) return;
			QuitRequested = true;
			foreach (var b in AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				Messages.Call(b, "OnApplicationQuit");
		}

		// A new, empty world (tests).
		public static void Reset()
		{
			// The old world's objects are gone, as after a scene load, so cached singletons are found anew.
			foreach (var g in AllObjects()) { foreach (var c in g.components) c.destroyed = true; g.destroyed = true; }
			roots.Clear(); routines.Clear(); doomed.Clear(); keys.Clear();
			RunPosted();
			lock (posted) posted.Clear();
			Application.logHandler = null;
			Input.down = Input.up = null;
			Time.time = 0; Time.frameCount = 0;
			QuitRequested = false;
		}

		// The console: runs frames at about 30 a second and carries out each line of input between frames.
		public static void Run(TextReader input)
		{
			var lines = new BlockingCollection<string>();
			new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
			Settle();
			Frame();
			while (!QuitRequested)
			{
				if (lines.TryTake(out string line)) { Execute(line); continue; }
				if (lines.IsCompleted)
				{
					float end = Time.time + 30f;
					while ((Busy || keys.Count > 0 || Input.down != null) && Time.time < end && !QuitRequested) Frame();
					Quit();
					break;
				}
				Frame();
				Thread.Sleep(33);
			}
		}

		public static void Execute(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) return;
			string[] parts = line.Split(new[] { ' ' }, 2);
			string rest = parts.Length > 1 ? parts[1] : "";
			switch (parts[0])
			{
				case "keys":
					for (int i = 0; i < rest.Length; i++)
					{
						int close = rest[i] == '{' ? rest.IndexOf('}', i) : -1;
						string key = close > 0 ? rest.Substring(i + 1, close - i - 1) : rest[i] == ' ' ? "space" : rest[i].ToString();
						if (close > 0) i = close;
						keys.Enqueue(key.ToLowerInvariant());
					}
					while (keys.Count > 0 || Input.down != null) Frame();
					break;
				case "click":
				{
					string[] a = rest.Split(new[] { ' ' }, 3);
					var go = a.Length > 1 ? FindByPath(a[0]) : null;
					if (go == null) Console.WriteLine("[console] no object " + a[0]);
					else if (!Messages.Click(go, a[1], a.Length > 2 ? a[2] : null)) Console.WriteLine("[console] no method " + a[1] + " on " + a[0]);
					Settle();
					break;
				}
				case "type":
				{
					string[] a = rest.Split(new[] { ' ' }, 2);
					var field = FindByPath(a[0]);
					var input = field == null ? null : field.GetComponent<UI.InputField>();
					if (input == null) { Console.WriteLine("[console] no input field " + a[0]); break; }
					input.text = a.Length > 1 ? a[1] : "";
					input.onEndEdit.Invoke(input.text);
					Settle();
					break;
				}
				case "show":
					Console.Write(Show(rest.Trim()));
					break;
				case "wait":
					RunFor(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
					break;
				case "quit":
					Quit();
					break;
				default:
					Console.WriteLine("[console] commands: keys TEXT | click PATH METHOD [ARG ...] | type PATH TEXT | show [PATH] | wait N | quit");
					break;
			}
		}

		// What the screen shows: the active objects under the path, with their texts.
		public static string Show(string path)
		{
			var top = path.Length == 0 ? null : FindByPath(path);
			if (path.Length > 0 && top == null) return "[console] no object " + path + "\n";
			var sb = new System.Text.StringBuilder();
			foreach (var g in top == null ? AllObjects() : AllObjectsUnder(top))
			{
				if (!g.activeInHierarchy) continue;
				var text = g.GetComponent<UI.Text>();
				var field = g.GetComponent<UI.InputField>();
				var label = g.GetComponent<GUIText>();
				string content = text != null && text.enabled ? text.text : field != null ? field.text : label != null && label.enabled ? label.text : null;
				var renderer = g.GetComponent<Renderer>();
				sb.Append(Path(g));
				if (!string.IsNullOrEmpty(content)) sb.Append(": ").Append(content.Replace("\n", "\\n"));
				if (renderer != null && renderer.material.mainTexture != null) sb.Append(" (texture ").Append(renderer.material.mainTexture.name).Append(')');
				sb.Append('\n');
			}
			return sb.ToString();
		}
		static List<GameObject> AllObjectsUnder(GameObject top) { var l = new List<GameObject>(); Collect(top, l); return l; }
	}
}
