// Stand-in for the engine's runtime: the frame loop (Awake/Start, FixedUpdate with the trigger step, mouse messages,
// Update, coroutines, OnGUI, end-of-frame destroys and scene loads), Instantiate, and the small static services
// (Application, Time, Input, Screen, AudioListener, QualitySettings, PlayerPrefs). The host drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One control drawn in an OnGUI pass.</summary>
	public record Control(string Kind, string Text, Rect Rect);

	public static class Engine
	{
		/// <summary>Every object of the loaded scene, in creation order.</summary>
		public static List<GameObject> objects = new List<GameObject>();

		/// <summary>Builds the objects of a scene; set by the host.</summary>
		public static Action<int> SceneBuilder;

		/// <summary>The object under the mouse pointer; set by the host.</summary>
		public static GameObject MouseTarget;

		public static bool[] MouseButtons = new bool[3];

		/// <summary>The controls of the last OnGUI pass.</summary>
		public static List<Control> Controls = new List<Control>();

		public static bool QuitRequested;

		static List<string> log = new List<string>();

		static double now;

		static int frame;

		static int pendingLoad = -1;

		static bool[] previousButtons = new bool[3];

		static GameObject mouseOver;

		static GameObject mousePressed;

		static bool clickPending;

		static float clickX;

		static float clickY;

		static List<Control> drawing = new List<Control>();

		static List<(Object target, double due)> destroys = new List<(Object, double)>();

		static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

		static List<Routine> routines = new List<Routine>();

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		/// <summary>A fresh start: no scene, time zero, engine settings at their defaults.</summary>
		public static void Reset()
		{
			objects = new List<GameObject>();
			MouseTarget = null;
			MouseButtons = new bool[3];
			Controls = new List<Control>();
			QuitRequested = false;
			log = new List<string>();
			now = 0;
			frame = 0;
			pendingLoad = -1;
			previousButtons = new bool[3];
			mouseOver = null;
			mousePressed = null;
			clickPending = false;
			destroys = new List<(Object, double)>();
			contacts = new HashSet<(BoxCollider, BoxCollider)>();
			routines = new List<Routine>();
			AudioListener.volume = 1f;
			QualitySettings.vSyncCount = 0;
			QualitySettings.antiAliasing = 0;
			QualitySettings.masterTextureLimit = 0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
			GUI.skin = null;
		}

		/// <summary>Loads a scene at once, as the engine does at start.</summary>
		public static void Boot(int scene)
		{
			pendingLoad = scene;
			Load();
		}

		/// <summary>Takes a prefab's tree out of the scene: it is kept only to be instantiated.</summary>
		public static void MakeAsset(GameObject root)
		{
			foreach (GameObject go in Tree(root)) objects.Remove(go);
		}

		/// <summary>A left click on the GUI at that point, handled in the next OnGUI pass.</summary>
		public static void Click(float x, float y)
		{
			clickPending = true;
			clickX = x;
			clickY = y;
		}

		/// <summary>What happened since the last call: loads, sounds, prefs writes, instantiates, destroys, errors.</summary>
		public static List<string> TakeLog()
		{
			List<string> taken = log;
			log = new List<string>();
			return taken;
		}

		internal static void Log(string line)
		{
			log.Add(line);
		}

		public static void Frame()
		{
			frame++;
			now += Time.fixedDeltaTime;
			foreach (MonoBehaviour mb in Behaviours())
			{
				// Here Awake waits for the next Frame. Unity calls it as soon as an active object
				// is loaded or instantiated.
				if (!mb.awoken)
				{
					mb.awoken = true;
					Call(mb, "Awake", null);
				}
			}
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.started && !mb.destroyed)
				{
					mb.started = true;
					Call(mb, "Start", null);
				}
			}
			// Exactly one FixedUpdate runs per frame here. Unity runs as many fixed steps as the
			// elapsed time needs, possibly none in a frame.
			Broadcast("FixedUpdate");
			Physics();
			Mouse();
			Broadcast("Update");
			foreach (GameObject go in objects.ToArray())
			{
				Animation a = go.GetComponent<Animation>();
				if (a != null && go.activeInHierarchy) a.Advance(Time.deltaTime);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < frame && now + 1e-6 >= r.until) Step(r);
			}
			drawing = new List<Control>();
			Broadcast("OnGUI");
			Controls = drawing;
			clickPending = false;
			foreach (var d in destroys.ToArray())
			{
				if (d.due <= now + 1e-6)
				{
					destroys.Remove(d);
					Remove(d.target);
				}
			}
			Load();
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour mb && !mb.destroyed) yield return mb;
				}
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (mb.started && mb.gameObject.activeInHierarchy) Call(mb, message, null);
			}
		}

		static void Send(GameObject go, string message, object argument)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.destroyed) Call(mb, message, argument);
			}
		}

		/// <summary>Calls a message by name; one that returns IEnumerator runs as a coroutine; an exception is logged and the frame goes on.</summary>
		static void Call(MonoBehaviour mb, string message, object argument)
		{
			Type type = mb.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1);
				methods[(type, message)] = m;
			}
			if (m == null) return;
			try
			{
				object result = m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { argument } : null);
				if (result is IEnumerator routine) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				LogError(e.InnerException, type.Name + "." + message);
			}
		}

		static void LogError(Exception e, string where)
		{
			Log("error: " + e.GetType().Name + ": " + e.Message + " (" + where + ")");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			// Here only destruction ends a coroutine. In Unity, deactivating the GameObject also
			// stops its coroutines.
			if (r.owner.destroyed || r.owner.gameObject.destroyed)
			{
				routines.Remove(r);
				return;
			}
			try
			{
				if (!r.body.MoveNext())
				{
					routines.Remove(r);
					return;
				}
			}
			catch (Exception e)
			{
				routines.Remove(r);
				LogError(e, r.owner.GetType().Name + " coroutine");
				return;
			}
			// Anything yielded other than a WaitForSeconds waits just one frame here. A yielded
			// IEnumerator is not run to its end first as a nested routine, as Unity does.
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = now + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
		}

		/// <summary>Box overlap of the active colliders: a new overlap sends OnTriggerEnter, an ended one OnTriggerExit.</summary>
		static void Physics()
		{
			// Only BoxColliders take part, and every overlap counts as a trigger with no
			// Rigidbody. Unity sends trigger messages only when one side has a Rigidbody or
			// CharacterController.
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject go in objects.ToArray())
			{
				BoxCollider b = go.GetComponent<BoxCollider>();
				if (b != null && go.activeInHierarchy) boxes.Add(b);
			}
			HashSet<(BoxCollider, BoxCollider)> current = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					if (boxes[i].transform.root != boxes[j].transform.root && Overlap(boxes[i], boxes[j])) current.Add((boxes[i], boxes[j]));
				}
			}
			var entered = current.Where(p => !contacts.Contains(p)).ToList();
			var exited = contacts.Where(p => !current.Contains(p) && Live(p.Item1, p.Item2)).ToList();
			contacts = current;
			foreach (var p in entered) Trigger("OnTriggerEnter", p.Item1, p.Item2);
			foreach (var p in exited) Trigger("OnTriggerExit", p.Item1, p.Item2);
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 ca = a.transform.position + a.transform.rotation * a.center;
			Vector3 cb = b.transform.position + b.transform.rotation * b.center;
			Vector3 sa = a.transform.rotation * a.size;
			Vector3 sb = b.transform.rotation * b.size;
			return Apart(ca.x, cb.x, sa.x, sb.x) && Apart(ca.y, cb.y, sa.y, sb.y) && Apart(ca.z, cb.z, sa.z, sb.z);
		}

		static bool Apart(float ca, float cb, float sa, float sb)
		{
			return Math.Abs(ca - cb) < (Math.Abs(sa) + Math.Abs(sb)) / 2f - 1e-4f;
		}

		static bool Live(BoxCollider a, BoxCollider b)
		{
			return a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy;
		}

		/// <summary>To the scripts of both objects, then to the scripts of each one's root object.</summary>
		static void Trigger(string message, BoxCollider a, BoxCollider b)
		{
			GameObject rootA = a.transform.root.gameObject;
			GameObject rootB = b.transform.root.gameObject;
			if (Live(a, b)) Send(a.gameObject, message, b);
			if (Live(a, b)) Send(b.gameObject, message, a);
			if (Live(a, b) && rootA != a.gameObject) Send(rootA, message, b);
			if (Live(a, b) && rootB != b.gameObject) Send(rootB, message, a);
		}

		static void Mouse()
		{
			GameObject over = MouseTarget != null && MouseTarget.activeInHierarchy ? MouseTarget : null;
			if (over != mouseOver)
			{
				if (mouseOver != null && mouseOver.activeInHierarchy) Send(mouseOver, "OnMouseExit", null);
				if (over != null) Send(over, "OnMouseEnter", null);
				mouseOver = over;
			}
			if (over != null)
			{
				Send(over, "OnMouseOver", null);
				if (MouseButtons[0] && !previousButtons[0])
				{
					mousePressed = over;
					Send(over, "OnMouseDown", null);
				}
			}
			if (!MouseButtons[0] && previousButtons[0] && mousePressed != null && mousePressed.activeInHierarchy)
			{
				Send(mousePressed, "OnMouseUp", null);
				mousePressed = null;
			}
			previousButtons = (bool[])MouseButtons.Clone();
		}

		internal static void Draw(string kind, string text, Rect rect)
		{
			drawing.Add(new Control(kind, text, rect));
		}

		/// <summary>The first button of the pass whose rect holds the click takes it.</summary>
		internal static bool TakeClick(Rect rect)
		{
			if (!clickPending || !rect.Contains(clickX, clickY)) return false;
			clickPending = false;
			return true;
		}

		internal static void Destroy(Object target, float delay)
		{
			if (target == null || target.destroyed) return;
			destroys.Add((target, now + delay));
		}

		static void Remove(Object target)
		{
			if (target.destroyed) return;
			if (target is GameObject go)
			{
				Log("destroy " + go.name + " at " + go.transform.position);
				go.transform.SetParent(null, true);
				foreach (GameObject part in Tree(go))
				{
					part.destroyed = true;
					foreach (Component c in part.components) c.destroyed = true;
					objects.Remove(part);
				}
			}
			else
			{
				Component c = (Component)target;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static List<GameObject> Tree(GameObject root)
		{
			List<GameObject> all = new List<GameObject> { root };
			foreach (Transform child in root.transform.children) all.AddRange(Tree(child.gameObject));
			return all;
		}

		internal static void LoadLevel(int index)
		{
			pendingLoad = index;
		}

		/// <summary>Drops every object but those kept by DontDestroyOnLoad, then builds the scene.</summary>
		static void Load()
		{
			if (pendingLoad < 0) return;
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.root.gameObject.keep) continue;
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
			}
			destroys.RemoveAll(d => d.target.destroyed);
			MouseTarget = null;
			Log("load scene " + index);
			SceneBuilder(index);
		}

		/// <summary>Clones the object's tree with its components; references inside the tree point at the clones.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, null, map);
			foreach (var pair in map)
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(pair.Key);
						if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
						f.SetValue(pair.Value, value);
					}
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Log("instantiate " + copy.name + " at " + position);
			return map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.SetActive(source.activeSelf);
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.SetParent(parent, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
			{
				if (!(c is Transform)) map[c] = go.AddComponent(c.GetType());
			}
			foreach (Transform child in source.transform.children) Clone(child.gameObject, go.transform, map);
			return go;
		}
	}

	public static class Application
	{
		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}

		public static void Quit()
		{
			Engine.Log("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// This is a fixed 0.02 here. In Unity, deltaTime is read-only and is the measured length
		/// of the last frame.
		/// </summary>
		public static float deltaTime = 0.02f;

		public static float fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		public static bool GetMouseButton(int button)
		{
			return Engine.MouseButtons[button];
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is a fixed 1024 by 768 here. Unity reports the real window size through
		/// read-only properties.
		/// </summary>
		public static int width = 1024;

		public static int height = 768;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public enum AnisotropicFiltering
	{
		Disable,
		Enable,
		ForceEnable
	}

	public static class QualitySettings
	{
		public static int vSyncCount;

		public static int antiAliasing;

		public static int masterTextureLimit;

		public static AnisotropicFiltering anisotropicFiltering;
	}

	/// <summary>Saved ints in a plain key=value file, so they survive a restart.</summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = Read();
			all[key] = value;
			// Each SetInt rewrites this text file at once. Unity keeps prefs in a platform store
			// and writes them to disk on Save or when the application quits.
			File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
			Engine.Log("prefs " + key + "=" + value);
		}

		static Dictionary<string, int> saved;

		static string savedFrom;

		/// <summary>The file is read once for each path; writes go to memory and the file together.</summary>
		static Dictionary<string, int> Read()
		{
			if (savedFrom == path) return saved;
			saved = new Dictionary<string, int>();
			savedFrom = path;
			if (!File.Exists(path)) return saved;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) saved[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
			}
			return saved;
		}
	}
}
