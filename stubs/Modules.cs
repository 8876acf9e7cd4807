// Stand-in for Unity 4's engine modules (UnityEngine): time, input, screen, scenes, prefs, assets,
// GUI elements, sound, bodies, animation, debug lines and gizmos. What Unity would draw or play is
// printed as a line instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)UnityHost.time; } }
		public static float deltaTime { get { return UnityHost.deltaTime; } }
		public static float timeScale { get { return UnityHost.timeScale; } set { UnityHost.timeScale = value; } }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 800 in this stub, whatever the display is, unlike Unity,
		/// which reports the real screen.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return UnityHost.mouse; } }
		/// <summary>
		/// Only button 0 ever answers here, fed by the host's one held flag; Unity also reports the
		/// right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && UnityHost.held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && UnityHost.held && !UnityHost.heldLastFrame; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !UnityHost.held && UnityHost.heldLastFrame; }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return UnityHost.loadedLevel; } }
		public static bool isPlaying { get { return UnityHost.playing; } }
		/// <summary>Scene names match ignoring case; the new scene is built at the start of the next frame.</summary>
		public static void LoadLevel(string name) { UnityHost.RequestLevel(name); }
		public static void OpenURL(string url) { UnityHost.Print("open URL: " + url); }
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			if (File.Exists(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", path)))
				UnityHost.Print("movie: " + path);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary for the life of the process, unlike Unity, which
		/// writes player prefs to disk.
		/// </summary>
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}

	public static class Resources
	{
		static readonly string[] soundFiles = { ".wav", ".ogg", ".mp3" };

		/// <summary>Finds NAME.* in the Resources folder shipped beside the program.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*").FirstOrDefault() : null;
			if (file == null)
				return null;
			if (Path.GetExtension(file) == ".prefab")
				return new GameObject(path, false);
			if (soundFiles.Contains(Path.GetExtension(file)))
				return new AudioClip { name = path };
			// Any other file type gives null in this stub, unlike Unity, which also loads
			// textures, materials and other assets.
			return null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { UnityHost.Print(message + ""); }
		public static void LogError(object message) { UnityHost.Print("Error: " + message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { UnityHost.Print("line: " + start + " -> " + end + " " + color); }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;

		public static void DrawWireSphere(Vector3 center, float radius)
		{
			UnityHost.Print("gizmo: sphere at " + center + " radius " + radius + " " + color);
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public enum EventType { MouseDown = 0, MouseUp = 1, Repaint = 7, Layout = 8 }

	/// <summary>The GUI event that the running OnGUI call handles; null outside OnGUI.</summary>
	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;

		public static void DrawTexture(Rect position, Texture image)
		{
			// Nothing is drawn: each call is only appended to the host's Drawn list, so several
			// calls in one frame all stay in the list.
			UnityHost.Drawn.Add(new KeyValuePair<Rect, Texture>(position, image));
		}
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>The position in screen units times the screen size, plus the pixel inset.</summary>
		public Rect GetScreenRect()
		{
			// The transform's localScale is left out here, while in Unity it is multiplied by the
			// screen size and added to the width and height.
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y,
				pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play() { Sound(clip); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Sound(clip); }

		static void Sound(AudioClip clip)
		{
			if (clip != null && AudioListener.volume > 0)
				UnityHost.Print("sound: " + clip.name);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		/// <summary>
		/// Reading material gives the shared one itself in this stub, so a change reaches every
		/// renderer that shares it; Unity makes a copy for this renderer on first access.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>The forces applied in the last physics step, each with where it was applied.</summary>
		public readonly List<KeyValuePair<Vector3, Vector3>> forces = new List<KeyValuePair<Vector3, Vector3>>();
		int step;

		/// <summary>
		/// Forces are only recorded and never move the body or change velocity, unlike Unity, which
		/// applies them in the physics step.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			if (step != UnityHost.frameCount)
				forces.Clear();
			step = UnityHost.frameCount;
			forces.Add(new KeyValuePair<Vector3, Vector3>(force, position));
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	/// <summary>A wheel over the ground plane y = 0.</summary>
	public class WheelCollider : Component
	{
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;

		public bool GetGroundHit(out WheelHit hit)
		{
			Vector3 p = transform.position;
			hit = new WheelHit { point = new Vector3(p.x, 0, p.z) };
			return p.y - suspensionDistance - radius <= 0;
		}
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
		string playing;
		double end;

		/// <summary>The scene gives each clip its length in seconds.</summary>
		public void AddClip(string clip, float length) { lengths[clip] = length; }

		/// <summary>Starts a clip and stops the others; a clip that is playing goes on without rewinding.</summary>
		public bool Play(string clip)
		{
			if (!lengths.ContainsKey(clip))
			{
				Debug.LogError("The animation state " + clip + " could not be played because it couldn't be found!");
				return false;
			}
			if (IsPlaying(clip))
				return true;
			playing = clip;
			end = UnityHost.time + lengths[clip];
			UnityHost.Print("animation: " + name + " " + clip);
			return true;
		}

		public bool IsPlaying(string clip) { return playing == clip && UnityHost.time < end; }
	}
}
