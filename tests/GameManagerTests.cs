/*
 * These tests play the Level2 and Level3 scenes through the pause panel, the level-complete panel
 * and the time-up fail panel. They check which objects are active, the time scale, the PlayerPrefs
 * totals, the lines printed for URLs, ads and shares, and the scene that each button loads. Open
 * and Pause wrap a scene load or a pause tap in enough run time for the scene to settle before the
 * next tap.
 */
using UnityEngine;
using Xunit;

/// <summary>The delivery levels with GameManager's HUD, which sits on the player's body.</summary>
public class GameManagerTests
{
	/// <summary>
	/// The component is looked up again on each use, so after a reload it gives the new scene's
	/// instance rather than one from a scene that is gone.
	/// </summary>
	static GameManager Manager { get { return Play.Get<GameManager>("tricycle_brub_modified"); } }

	static void Open(string scene)
	{
		Play.Open(scene, true);
		UnityHost.Run(0.5f);
	}

	static void Pause()
	{
		Play.Tap("PauseHUD");
		UnityHost.Run(1f);
	}

	[Fact]
	public void PauseStopsTimeAndOffersMoreGamesResumeRestartSettingsAndHome()
	{
		Open("Level2");
		Assert.Equal("Sell 4 Teas", Play.Get<GUIText>("TaskText").text);
		Pause();
		Assert.True(Play.Obj("PParent").activeSelf);
		Assert.False(Play.Obj("inGame").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Play.Tap("PMgames");
		Assert.Equal(1, Play.Count("open URL: market://search?q=pub:Sample Studio"));
		Play.Tap("PResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Play.Obj("inGame").activeSelf);
		UnityHost.Run(0.2f);
		// Resuming must run in real time: 0.2 seconds after the tap, PHome has to be at y -0.4
		// already.
		Assert.Equal(-0.4f, Play.Obj("PHome").transform.position.y, 3);
		// Resume is tapped here only 0.3 seconds into the pause, before it settles; after another
		// full second the game must still not fall back into the paused state.
		Play.Tap("PauseHUD");
		UnityHost.Run(0.3f);
		Play.Tap("PResume");
		UnityHost.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Pause();
		GameObject before = Play.Obj("tricycle_brub_modified");
		Play.Tap("PRestart");
		Assert.Equal("Level2", Play.Scene);
		// Restart has to build the scene anew, so the player object must be a different instance.
		Assert.NotSame(before, Play.Obj("tricycle_brub_modified"));
		UnityHost.Run(0.5f);
		Pause();
		Play.Tap("PSettings");
		Assert.Equal("Settings", Play.Scene);
		UnityHost.Run(2f);
		Play.Tap("Home");
		Assert.Equal("Menu", Play.Scene);
		Open("Level2");
		Pause();
		Play.Tap("PHome");
		Assert.Equal("Menu", Play.Scene);
	}

	[Fact]
	public void ReachingTheTargetHidesTheControlsAndShowsTheCompletePanelWithItsButtons()
	{
		Open("Level3");
		// TodaySale is set before the target is reached because it is the amount that gets banked:
		// 30 goes into a TotalMoney that starts at 0.
		PlayerPrefs.SetInt("TodaySale", 30);
		Manager.SalesFinihed = Manager.TargetSale;
		UnityHost.Frame();
		Assert.False(Play.Obj("LeftBtn").activeSelf);
		Assert.Equal(30, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, PlayerPrefs.GetInt("TotalUnlockedlevels"));
		UnityHost.Run(3f);
		Assert.True(Play.Obj("LCParent").activeSelf);
		Assert.Equal("Money Earned  : 30", Play.Get<GUIText>("LCMoney").text);
		Assert.Equal(1, Play.Count("ad: LEVEL_FAIL"));
		Assert.DoesNotContain(UnityHost.Log, l => l.StartsWith("Error"));
		Play.Tap("LCFb");
		Play.Tap("LCTwtr");
		Assert.Equal(2, Play.Count("share: open the share sheet"));
		Play.Tap("LCStore");
		Assert.Equal("Store", Play.Scene);
		// Every tap here leaves the level, so each remaining button gets a freshly opened Level3
		// and its own completion.
		foreach (string[] button in new[] { new[] { "LCNext", "VehicleSel" }, new[] { "LCHome", "Menu" } })
		{
			Open("Level3");
			Manager.SalesFinihed = Manager.TargetSale;
			UnityHost.Run(3f);
			Play.Tap(button[0]);
			Assert.Equal(button[1], Play.Scene);
		}
	}

	[Fact]
	public void TimeUpShowsTheFailPanelBanksTheMoneyAndHidesTheControls()
	{
		Open("Level3");
		PlayerPrefs.SetInt("TodaySale", 20);
		// With 0.05 seconds left, the timer runs out within the first frames of the one-second
		// run.
		TimeManager.guiTime = 0.05f;
		UnityHost.Run(1f);
		Assert.True(Play.Obj("LFParent").activeSelf);
		Assert.False(Play.Obj("inGame").activeSelf);
		Assert.False(Play.Obj("LeftBtn").activeSelf);
		Assert.Equal("Money Earned  : 20", Play.Get<GUIText>("LFMoney").text);
		Assert.Equal(20, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, Play.Count("ad: LEVEL_FAIL"));
		Assert.DoesNotContain(UnityHost.Log, l => l.StartsWith("Error"));
		Play.Tap("LFRetry");
		Assert.Equal("Level3", Play.Scene);
	}
}
