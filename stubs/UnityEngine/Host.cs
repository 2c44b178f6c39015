// Stand-in for the Unity engine: the host side. It keeps the scene, runs the frame and sends the
// scripts their messages; the example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float time;
		}

		sealed class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<(GameObject go, float due)> destroys = new List<(GameObject, float)>();
		static readonly HashSet<(Component, Component)> contacts = new HashSet<(Component, Component)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static long order;

		/// <summary>Builders of the scenes that Application.LoadLevel may ask for, by name.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>What GUI.Label drew in the last frame.</summary>
		public static readonly List<string> Labels = new List<string>();
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static readonly HashSet<int> MouseButtons = new HashSet<int>();
		public static readonly HashSet<string> Buttons = new HashSet<string>();
		public static Vector3 MousePosition;
		/// <summary>A click for this frame's GUI, in GUI coordinates (y down from the top).</summary>
		public static Vector2? Click;
		public static TextWriter Log = Console.Out;
		public static string PrefsFile = "playerprefs.txt";
		public static int Frame { get; private set; }
		public static bool HasQuit { get; private set; }
		public static string LevelToLoad { get; internal set; }

		/// <summary>The objects now in the scene.</summary>
		public static IEnumerable<GameObject> Objects => scene.Where(g => !g.destroyed).ToList();

		/// <summary>An empty scene at time 0 with nothing held, and preferences read anew from the file.</summary>
		public static void Reset()
		{
			scene.Clear();
			routines.Clear();
			timers.Clear();
			destroys.Clear();
			contacts.Clear();
			Scenes.Clear();
			Labels.Clear();
			Keys.Clear();
			MouseButtons.Clear();
			Buttons.Clear();
			Input.lastKeys.Clear();
			Input.lastMouseButtons.Clear();
			MousePosition = Vector3.zero;
			Click = null;
			Frame = 0;
			HasQuit = false;
			LevelToLoad = null;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			PlayerPrefs.Forget();
		}

		/// <summary>An object that stays out of the scene and serves only as an original for Instantiate.</summary>
		public static GameObject Prefab(string name, Transform parent = null)
		{
			GameObject go = new GameObject(name, null);
			go.t.parent = parent;
			return go;
		}

		/// <summary>
		/// One frame: Start where due, FixedUpdate, trigger contacts, Update, coroutines and Invoke
		/// timers, OnGUI, then the frame's destroys and a level load.
		/// </summary>
		public static void Step(float dt = 1f / 60f)
		{
			Frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			for (List<MonoBehaviour> fresh; (fresh = Behaviours(b => !b.started)).Count > 0;)
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					Call(b, "Start");
				}
			Send("FixedUpdate");
			Contacts();
			Send("Update");
			foreach (Routine r in routines.ToList())
				if (r.owner == null)
					routines.Remove(r);
				else if (Frame >= r.frame && Time.time >= r.time && !Advance(r))
					routines.Remove(r);
			foreach (Timer t in timers.ToList())
				if (t.owner == null)
					timers.Remove(t);
				else if (Time.time >= t.due) {
					if (t.rate > 0)
						t.due += t.rate;
					else
						timers.Remove(t);
					Call(t.owner, t.method);
				}
			Labels.Clear();
			Send("OnGUI");
			Click = null;
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (var d in destroys.ToList())
				if (Time.time >= d.due) {
					destroys.Remove(d);
					Remove(d.go);
				}
			Input.lastKeys = new HashSet<KeyCode>(Keys);
			Input.lastMouseButtons = new HashSet<int>(MouseButtons);
			string level = LevelToLoad;
			LevelToLoad = null;
			if (level == null)
				return;
			if (!Scenes.TryGetValue(level, out Action build)) {
				Debug.Log("Level '" + level + "' couldn't be loaded: the host has no scene of that name.");
				return;
			}
			foreach (GameObject go in scene.ToList())
				Remove(go);
			routines.Clear();
			timers.Clear();
			destroys.Clear();
			contacts.Clear();
			build();
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.t.children.ToList())
				Remove(child.gameObject);
			foreach (Component c in go.components)
				if (c is MonoBehaviour b && b.enabled)
					Call(b, "OnDisable");
			go.destroyed = true;
			go.t.parentT?.children.Remove(go.t);
			scene.Remove(go);
		}

		/// <summary>A script's behaviours that are in the scene, enabled and match the test, oldest first.</summary>
		static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> test) =>
			scene.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && test(b)).ToList();

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Behaviours(b => b.started))
				if (!b.Gone)
					Call(b, message);
		}

		internal static IEnumerable<T> Live<T>() where T : Component =>
			scene.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<T>().Where(c => !(c is Behaviour b) || b.enabled);

		/// <summary>
		/// Pairs of boxes that start to overlap get OnTriggerEnter2D (2D) or OnTriggerEnter (3D) on both
		/// objects, the newer object first; an object already being destroyed gets none.
		/// </summary>
		static void Contacts()
		{
			List<Component> colliders = Live<Collider2D>().Cast<Component>().Concat(Live<Collider>()).ToList();
			var boxes = colliders.ToDictionary(c => c, Box.Of);
			var now = new HashSet<(Component, Component)>();
			foreach (Component a in colliders)
				foreach (Component b in colliders)
					if (a.gameObject.order < b.gameObject.order && (a is Collider2D) == (b is Collider2D) && Box.Overlap(boxes[a], boxes[b]))
						now.Add((a, b));
			foreach (var (older, newer) in now.Where(p => !contacts.Contains(p)).ToList()) {
				string message = older is Collider2D ? "OnTriggerEnter2D" : "OnTriggerEnter";
				Touch(newer.gameObject, message, older);
				Touch(older.gameObject, message, newer);
			}
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static void Touch(GameObject go, string message, Component other)
		{
			if (!go.destroyed && !destroys.Any(d => d.go == go && d.due <= Time.time))
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour b)
						Call(b, message, other);
		}

		/// <summary>Calls the named method, private ones included; a script's exception is logged.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg = null)
		{
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null)
				return false;
			try {
				m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
			} catch (TargetInvocationException e) {
				Debug.Log(type.Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal static void Enter(GameObject go)
		{
			var all = new List<GameObject>();
			void Add(GameObject g)
			{
				g.inScene = true;
				g.order = ++order;
				scene.Add(g);
				all.Add(g);
				foreach (Transform child in g.t.children)
					Add(child.gameObject);
			}
			Add(go);
			foreach (MonoBehaviour b in all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				Call(b, "Awake");
		}

		internal static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => !g.destroyed && g.tag == tag);

		/// <summary>
		/// Copies the object with its children and components, points every reference that led into
		/// the original at the copy's own part, names it "(Clone)" and puts it in the scene.
		/// </summary>
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
		{
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(original.t, map, null).gameObject;
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out Object mine))
							f.SetValue(c, mine);
						else if (v is Object[] a && a.Any(x => x is not null && map.ContainsKey(x))) {
							var mapped = (Object[])a.Clone();
							for (int i = 0; i < mapped.Length; i++)
								if (mapped[i] is not null && map.TryGetValue(mapped[i], out Object n))
									mapped[i] = n;
							f.SetValue(c, mapped);
						}
					}
			copy.t.localPosition = position ?? original.t.position;
			copy.t.localRotation = rotation ?? original.t.rotation;
			Enter(copy);
			return copy;
		}

		static Transform Copy(Transform t, Dictionary<Object, Object> map, Transform parent)
		{
			foreach (Component c in t.gameObject.components)
				map[c] = c.Copy();
			var go = new GameObject(t.gameObject.name, (Transform)map[t]) { tag = t.gameObject.tag };
			map[t.gameObject] = go;
			foreach (Component c in t.gameObject.components)
				go.Attach((Component)map[c]);
			go.t.parentT = parent;
			go.t.children = t.children.Select(child => Copy(child, map, go.t)).ToList();
			return go.t;
		}

		internal static void Destroy(GameObject go, float t)
		{
			if (go != null)
				destroys.Add((go, Time.time + t));
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			if (Advance(r))
				routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Runs to the next yield: null waits a frame, WaitForSeconds that much game time.</summary>
		static bool Advance(Routine r)
		{
			try {
				if (!r.steps.MoveNext())
					return false;
			} catch (Exception e) {
				Debug.Log(r.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
				return false;
			}
			r.frame = Frame + 1;
			r.time = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}

		internal static void AddTimer(MonoBehaviour owner, string method, float time, float rate) =>
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + time, rate = rate });

		internal static void CancelTimers(MonoBehaviour owner, string method) => timers.RemoveAll(t => t.owner == owner && t.method == method);

		internal static void Quit()
		{
			if (HasQuit)
				return;
			foreach (MonoBehaviour b in Behaviours(b => true))
				Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
			HasQuit = true;
		}
	}
}
