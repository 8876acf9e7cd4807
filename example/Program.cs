/*
 * Main registers the scenes, opens the first argument that does not begin with "--" (Menu if there
 * is none), and passes each input line to Command until input ends or the line is "quit". Command
 * picks a handler by the first word. Tap presses and releases at a GUITexture's centre across two
 * host frames. Screen lists visible GUI text and textures and what OnGUI drew. Member reads or
 * writes a component member by reflection. An exception from any command is printed after "? " and
 * the loop goes on, and any scene change the command caused is reported after it.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in: loads a scene (Menu unless one is named) and plays it
/// from typed commands, one a line: tap NAME, wait SECONDS, screen, get OBJECT COMPONENT MEMBER,
/// set OBJECT COMPONENT MEMBER VALUE, gizmos, quit. "--gamemanager" builds the levels with
/// GameManager's HUD.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register(args.Contains("--gamemanager"));
		string first = args.FirstOrDefault(a => !a.StartsWith("--")) ?? "Menu";
		if (!UnityHost.Scenes.ContainsKey(first))
		{
			Console.WriteLine("? no scene " + first + "; scenes: " + string.Join(", ", UnityHost.Scenes.Keys));
			return;
		}
		UnityHost.Open(first);
		Console.WriteLine("scene: " + Application.loadedLevelName);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string scene = Application.loadedLevelName;
			// Splitting into at most five pieces keeps everything after the member name whole as
			// the value: "set O C M a b" gives w[4] = "a b".
			string[] w = line.Split(new[] { ' ' }, 5, StringSplitOptions.RemoveEmptyEntries);
			try { Command(w); }
			catch (Exception e) { Console.WriteLine("? " + e.Message); }
			// The scene is compared with the one before the command because tap and wait run
			// frames, and a frame first opens any level that was requested before it.
			if (Application.loadedLevelName != scene)
				Console.WriteLine("scene: " + Application.loadedLevelName);
		}
	}

	static void Command(string[] w)
	{
		switch (w.Length == 0 ? "" : w[0])
		{
			case "": break;
			case "tap": Tap(w[1]); break;
			case "wait": UnityHost.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "screen": Screen(); break;
			case "gizmos": UnityHost.DrawGizmos(); break;
			case "get": Console.WriteLine(w[3] + " = " + Show(Member(w, null))); break;
			case "set": Member(w, w[4]); break;
			default: Console.WriteLine("? commands: tap NAME, wait SECONDS, screen, get O C M, set O C M V, gizmos, quit"); break;
		}
	}

	/// <summary>Presses one frame and releases the next, at the centre of an active GUITexture.</summary>
	public static bool Tap(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null || o.guiTexture == null)
		{
			Console.WriteLine("? no active GUITexture " + name);
			return false;
		}
		Rect r = o.guiTexture.GetScreenRect();
		Vector2 centre = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		if (!new Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height).Contains(centre))
		{
			Console.WriteLine("? " + name + " is off the screen");
			return false;
		}
		// The press is set before the first frame, so that frame sees held differ from the
		// previous frame and sends a MouseDown; after the release, the second frame sends the
		// MouseUp.
		UnityHost.Press(centre);
		UnityHost.Frame();
		UnityHost.Release();
		UnityHost.Frame();
		return true;
	}

	static void Screen()
	{
		foreach (GameObject o in UnityHost.SceneObjects.Where(o => o.activeInHierarchy))
		{
			if (o.guiText != null && o.guiText.enabled)
				Console.WriteLine(o.name + ": " + o.guiText.text);
			GUITexture t = o.guiTexture;
			if (t != null && t.enabled)
				Console.WriteLine(o.name + " [" + Show(t.texture) + "] alpha " + t.color.a.ToString("0.00", CultureInfo.InvariantCulture) + " at " + t.GetScreenRect());
		}
		foreach (var drawn in UnityHost.Drawn)
			Console.WriteLine("drawn [" + Show(drawn.Value) + "] at " + drawn.Key);
	}

	/// <summary>The inspector: reads, or with a value writes, a field or property of a component
	/// (static ones through any instance).</summary>
	static object Member(string[] w, string value)
	{
		// Active objects sort first (false before true), so an active object of that name wins,
		// but unlike GameObject.Find an inactive object can still be inspected.
		GameObject o = UnityHost.SceneObjects.OrderBy(g => !g.activeInHierarchy).FirstOrDefault(g => g.name == w[1]);
		Component c = o == null ? null : o.GetComponent(w[2]);
		if (c == null)
			throw new ArgumentException("no object " + w[1] + " with a " + w[2]);
		const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		FieldInfo field = c.GetType().GetField(w[3], any);
		PropertyInfo property = field == null ? c.GetType().GetProperty(w[3], any) : null;
		Type type = field != null ? field.FieldType : property.PropertyType;
		if (value != null)
		{
			// A Vector3 is read as "x,y,z"; any other type goes through Convert.ChangeType, so
			// "2.5" becomes a float and "true" a bool.
			object parsed = type == typeof(Vector3) ? Vector(value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			if (field != null)
				field.SetValue(c, parsed);
			else
				property.SetValue(c, parsed);
		}
		return field != null ? field.GetValue(c) : property.GetValue(c);
	}

	static Vector3 Vector(string value)
	{
		float[] v = value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(v[0], v[1], v[2]);
	}

	static string Show(object value)
	{
		// Strings are excluded because they enumerate as chars; arrays show as "[a, b]", nested
		// ones recursively, and null shows as "null".
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
