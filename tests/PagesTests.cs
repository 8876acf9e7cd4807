/*
 * Drives each menu scene through Play and UnityHost: a test resets prefs and scenes, opens a
 * scene, advances time with Run or Frame, taps objects by name, then checks positions, textures,
 * PlayerPrefs, the loaded scene and UnityHost.Log lines. Timings land just before and just after
 * each switch. State is global, so every test starts with Play.Reset or Play.Open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menus: main menu, splash, settings, sound toggle, store, loading and level select.</summary>
public class PagesTests
{
	/// <summary>
	/// Sound is stored On before the menu opens, and 2.5 seconds lets the slide-ins and the white
	/// fade finish before positions are read.
	/// </summary>
	static void OpenMenuWithSound()
	{
		Play.Reset();
		PlayerPrefs.SetString("Sound", "On");
		UnityHost.Open("Menu");
		UnityHost.Run(2.5f);
	}

	[Fact]
	public void MenuSlidesInFadesSwaysAndOpensEachPageHalfASecondAfterASound()
	{
		OpenMenuWithSound();
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0.3f, Play.Obj("PlayButton").transform.position.y, 3);
		Assert.Equal(0.85f, Play.Obj("iceCream_Title").transform.position.y, 3);
		Assert.Equal(0.5f, Play.Obj("delivery_Title").transform.position.x, 3);
		Assert.Equal(0f, Play.Get<GUITexture>("WhiteBG").color.a);
		// The camera sways, so only a lower bound on its x is checked.
		Assert.True(Play.Obj("Main Camera").transform.position.x > 224.9f);
		Play.Tap("PlayButton");
		// The sound plays at once but the scene waits: at 0.44 s it is still Menu, at 0.54 s
		// Loading.
		Assert.Equal(1, Play.Count("sound: Button"));
		UnityHost.Run(0.44f);
		Assert.Equal("Menu", Play.Scene);
		UnityHost.Run(0.1f);
		Assert.Equal("Loading", Play.Scene);
		UnityHost.Run(1.1f);
		Assert.Equal("VehicleSel", Play.Scene);
		// Each page needs a fresh menu, since the previous tap left it; 0.54 s again crosses the
		// half-second delay.
		foreach (string page in new[] { "Settings", "Store" })
		{
			OpenMenuWithSound();
			Play.Tap(page);
			Assert.Equal(1, Play.Count("sound: Button"));
			UnityHost.Run(0.54f);
			Assert.Equal(page, Play.Scene);
		}
	}

	[Fact]
	public void MenuFadesTheWhiteOutLinearlyAndAppliesTheSavedSound()
	{
		Play.Reset();
		PlayerPrefs.SetString("Sound", "Off");
		UnityHost.Open("Menu");
		// Saved Off mutes from the opening; alpha near 0.5 after one second is halfway through the
		// linear fade.
		Assert.Equal(0f, AudioListener.volume);
		UnityHost.Run(1f);
		Assert.Equal(0.5f, Play.Get<GUITexture>("WhiteBG").color.a, 1);
	}

	[Fact]
	public void SplashPlaysMillionsMovieOverBribeviasAndNoneWithoutFlags()
	{
		foreach (bool flags in new[] { true, false })
		{
			Play.Open("Menu");
			MovieSplashRenlatia splash = Play.Get<MovieSplashRenlatia>("MovieSplash");
			// Flags are set before the first frame, when Start runs: with both true only the
			// Millionanimation movie plays, with both false none.
			splash.isMillionGames = splash.isBribeviaGames = flags;
			UnityHost.Frame();
			Assert.Equal(flags ? new[] { "movie: Millionanimation.mp4" } : new string[0], UnityHost.Log.Where(l => l.StartsWith("movie")));
		}
	}

	[Fact]
	public void SettingsSlidesInOpensMoreGamesAndGoesHome()
	{
		Play.Open("Settings");
		UnityHost.Run(2.2f);
		Assert.Equal(0.375f, Play.Obj("Home").transform.position.x, 3);
		Assert.Equal(0.625f, Play.Obj("mGames").transform.position.x, 3);
		Assert.Equal(0.865f, Play.Obj("settingTitle").transform.position.y, 3);
		Play.Tap("mGames");
		Assert.Equal(1, Play.Count("open URL: market://search?q=pub:Sample Studio Games"));
		// Home switches to Menu with no delay.
		Play.Tap("Home");
		Assert.Equal("Menu", Play.Scene);
	}

	[Fact]
	public void SoundToggleStartsOnAtFirstLaunchFlipsOnATapAndIsKept()
	{
		Play.Open("Settings");
		UnityHost.Run(2.2f);
		GUITexture sound = Play.Get<GUITexture>("Sound");
		// With no prefs stored this is a first launch, so the toggle starts On; each tap flips
		// volume, texture and the saved string, and reopening Settings keeps Off.
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("SoundOn", sound.texture.name);
		Play.Tap("Sound");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("SoundOff", sound.texture.name);
		UnityHost.Open("Settings");
		UnityHost.Run(2.2f);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("SoundOff", Play.Get<GUITexture>("Sound").texture.name);
		Play.Tap("Sound");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void SoundToggleKeepsAStoredOffAfterTheFirstLaunch()
	{
		Play.Reset();
		// OneTimeSoundCheck at 1 marks the first launch as done, so the stored Off is kept instead
		// of reset to On.
		PlayerPrefs.SetInt("OneTimeSoundCheck", 1);
		PlayerPrefs.SetString("Sound", "Off");
		UnityHost.Open("Settings");
		UnityHost.Frame();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal("SoundOff", Play.Get<GUITexture>("Sound").texture.name);
	}

	[Fact]
	public void StoreAsksBillingForEachButtonsProductAndHidesTheUnlockOnceAllLevelsAreOpen()
	{
		Play.Open("Store");
		UnityHost.Frame();
		// btn1 to btn6 map in order to these products; unpaid, each tap logs one line, six in all,
		// and no level unlocks.
		string[] skus = { "coins_small", "coins_medium", "coins_large", "coins_huge", "remove_ads", "unlock_all_levels" };
		for (int i = 0; i < 6; i++)
		{
			Play.Tap("btn" + (i + 1));
			Assert.Equal(1, Play.Count("purchase " + skus[i] + ": not paid"));
		}
		Assert.Equal(6, UnityHost.Log.Count(l => l.StartsWith("purchase")));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalUnlockedlevels"));
		Play.Reset();
		// With all 15 levels unlocked, btn6 is hidden after the first frame.
		PlayerPrefs.SetInt("TotalUnlockedlevels", 15);
		UnityHost.Open("Store");
		UnityHost.Frame();
		Assert.False(Play.Obj("btn6").activeSelf);
	}

	[Fact]
	public void LoadingTurnsTheSpinnerEveryPointFourSecondsAndOpensLevelToGoAfterOne()
	{
		Play.Reset();
		Loading.LevelToGo = "Level3";
		UnityHost.Open("Loading");
		GUITexture loader = Play.Get<GUITexture>("Loader");
		// The first frame already shows Loader2; the image advances every 0.4 s, and Level3 opens
		// between 0.96 and 1.02 s after that frame.
		UnityHost.Frame();
		Assert.Equal("Loader2", loader.texture.name);
		UnityHost.Run(0.4f);
		Assert.Equal("Loader3", loader.texture.name);
		UnityHost.Run(0.4f);
		Assert.Equal("Loader4", loader.texture.name);
		UnityHost.Run(0.16f);
		Assert.Equal("Loading", Play.Scene);
		UnityHost.Run(0.06f);
		Assert.Equal("Level3", Play.Scene);
	}

	[Fact]
	public void LoadingWrapsToTheFirstImageAfterFourAndStaysWhenTheLevelIsUnknown()
	{
		Play.Reset();
		Loading.LevelToGo = "Nowhere";
		UnityHost.Open("Loading");
		// Loader2, 3 at 0.4, 4 at 0.8, then a wrap to Loader1 at 1.2; the unknown level logs an
		// error and the scene stays.
		UnityHost.Run(1.3f);
		Assert.Equal("Loader1", Play.Get<GUITexture>("Loader").texture.name);
		Assert.Equal("Loading", Play.Scene);
		Assert.Contains(UnityHost.Log, l => l.StartsWith("Error: Level 'Nowhere'"));
	}

	[Fact]
	public void LevelSelectUnlocksLevelOneOpensUnlockedLevelsOnlyAndGoesHome()
	{
		Play.Open("VehicleSel");
		UnityHost.Run(2f);
		// With nothing saved one level is unlocked; locked Level2 logs store and stays, Level1
		// goes to Loading and saves Level 1.
		Assert.Equal(1, PlayerPrefs.GetInt("TotalUnlockedlevels"));
		Assert.True(Play.Get<GUITexture>("LevelLock2").enabled);
		Play.Tap("Level2");
		UnityHost.Frame();
		Assert.Equal(1, Play.Count("store"));
		Assert.Equal("VehicleSel", Play.Scene);
		Play.Tap("Level1");
		UnityHost.Frame();
		Assert.Equal("Loading", Play.Scene);
		Assert.Equal("Level1", Loading.LevelToGo);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		UnityHost.Open("VehicleSel");
		UnityHost.Run(2f);
		Play.Tap("HomeBtn");
		UnityHost.Frame();
		Assert.Equal("Menu", Play.Scene);
	}

	[Fact]
	public void LevelSelectStillSlidesInAndOpensLevelFifteenOnceAllLevelsAreCleared()
	{
		Play.Reset();
		PlayerPrefs.SetInt("TotalUnlockedlevels", 15);
		UnityHost.Open("Level15");
		UnityHost.Frame();
		NewGameMangerScript manager = Play.Get<NewGameMangerScript>("GameManager");
		// Meeting the target finishes Level15 and raises the count to 16, past the last level;
		// level select must still open Level15 and log no exception.
		manager.SalesFinihed = manager.TargetSale;
		UnityHost.Run(3f);
		Assert.Equal(16, PlayerPrefs.GetInt("TotalUnlockedlevels"));
		Play.Tap("LCContinueBtn");
		UnityHost.Run(2f);
		Assert.Equal("VehicleSel", Play.Scene);
		Play.Tap("Level15");
		UnityHost.Frame();
		Assert.Equal("Level15", Loading.LevelToGo);
		UnityHost.Run(1.1f);
		Assert.Equal("Level15", Play.Scene);
		UnityHost.Open("VehicleSel");
		UnityHost.Run(2f);
		Assert.False(Play.Get<GUITexture>("LevelLock15").enabled);
		Play.Tap("HomeBtn");
		UnityHost.Frame();
		Assert.Equal("Menu", Play.Scene);
		Assert.DoesNotContain(UnityHost.Log, l => l.Contains("Exception"));
	}
}
