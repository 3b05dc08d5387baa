// The scenes: one GameObject per component, named after its class. Fields that a scene file would assign in the
// Inspector are filled by Fill: a scene object that carries the field's type, else a child named after the field.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	public static void Build(string[] args)
	{
		StandInLoop.BeginScene();
		BuildMain();
		foreach (var c in UnityEngine.Object.FindObjectsOfType<Component>().ToList()) Fill(c, 0);
		StandInLoop.EndScene();
	}

	static void BuildMain()
	{
		Add<Languages>();
		var cheats = Add<KeyPhraseTypedTrigger>("Cheats", t => t.keyPhrase = "cheatPhrase");
		cheats.gameObject.AddComponent<RefreshLocalizationCheat>();
		cheats.gameObject.AddComponent<ShowCheatInfo>();
		var splash = Add<SplashLoader>("Splash");
		Add<EasyTween>("SplashDone", t => t.Target = splash.gameObject);
		var displayer = splash.GetComponent<SplashDisplayer>();
		displayer.doneTarget = GameObject.Find("SplashDone");
		displayer.doneTargetMethod = "OpenCloseObjectAnimation";
		Add<ApplicationKiller>();
		Add<WebPageLauncher>(null, w => w.loadURLFromMisc = true);
		Add<Pool>();
		Add<CenterHorizontalLayout>();
		Add<SortingScript>();
		Add<RendererSortingLayer>();
		Add<ActivateOnEnable>();
		Add<ReferencedFrom>();
		Add<LantelinLauncher>();
	}

	public static T Add<T>(string name = null, Action<T> set = null) where T : Component
	{
		var c = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	// Inspector references: another scene object of the field's type, else a new child named after the field
	// (GameObject fields start hidden, as closed panels do). A new child's own fields are filled the same way.
	static void Fill(Component c, int depth)
	{
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(c) is UnityEngine.Object o && o) continue;
			Type t = f.FieldType;
			if (f.GetValue(c) == null && (t == typeof(string) || t.IsArray || typeof(IList).IsAssignableFrom(t) && !t.IsInterface))
				f.SetValue(c, t == typeof(string) ? "" : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t));
			else if (t == typeof(GameObject))
			{
				var child = new GameObject(f.Name);
				child.transform.SetParent(c.transform, false);
				child.SetActive(false);
				f.SetValue(c, child);
			}
			else if (typeof(Component).IsAssignableFrom(t) && t != typeof(Transform) && t != typeof(RectTransform) && !t.IsAbstract)
			{
				var shared = typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != typeof(Text).Assembly
					? UnityEngine.Object.FindObjectsOfType<Component>().FirstOrDefault(x => t.IsInstanceOfType(x) && x.transform.parent == null) : null;
				if (shared != null) { f.SetValue(c, shared); continue; }
				var child = new GameObject(f.Name);
				child.transform.SetParent(c.transform, false);
				var added = child.AddComponent(t);
				f.SetValue(c, added);
				if (depth < 2 && t.Assembly == typeof(Languages).Assembly) Fill(added, depth + 1);
			}
		}
	}
}
