// Stand-in for the engine's player loop: scenes, lifecycle messages, frames, coroutines and
// contacts. It simulates no physics and draws nothing; the host reports contacts (README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f, FixedTime = 0.02f;
		public static TextWriter Output = Console.Out;
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		public static int ScreenWidth = 1280, ScreenHeight = 720;
		public static string PrefsFile;
		public static bool HasQuit;
		/// <summary>Exceptions that scripts threw; the engine logs them and goes on, as it does on a phone.</summary>
		public static List<Exception> Errors = new List<Exception>();
		/// <summary>Runs each frame after Update (the tween libraries hook in here).</summary>
		public static event Action Ticked;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static bool building;
		internal static int frame, resets;
		internal static double time, fixedDue;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static int activeScene = -1, pendingScene = -1;
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static void Reset()
		{
			resets++;
			objects.Clear(); coroutines.Clear(); destroyQueue.Clear(); scenes.Clear();
			pressed.Clear(); down.Clear(); up.Clear();
			Ticked = null; building = false; frame = 0; time = 0; fixedDue = 0;
			activeScene = pendingScene = -1; HasQuit = false; PrefsFile = null; Errors.Clear();
			// Random restarts from seed 1 on each reset, so runs repeat, unlike Unity, which seeds
			// it randomly when the application starts.
			Time.timeScale = 1f; Random.rng = new System.Random(1);
			PlayerPrefs.Load();
			Output = Console.Out; Platform = RuntimePlatform.Android;
		}

		public static void RegisterScene(int index, Action build) { scenes[index] = build; }

		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects.ToList()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); coroutines.Clear(); destroyQueue.Clear();
			activeScene = index;
			building = true;
			try { scenes[index](); } finally { building = false; }
			List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			// Every script gets Awake before any script gets OnEnable, unlike Unity, which calls
			// each script's OnEnable right after its own Awake.
			foreach (MonoBehaviour mb in scripts) { mb.awoken = true; Send(mb, "Awake"); }
			foreach (MonoBehaviour mb in scripts) if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
		}

		/// <summary>Runs one frame of 1/60 s.</summary>
		public static void Step()
		{
			frame++;
			down = new HashSet<KeyCode>(pressed); up = new HashSet<KeyCode>(pressedLast); pressedLast = pressed; pressed = new HashSet<KeyCode>();
			RunStarts();
			time += FrameTime * Time.timeScale;
			Time.deltaTime = FrameTime * Time.timeScale;
			while (fixedDue + FixedTime <= time + 1e-9) { fixedDue += FixedTime; Broadcast("FixedUpdate"); }
			Broadcast("Update");
			RunCoroutines(false);
			Ticked?.Invoke();
			RunCoroutines(true);
			foreach (Object o in destroyQueue.ToList()) Remove(o);
			destroyQueue.Clear();
			if (pendingScene >= 0) { int s = pendingScene; pendingScene = -1; LoadScene(s); }
		}
		static HashSet<KeyCode> pressedLast = new HashSet<KeyCode>();

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !HasQuit; i++) Step();
		}

		/// <summary>The key goes down on the next frame and up on the one after.</summary>
		public static void PressKey(KeyCode key) { pressed.Add(key); }

		/// <summary>The physics reports that a and b collide.</summary>
		public static void Touch(GameObject a, GameObject b)
		{
			Deliver(a, "OnCollisionEnter", new Collision(b), "OnCollisionEnter2D", new Collision2D(b));
			Deliver(b, "OnCollisionEnter", new Collision(a), "OnCollisionEnter2D", new Collision2D(a));
		}

		/// <summary>a enters the trigger b.</summary>
		public static void Enter(GameObject a, GameObject b)
		{
			Deliver(a, "OnTriggerEnter", ColliderOf(b), null, null);
			Deliver(b, "OnTriggerEnter", ColliderOf(a), null, null);
		}

		static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? new Collider { gameObject = go }; }

		static void Deliver(GameObject go, string msg, object arg, string msg2, object arg2)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				// Disabled scripts get no contact message here, unlike Unity, which sends
				// collision and trigger messages to disabled scripts too.
				if (!mb.enabled) continue;
				Send(mb, msg, arg);
				if (msg2 != null) Send(mb, msg2, arg2);
			}
		}

		static void RunStarts()
		{
			List<MonoBehaviour> todo;
			while ((todo = Live().Where(mb => mb.awoken && !mb.started && mb.enabled).ToList()).Count > 0)
				foreach (MonoBehaviour mb in todo) if (!mb.started && mb.gameObject.activeInHierarchy) { mb.started = true; Send(mb, "Start"); }
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Broadcast(string msg)
		{
			foreach (MonoBehaviour mb in Live())
			{
				if (!mb.enabled || !mb.gameObject.activeInHierarchy || mb.destroyed) continue;
				if (!mb.started) { mb.started = true; Send(mb, "Start"); }
				Send(mb, msg);
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
				if (!c.done && c.Ready(endOfFrame)) c.Advance();
			coroutines.RemoveAll(c => c.done);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
			if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform t in go.transform.children.ToList()) foreach (GameObject g in Tree(t.gameObject)) yield return g;
		}

		internal static void Activate(GameObject go)
		{
			List<MonoBehaviour> scripts = Tree(go).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour mb in scripts) Wake(mb);
		}

		internal static void Deactivate(GameObject go)
		{
			List<GameObject> tree = Tree(go).ToList();
			foreach (GameObject g in tree)
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
			foreach (Coroutine c in coroutines) if (tree.Contains(c.owner.gameObject)) c.done = true;
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy) Deactivate(go);
				foreach (GameObject g in Tree(go).ToList())
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
					objects.Remove(g);
				}
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				foreach (Coroutine r in coroutines) if (r.owner == c) r.done = true;
			}
			else o.destroyed = true;
		}

		/// <summary>Deep copy of an object, its components and its children; references inside the copied tree point at the copies.</summary>
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(original, parent, map);
			foreach (Object c in map.Values.OfType<Component>().ToList())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object v && map.TryGetValue(v, out Object mapped)) f.SetValue(c, mapped);
			if (copy.activeInHierarchy) Activate(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			bool wasBuilding = building;
			building = true;
			// The copy keeps the original's name, unlike Unity's Instantiate, which appends
			// "(Clone)" to it.
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.active = original.active;
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.rotation = original.transform.rotation;
			if (parent != null) { copy.transform.parent = parent; copy.transform.localPosition = original.transform.localPosition; }
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				Component cc = (Component)c.ShallowCopy();
				if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform t in original.transform.children.ToList()) CopyTree(t.gameObject, copy.transform, map);
			building = wasBuilding;
			return copy;
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = m;
		}

		internal static object Invoke(MonoBehaviour mb, MethodInfo m, object value)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { Arg(ps[0].ParameterType, value) };
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		static object Arg(Type type, object value)
		{
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		internal static void Send(MonoBehaviour mb, string msg, object arg = null)
		{
			MethodInfo m = FindMethod(mb.GetType(), msg);
			if (m == null) return;
			try
			{
				object r = Invoke(mb, m, arg);
				if (r is IEnumerator e) mb.StartCoroutine(e, msg);
			}
			catch (Exception e) { LogException(e); }
		}

		internal static void LogException(Exception e)
		{
			Errors.Add(e);
			Print(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
		}

		internal static void Print(object message) { Output.WriteLine(message); }
	}
}
