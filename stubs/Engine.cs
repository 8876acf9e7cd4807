// Stand-in for the Unity 4 engine (UnityEngine): objects, components, the frame loop, and the
// host side that loads scenes and drives frames, touches and the editor's gizmo pass. No engine
// runs here; this does what the game's scripts need of one, plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public override string ToString() { return name; }

		/// <summary>
		/// Only a GameObject can be copied here, and its child objects are not; Unity also accepts
		/// a component and copies the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject;
			if (source == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				UnityHost.Added(clone);
			}
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			UnityHost.destroys.Add(new KeyValuePair<Object, double>(obj, UnityHost.time + t));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		// A template (a prefab asset) is not part of the loaded scene.
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (inScene)
				UnityHost.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating calls nothing, and activating calls only Awake on scripts not yet awoken;
		/// Unity also sends OnEnable and OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value)
				UnityHost.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			UnityHost.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>(components.OfType<T>());
			foreach (Transform child in transform.children)
				if (child.gameObject.activeInHierarchy)
					found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= UnityHost.Call(c, methodName);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// A name containing "/" is compared as a whole here, while Unity reads it as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return UnityHost.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// An unknown tag gives null in this stub, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return UnityHost.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }

		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.awoken = copy.started = false;
			return copy;
		}

		public void Invoke(string methodName, float time) { UnityHost.Schedule(this, methodName, time, -1); }

		public void CancelInvoke(string methodName) { UnityHost.Unschedule(this, methodName); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			UnityHost.Schedule(this, methodName, time, repeatRate);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		/// <summary>
		/// A plain world position: moving a parent leaves its children where they are, unlike
		/// Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
		public Vector3 InverseTransformPoint(Vector3 point) { return Quaternion.Inverse(rotation) * (point - position); }
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
	}

	/// <summary>
	/// The host side: what the Unity player and editor do around the scripts. It holds the scene
	/// table, steps frames in Unity's order, presses and releases the touch screen, runs the
	/// editor's gizmo pass and resets everything for a test.
	/// </summary>
	public static class UnityHost
	{
		public const float FrameStep = 0.02f;
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Every line the engine printed, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>What GUI.DrawTexture drew in the last OnGUI pass.</summary>
		public static readonly List<KeyValuePair<Rect, Texture>> Drawn = new List<KeyValuePair<Rect, Texture>>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingLevel;
		static bool building;
		internal static string loadedLevel = "";
		internal static double time;
		internal static float timeScale = 1, deltaTime;
		internal static int frameCount;
		internal static bool playing = true;
		internal static Vector3 mouse;
		internal static bool held, heldLastFrame;

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		public static void Print(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>Every object of the loaded scene, active or not.</summary>
		public static IEnumerable<GameObject> SceneObjects { get { return objects.ToArray(); } }

		/// <summary>Opens a scene at once, as the player does with the first scene of a build.</summary>
		public static void Open(string scene)
		{
			Clear();
			loadedLevel = Scenes.Keys.First(k => string.Equals(k, scene, StringComparison.OrdinalIgnoreCase));
			building = true;
			try { Scenes[loadedLevel](); }
			finally { building = false; }
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					Awaken(o);
		}

		static void Clear()
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			objects = new List<GameObject>();
			invokes = new List<Invocation>();
			destroys = new List<KeyValuePair<Object, double>>();
		}

		internal static void RequestLevel(string name)
		{
			if (Scenes.ContainsKey(name))
				pendingLevel = name;
			else
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
		}

		/// <summary>Runs one frame of FrameStep seconds.</summary>
		public static void Frame()
		{
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Open(level);
			}
			frameCount++;
			// deltaTime is always FrameStep times timeScale, not a measured frame time as in
			// Unity.
			deltaTime = FrameStep * timeScale;
			time += deltaTime;
			RunStarts();
			// FixedUpdate runs once per frame whatever the scale, while Unity runs it on its own
			// fixed timestep, zero or more times per frame.
			if (timeScale > 0)
				Each("FixedUpdate");
			// No LateUpdate pass follows, unlike Unity, which calls LateUpdate after every Update.
			Each("Update");
			RunInvokes();
			// A touch that begins or ends adds its own layout and mouse event before the frame's
			// layout and repaint.
			List<EventType> guiEvents = new List<EventType>();
			if (held != heldLastFrame)
				guiEvents.AddRange(new[] { EventType.Layout, held ? EventType.MouseDown : EventType.MouseUp });
			guiEvents.AddRange(new[] { EventType.Layout, EventType.Repaint });
			foreach (EventType type in guiEvents)
			{
				Event.current = new Event { type = type };
				Drawn.Clear();
				Each("OnGUI");
			}
			Event.current = null;
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (d.Value <= time + 1e-6)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			heldLastFrame = held;
		}

		/// <summary>Runs frames for that many seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			for (int i = Mathf.RoundToInt(seconds / FrameStep); i > 0; i--)
				Frame();
		}

		/// <summary>Puts a finger down at a point in pixels from the bottom left, from the next frame on.</summary>
		public static void Press(Vector2 at)
		{
			mouse = at;
			held = true;
		}

		public static void Release() { held = false; }

		/// <summary>The editor's gizmo pass over the loaded scene.</summary>
		public static void DrawGizmos()
		{
			playing = false;
			try { Each("OnDrawGizmos", false); }
			finally { playing = true; }
		}

		public static void Reset()
		{
			Clear();
			loadedLevel = "";
			Log.Clear();
			Drawn.Clear();
			PlayerPrefs.prefs.Clear();
			pendingLevel = null;
			time = 0;
			timeScale = 1;
			frameCount = 0;
			held = heldLastFrame = false;
			AudioListener.volume = 1;
			GUI.skin = null;
			GUI.color = Color.white;
		}

		internal static void Added(Component c)
		{
			if (!building && c is MonoBehaviour && c.gameObject.activeInHierarchy)
				Wake((MonoBehaviour)c);
		}

		internal static void Awaken(GameObject o)
		{
			if (building || !o.activeInHierarchy || !objects.Contains(o))
				return;
			foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>().ToArray())
				Wake(mb);
			foreach (Transform child in o.transform.children.ToArray())
				Awaken(child.gameObject);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken)
				return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject o = obj as GameObject;
			if (o != null)
			{
				foreach (Transform child in o.transform.children.ToArray())
					DestroyNow(child.gameObject);
				o.transform.parent = null;
				objects.Remove(o);
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove((Component)obj);
			if (obj != null)
				obj.destroyed = true;
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float rate)
		{
			invokes.Add(new Invocation { target = target, method = method, due = time + delay, rate = rate });
		}

		internal static void Unschedule(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && i.method == method);
		}

		static bool Live(MonoBehaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>();
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				MonoBehaviour[] pending = Behaviours().Where(mb => !mb.started && mb.awoken && Live(mb)).ToArray();
				if (pending.Length == 0)
					return;
				foreach (MonoBehaviour mb in pending)
					if (!mb.started && Live(mb))
					{
						mb.started = true;
						Call(mb, "Start");
					}
			}
		}

		static void Each(string method, bool startedOnly = true)
		{
			foreach (MonoBehaviour mb in Behaviours().ToArray())
				if (Live(mb) && (mb.started || !startedOnly))
					Call(mb, method);
		}

		static void RunInvokes()
		{
			foreach (Invocation call in invokes.OrderBy(i => i.due).ToArray())
			{
				if (!call.target)
					invokes.Remove(call);
				else if (call.due <= time + 1e-6 && call.target.gameObject.activeInHierarchy)
				{
					if (call.rate < 0)
						invokes.Remove(call);
					else
						call.due += call.rate;
					Call(call.target, call.method);
				}
			}
		}

		/// <summary>Calls a parameterless method of that name, of any access, as Unity's messages do.
		/// An exception is printed and the frame goes on, as in the player.</summary>
		internal static bool Call(Component c, string method)
		{
			string key = c.GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
					m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m == null)
				return false;
			try { m.Invoke(c, null); }
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + method + ")");
			}
			return true;
		}
	}
}
