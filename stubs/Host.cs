// Stand-in for the Unity engine's player loop: what Unity does for the game's scripts, and the small API
// through which a host program (the example, the tests) plays Unity's part: it registers a builder for each
// level it lays out, loads a level, holds prefabs outside the scene and steps frames for a given time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public double at; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public double at; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static bool building;
		internal static string pendingLevel;
		internal static AsyncOperation pendingAsync;
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Registers the code that lays out a level when it is loaded.</summary>
		public static void Register(string level, Action build) { builders[level] = build; }

		/// <summary>Registers the level's builder and loads it now.</summary>
		public static void Load(string level, Action build) { Register(level, build); Load(level); }

		/// <summary>Loads a level now, as Application.LoadLevel does at the next frame.</summary>
		public static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept) Object.Destroy(g);
			Flush();
			routines.RemoveAll(r => r.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			Application.loadedLevelName = level;
			Action build;
			if (!builders.TryGetValue(level, out build)) return;
			var before = new HashSet<GameObject>(objects);
			building = true;
			try { build(); } finally { building = false; }
			foreach (GameObject g in objects.Where(o => !before.Contains(o)).ToArray())
				foreach (Component c in g.components.ToArray()) Wake(c);
		}

		/// <summary>Takes an object and its children out of the scene, as a prefab that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in go.Tree()) { g.inScene = false; objects.Remove(g); }
			return go;
		}

		/// <summary>Empties the scene, the timers and the builders, and points PlayerPrefs at a file in folder.</summary>
		public static void Reset(string prefsFolder)
		{
			foreach (GameObject g in objects.ToArray()) g.kept = false;
			Load("");
			builders.Clear();
			Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0;
			GUI.typed.Clear();
			PlayerPrefs.Open(prefsFolder);
		}

		/// <summary>Runs frames of 0.02 s of unscaled time, at least one, until seconds have passed.</summary>
		public static void Step(float seconds)
		{
			// Time goes forward in fixed frames of 0.02 s, unlike Unity, whose frame length
			// varies. For example, 0.05 s gives ceil(2.5 − 0.001) = 3 frames, and 0 s still runs
			// one.
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / 0.02f - 0.001f));
			for (int i = 0; i < frames; i++) Frame(0.02f);
		}

		private static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			if (pendingAsync != null) { pendingAsync.isDone = true; pendingAsync.progress = 1; pendingAsync = null; }
			if (pendingLevel != null) Load(pendingLevel);
			var live = Behaviours();
			foreach (MonoBehaviour m in live)
				if (!m.started && m.live) { m.started = true; Call(m, "Start", null); }
			foreach (MonoBehaviour m in live)
				if (m.started && m.live) Call(m, "Update", null);
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r)) continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				// A yielded Coroutine counts as ready at once, so the outer routine goes on at its
				// next turn, unlike Unity, which waits for the inner coroutine to finish.
				bool ready = r.wait is WaitForSeconds ? Time.time >= r.at - 1e-4 : r.wait is AsyncOperation ? ((AsyncOperation)r.wait).isDone : true;
				if (ready) Advance(r);
			}
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed) invokes.Remove(i);
				else if (Time.time >= i.at - 1e-4) { invokes.Remove(i); Call(i.owner, i.method, null); }
			}
			GUI.field = 0;
			foreach (MonoBehaviour m in Behaviours()) if (m.live) Call(m, "OnGUI", null);
			GUI.pressed = null;
			Flush();
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Flush()
		{
			foreach (Object o in doomed.ToArray())
			{
				if (o.destroyed) continue;
				GameObject go = o as GameObject;
				foreach (Component c in go != null ? go.Tree().SelectMany(g => g.components).ToArray() : new[] { (Component)o })
				{
					Disable(c);
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
				if (go == null) continue;
				go.transform.parent = null;
				foreach (GameObject g in go.Tree().ToArray()) { g.destroyed = true; objects.Remove(g); }
			}
			doomed.Clear();
		}

		internal static void Wake(Component c)
		{
			if (!c.gameObject.inScene || !c.gameObject.activeInHierarchy || c.destroyed) return;
			bool first = !c.awoken;
			c.awoken = true;
			if (!(c is MonoBehaviour)) return;
			if (first) Call(c, "Awake", null);
			if (((Behaviour)c).enabled && !c.live && !c.destroyed) { c.live = true; Call(c, "OnEnable", null); }
		}

		internal static void Disable(Component c)
		{
			if (!c.live) return;
			c.live = false;
			Call(c, "OnDisable", null);
		}

		/// <summary>Calls a method by name, whatever its access, with value when it takes a parameter.</summary>
		internal static void Call(Component target, string name, object value)
		{
			Type type = target.GetType();
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if (m == null) return;
			try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		/// <summary>Fills a new component's empty public arrays, strings and serializable classes, as Unity's serializer does.</summary>
		internal static void Serialize(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				if (f.GetValue(c) != null || typeof(Object).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t)) continue;
				if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false)) f.SetValue(c, Activator.CreateInstance(t));
			}
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		private static void Advance(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			r.wait = r.body.Current;
			var w = r.wait as WaitForSeconds;
			if (w != null) r.at = Time.time + w.seconds;
		}

		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(original, null, map);
			copy.name = original.name + "(Clone)";
			// Every field of a copied component is carried over, private and non-serialized ones
			// included, unlike Unity's Instantiate, which copies only serialized fields.
			foreach (var p in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				for (Type t = p.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(p.Value, Remap(f.GetValue(p.Key), map));
			if (!building)
				foreach (GameObject g in copy.Tree().ToArray())
					foreach (Component c in g.components.ToArray()) Wake(c);
			return copy;
		}

		private static GameObject CloneTree(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(g.name) { tag = g.tag, activeSelf = g.activeSelf };
			map[g] = copy;
			map[g.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.rotation = g.transform.rotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (Component c in g.components.Where(c => !(c is Transform)))
			{
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in g.transform.children) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		private static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = v as Array;
			if (a != null)
			{
				a = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			if (v == null || v is string || v.GetType().IsValueType || !v.GetType().IsDefined(typeof(SerializableAttribute), false)) return v;
			object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
			foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(copy, Remap(f.GetValue(v), map));
			return copy;
		}
	}
}
