using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TimerAndLoadingTests
{
	static void Scene(string name, System.Action build)
	{
		UnityHost.Reset();
		UnityHost.Scenes[name] = build;
	}

	[Theory]
	[InlineData(1, 120f)]
	[InlineData(15, 245f)]
	[InlineData(16, 320f)]
	public void TimerTakesTheLimitOfTheLevelPref(int level, float limit)
	{
		Scene("Level", delegate {
			new GameObject("TimerText").AddComponent<GUIText>();
			TimeManager timer = new GameObject("TimeManager").AddComponent<TimeManager>();
			timer.GameM = new GameObject("GameM");
			timer.TimeSkin = new GUISkin();
		});
		PlayerPrefs.SetInt("Level", level);
		UnityHost.Open("Level");
		UnityHost.Frame();
		Assert.Equal(limit - UnityHost.FrameStep, TimeManager.guiTime, 3);
	}

	[Fact]
	public void LoadingOpensLevelToGoOneSecondAfterItStarts()
	{
		Scene("Loading", delegate {
			Loading loading = new GameObject("Loading").AddComponent<Loading>();
			loading.Loader = new GameObject("Loader").AddComponent<GUITexture>();
			loading.LoaderImg = new Texture[] { new Texture(), new Texture(), new Texture(), new Texture() };
		});
		UnityHost.Scenes["Level3"] = delegate { };
		Loading.LevelToGo = "Level3";
		UnityHost.Open("Loading");
		UnityHost.Run(0.98f);
		Assert.Equal("Loading", Application.loadedLevelName);
		UnityHost.Run(0.06f);
		Assert.Equal("Level3", Application.loadedLevelName);
	}
}
