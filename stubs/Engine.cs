// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: the engine's side of the frame loop.
// The host (example/) and the tests register the scene builders, start a level and run frames; each frame calls
// the scripts' messages as Unity does and records what they draw and play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GUICall
	{
		public string kind, texture, text, style;
		public Rect rect;
	}

	public static class Engine
	{
		/// <summary>
		/// Each frame advances time by this fixed step times timeScale, whereas Unity's deltaTime
		/// is the measured length of the last frame.
		/// </summary>
		public static float step = 1f / 30f;
		public static List<GUICall> gui = new List<GUICall>();
		public static List<string> events = new List<string>();
		public static IEnumerable<GameObject> objects { get { return all.Where(o => !o.prefab && !o.destroyed).ToList(); } }

		internal static List<GameObject> all = new List<GameObject>();
		internal static bool building;
		static Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		static HashSet<string> reported = new HashSet<string>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int pendingLevel = -1;

		class Invocation
		{
			public MonoBehaviour target;
			public string name;
			public float due;
		}

		public static void Register(int level, Action build) { builders[level] = build; }

		public static void Start(int level)
		{
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			// A fixed seed gives every run the same random numbers, whereas Unity seeds its
			// generator differently at each launch.
			Random.generator = new System.Random(1);
			Input.Reset();
			gui.Clear();
			events.Clear();
			reported.Clear();
			Load(level);
		}

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void MakePrefab(GameObject go)
		{
			foreach (Transform t in go.transform.GetComponentsInChildren(typeof(Transform), true)) t.gameObject.prefab = true;
		}

		internal static void LoadLevel(int level) { pendingLevel = level; }

		static void Load(int level)
		{
			foreach (GameObject o in all) o.destroyed = true;
			all.Clear();
			invokes.Clear();
			coroutines.Clear();
			doomed.Clear();
			touching.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			building = true;
			try { builders[level](); }
			finally { building = false; }
			foreach (GameObject o in all.ToList()) if (o.transform.parent == null && o.live) Awaken(o);
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			Vector2? press = Input.press;
			if (press.HasValue)
				foreach (GUITexture g in Live<GUITexture>())
					if (g.enabled && g.pixelInset.Contains(new Vector2(press.Value.x, Screen.height - press.Value.y))) Send(g.gameObject, "OnMouseDown", null);
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.enabled && b.gameObject.live && !b.started) { b.started = true; Call(b, "Start", null); }
			Touches();
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) if (Runs(b)) Call(b, "Update", null);
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).ToList())
			{
				invokes.Remove(i);
				if (!i.target.destroyed) Call(i.target, i.name, null);
			}
			foreach (Coroutine c in coroutines.Where(c => c.due <= Time.time).ToList())
			{
				coroutines.Remove(c);
				if (!c.owner.destroyed && c.owner.gameObject.live) Resume(c);
			}
			foreach (Rigidbody r in Live<Rigidbody>()) r.Fall();
			foreach (Animation a in Live<Animation>()) if (a.enabled) a.Advance(Time.deltaTime);
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) if (Runs(b)) Call(b, "LateUpdate", null);
			gui.Clear();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (Runs(b))
				{
					GUI.matrix = Matrix4x4.identity;
					Call(b, "OnGUI", null);
				}
			foreach (var d in doomed.Where(d => d.Value <= Time.time).ToList())
			{
				doomed.Remove(d.Key);
				Remove(d.Key);
			}
			Input.EndFrame();
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && b.started && !b.destroyed && b.gameObject.live; }

		internal static List<T> Live<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject o in all.ToList())
				if (o.live) found.AddRange(o.components.OfType<T>().Where(c => !c.destroyed));
			return found;
		}

		// Sends OnTriggerEnter or OnCollisionEnter to both objects of each pair of colliders that began to overlap.
		static void Touches()
		{
			List<Collider> colliders = Live<Collider>().Where(c => c.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Each collider counts as a sphere of its radius about its transform's
					// position, needs no Rigidbody and gets only Enter messages, never Stay or
					// Exit, whereas Unity tests the real shapes and needs a Rigidbody on one of
					// the pair.
					if (a.gameObject == b.gameObject || Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Send(a.gameObject, "OnCollisionEnter", new Collision(b));
						Send(b.gameObject, "OnCollisionEnter", new Collision(a));
					}
				}
			touching = now;
		}

		static void Send(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled && !b.destroyed && target.live) Call(b, message, argument);
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			return m;
		}

		// Calls a message whatever its access modifier; an exception in it is printed (once per kind) and the frame goes on.
		static void Call(MonoBehaviour b, string name, object argument)
		{
			MethodInfo m = Method(b.GetType(), name);
			// An unknown message is skipped silently, Invoke included, whereas Unity logs an error
			// for a method name it cannot invoke.
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				string error = b.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message;
				if (reported.Add(error)) Console.Error.WriteLine(error);
			}
		}

		internal static void Awaken(GameObject root)
		{
			foreach (Transform t in root.transform.GetComponentsInChildren(typeof(Transform), false))
				foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (!b.awoken && !b.destroyed) { b.awoken = true; Call(b, "Awake", null); }
		}

		internal static void Invoke(MonoBehaviour target, string name, float delay)
		{
			invokes.Add(new Invocation { target = target, name = name, due = Time.time + delay });
		}

		internal static void CancelInvoke(MonoBehaviour target, string name)
		{
			invokes.RemoveAll(i => i.target == target && (name == null || i.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour target, string name)
		{
			return invokes.Any(i => i.target == target && i.name == name);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			if (!c.routine.MoveNext()) return;
			// Only WaitForSeconds sets a delay, so anything else yielded, even the Coroutine of a
			// nested StartCoroutine, resumes next frame, whereas Unity waits for a nested
			// coroutine to end.
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.due = Time.time + (wait != null ? wait.seconds : 0);
			coroutines.Add(c);
		}

		internal static void ScheduleDestroy(Object obj, float due)
		{
			float earlier;
			if (!doomed.TryGetValue(obj, out earlier) || due < earlier) doomed[obj] = due;
		}

		static void Remove(Object obj)
		{
			Component c = obj as Component;
			if (c != null)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null || go.destroyed) return;
			foreach (Transform t in go.transform.GetComponentsInChildren(typeof(Transform), true))
			{
				t.gameObject.destroyed = true;
				foreach (Component part in t.gameObject.components) part.destroyed = true;
				all.Remove(t.gameObject);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			invokes.RemoveAll(i => i.target.destroyed);
			coroutines.RemoveAll(k => k.owner.destroyed);
		}

		// Copies the object tree with its components; references inside the tree are pointed at the copies.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, copies);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			foreach (Component c in copies.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						Object reference = value as Object;
						if (reference != null && copies.ContainsKey(reference)) f.SetValue(c, copies[reference]);
						Array array = value as Array;
						if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
						{
							Array mapped = (Array)array.Clone();
							for (int i = 0; i < mapped.Length; i++)
							{
								Object item = mapped.GetValue(i) as Object;
								if (item != null && copies.ContainsKey(item)) mapped.SetValue(copies[item], i);
							}
							f.SetValue(c, mapped);
						}
					}
			if (copy.live) Awaken(copy);
			return original is Component ? copies[original] : copy;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.self = source.self;
			copies[source] = go;
			copies[source.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed))
			{
				Component made = c.CopyTo(go);
				go.components.Add(made);
				copies[c] = made;
			}
			foreach (Transform child in source.transform.children.ToList()) Copy(child.gameObject, go.transform, copies);
			return go;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// Always Android wherever this runs, whereas Unity reports the real platform.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		/// <summary>
		/// Quit and OpenURL only add an entry to Engine.events, whereas Unity closes the player or
		/// opens the link.
		/// </summary>
		public static void Quit() { Engine.events.Add("quit"); }
		public static void OpenURL(string url) { Engine.events.Add("url " + url); }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public enum KeyCode { None, Escape, T, Y, LeftControl }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static Vector2? click, touch;
		static bool touchBefore;
		internal static Vector2? press, guiClick;
		public static Vector3 mousePosition;

		// The host's side: a click for the next frame, a touch held until Untouch, keys held, axes; pixels from the top left.
		public static void Click(float x, float y) { click = new Vector2(x, y); }
		public static void Touch(float x, float y) { touch = new Vector2(x, y); }
		public static void Untouch() { touch = null; }
		public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void Reset()
		{
			held.Clear();
			before.Clear();
			axes.Clear();
			click = touch = press = guiClick = null;
			touchBefore = false;
		}

		internal static void BeginFrame()
		{
			guiClick = click;
			press = click ?? (touch.HasValue && !touchBefore ? touch : null);
			Vector2? pointer = click ?? touch;
			if (pointer.HasValue) mousePosition = new Vector3(pointer.Value.x, Screen.height - pointer.Value.y, 0);
		}

		internal static void EndFrame()
		{
			click = null;
			touchBefore = touch.HasValue;
			before = new HashSet<KeyCode>(held);
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(Code(name)); }
		static KeyCode Code(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0;
		}

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			// The index is ignored, so while a touch is held any index returns it, whereas Unity
			// throws for an index at or past touchCount.
			if (!touch.HasValue) throw new ArgumentException("Index out of bounds.");
			return new Touch { position = new Vector2(touch.Value.x, Screen.height - touch.Value.y) };
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs = new Dictionary<string, string>();
		static string file;

		public static IEnumerable<KeyValuePair<string, string>> all { get { return prefs.OrderBy(p => p.Key).ToList(); } }

		// The host's side: keep the prefs in this text file, one key=value a line.
		public static void Load(string path)
		{
			file = path;
			prefs.Clear();
			if (System.IO.File.Exists(path))
				foreach (string line in System.IO.File.ReadAllLines(path))
				{
					int i = line.IndexOf('=');
					if (i > 0) prefs[line.Substring(0, i)] = line.Substring(i + 1);
				}
		}

		public static void DeleteAll() { prefs.Clear(); }

		public static void Save()
		{
			// Without an earlier Load no file is written and prefs live only in memory, whereas
			// Unity persists them.
			if (file != null) System.IO.File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}

		public static string GetString(string key)
		{
			string v;
			return prefs.TryGetValue(key, out v) ? v : "";
		}

		public static void SetString(string key, string value) { prefs[key] = value; }

		public static int GetInt(string key)
		{
			int v;
			// Strings and ints share one store, so GetInt parses a value set with SetString,
			// whereas Unity keeps the types apart and gives 0 for a key saved as a string.
			return int.TryParse(GetString(key), out v) ? v : 0;
		}

		public static void SetInt(string key, int value) { prefs[key] = value.ToString(); }
	}

	public static class Debug
	{
		/// <summary>
		/// These log and draw nothing, whereas Unity prints the message to its console and draws
		/// the lines in the editor.
		/// </summary>
		public static void Log(object message) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
