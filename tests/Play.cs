using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes on the stand-in, as the program does.</summary>
static class Play
{
	public static void Reset(bool gameManagerHud = false)
	{
		UnityHost.Reset();
		Scenes.Register(gameManagerHud);
	}

	/// <summary>A fresh start in that scene; its Starts run with the first frame.</summary>
	public static void Open(string scene, bool gameManagerHud = false)
	{
		Reset(gameManagerHud);
		UnityHost.Open(scene);
	}

	public static GameObject Obj(string name) { return UnityHost.SceneObjects.First(o => o.name == name); }

	public static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

	public static void Tap(string name) { Assert.True(Program.Tap(name), "tap " + name); }

	public static int Count(string line) { return UnityHost.Log.Count(l => l == line); }

	public static string Scene { get { return Application.loadedLevelName; } }
}
