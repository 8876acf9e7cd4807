/*
 * These tests play the levels run by NewGameMangerScript and check the static TimeManager timer.
 * They cover vehicle choice, melting of the cold level, the freeze prompt, the pause, complete and
 * fail panels, star bands and the time limit of each level. Tests that need saved values call
 * Play.Reset, set PlayerPrefs and only then open the scene, so the scene's start-up reads those
 * values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The delivery levels with NewGameMangerScript's HUD, and the timer.</summary>
public class LevelTests
{
	static NewGameMangerScript Manager { get { return Play.Get<NewGameMangerScript>("GameManager"); } }

	/// <summary>
	/// Meeting the target by hand stands in for selling; one frame lets the manager react to it.
	/// </summary>
	static void Reach()
	{
		Manager.SalesFinihed = Manager.TargetSale;
		UnityHost.Frame();
	}

	[Fact]
	public void LevelShowsTheChosenVehicleMeltsAtItsRateAndShowsTheTask()
	{
		Play.Reset();
		PlayerPrefs.SetInt("SelectedCycle", 3);
		UnityHost.Open("Level2");
		UnityHost.Frame();
		// Selection 3 must leave exactly Front3 and Body3 active among the Front and Body objects.
		Assert.Equal(new[] { "Front3", "Body3" }, UnityHost.SceneObjects.Where(o => o.activeSelf && (o.name.StartsWith("Front") || o.name.StartsWith("Body"))).Select(o => o.name));
		Assert.Equal("Dress3", Play.Get<Renderer>("JackDress").material.name);
		Assert.Equal("Cap3", Play.Get<Renderer>("JackCap").material.name);
		Assert.Equal("100%", Play.Get<GUIText>("ColdLevelText").text);
		Assert.Equal("0/4", Play.Get<GUIText>("SalesText").text);
		UnityHost.Run(1.1f);
		Assert.Equal("Sell 4 IceCreams", Play.Get<GUIText>("TaskText").text);
		Assert.True(Play.Get<GUITexture>("taskFrame").enabled);
		Assert.Equal(99, Manager.ColdLevel);
		UnityHost.Run(0.6f);
		Assert.Equal(98, Manager.ColdLevel);
		// The cooling bar's width follows the cold level, so 98 of 100 gives 0.98 of the full
		// width.
		Assert.Equal(0.98f * Manager.ColdBarMaxWidth, Play.Get<GUITexture>("CoolBar").pixelInset.width, 2);
		UnityHost.Run(5f);
		Assert.False(Play.Get<GUIText>("TaskText").enabled);
	}

	[Fact]
	public void LevelOneRunsTheTutorialBeforeTheTask()
	{
		Play.Open("Level1");
		UnityHost.Frame();
		Assert.Equal("Your Melting Meter", Play.Get<GUIText>("helpText").text);
		UnityHost.Run(4f);
		Assert.Equal("Your total Money", Play.Get<GUIText>("helpText").text);
		UnityHost.Run(17.1f);
		Assert.Equal("Sell 3 IceCream", Play.Get<GUIText>("TaskText").text);
		Assert.False(Play.Get<GUIText>("helpText").enabled);
		Assert.False(Play.Get<GUITexture>("Help").enabled);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(5, 5)]
	[InlineData(0, 1)]
	public void MeltingTakesOnePointPerCoolingFactorOfTheVehicleAndStopsAtZero(int cycle, int factorIndex)
	{
		Play.Reset();
		PlayerPrefs.SetInt("SelectedCycle", cycle);
		UnityHost.Open("Level3");
		UnityHost.Run(4.9f);
		float rate = Manager.CoolingFactor[factorIndex - 1];
		// The first point goes at about 1.02 seconds and then one point every rate seconds; if the
		// rate were 1, 4.9 seconds would give 100 - (int)(3.88 + 1) = 96.
		Assert.Equal(100 - (int)((4.9f - 1.02f) / rate + 1), Manager.ColdLevel);
		// From 1, two more seconds must stop the level at 0 rather than take it below.
		Manager.ColdLevel = 1;
		UnityHost.Run(2f);
		Assert.Equal(0, Manager.ColdLevel);
	}

	[Theory]
	[InlineData(49, false, true)]
	[InlineData(51, true, false)]
	[InlineData(50, true, true)]
	[InlineData(50, false, false)]
	public void FreezePromptShowsBelowFiftyHidesAboveAndKeepsItsStateAtFifty(int cold, bool before, bool after)
	{
		Play.Open("Level3");
		UnityHost.Frame();
		Manager.ColdLevel = cold;
		Manager.FreezNow.enabled = before;
		UnityHost.Frame();
		Assert.Equal(after, Manager.FreezNow.enabled);
	}

	[Fact]
	public void PauseStopsTimeAfterTheSlideAndOffersCloseSoundMoreGamesRetryAndHome()
	{
		Play.Open("Level2");
		UnityHost.Run(0.5f);
		Play.Tap("PauseBtn");
		Assert.True(Play.Obj("PParent").activeSelf);
		Assert.False(Play.Obj("Ingame").activeSelf);
		Assert.False(Play.Obj("LeftBtn").activeSelf);
		// The panel appears at the tap, but the time scale only reaches 0 once the one-second
		// slide is over.
		UnityHost.Run(1f);
		Assert.Equal(0f, Time.timeScale);
		float left = TimeManager.guiTime;
		// The timer must not move while the game is paused.
		UnityHost.Run(1f);
		Assert.Equal(left, TimeManager.guiTime);
		Play.Tap("PSoundOnBtn");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Play.Tap("PMoreGameBtn");
		Assert.Equal(1, Play.Count("open URL: market://search?q=pub:Sample Studio"));
		Play.Tap("PCloseBtn");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Play.Obj("Ingame").activeSelf);
		Assert.True(Play.Obj("LeftBtn").activeSelf);
		// Close is tapped 0.3 seconds into the slide here; the game must not pause later when the
		// slide would have ended.
		UnityHost.Run(0.5f);
		Play.Tap("PauseBtn");
		UnityHost.Run(0.3f);
		Play.Tap("PCloseBtn");
		UnityHost.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Play.Tap("PauseBtn");
		UnityHost.Run(1f);
		GameObject before = Play.Obj("GameManager");
		Play.Tap("PRetryBtn");
		Assert.Equal("Level2", Play.Scene);
		Assert.NotSame(before, Play.Obj("GameManager"));
		// Retry has to leave the time scale at 1 even though it is tapped while the game is
		// paused.
		Assert.Equal(1f, Time.timeScale);
		UnityHost.Run(0.5f);
		Play.Tap("PauseBtn");
		UnityHost.Run(1f);
		Play.Tap("PHomeBtn");
		Assert.Equal("Menu", Play.Scene);
	}

	[Theory]
	[InlineData(2, 3)]
	[InlineData(5, 5)]
	public void ReachingTheTargetBanksTheMoneyOnceUnlocksOnlyFromTheHighestAndShowsTheCompletePanel(int unlocked, int after)
	{
		Play.Reset();
		PlayerPrefs.SetInt("TotalUnlockedlevels", unlocked);
		PlayerPrefs.SetInt("TotalMoney", 100);
		UnityHost.Open("Level2");
		UnityHost.Frame();
		PlayerPrefs.SetInt("TodaySale", 30);
		Reach();
		Assert.Equal(130, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(after, PlayerPrefs.GetInt("TotalUnlockedlevels"));
		// Once the level is complete, the pause button must not open its panel.
		Play.Tap("PauseBtn");
		Assert.False(Play.Obj("PParent").activeSelf);
		// The complete panel shows up between 1.9 and 2.1 seconds after the target is met.
		UnityHost.Run(1.9f);
		Assert.False(Play.Obj("LCParent").activeSelf);
		UnityHost.Run(0.2f);
		Assert.True(Play.Obj("LCParent").activeSelf);
		Assert.False(Play.Obj("Ingame").activeSelf);
		Assert.False(Play.Obj("LeftBtn").activeSelf);
		Assert.Equal("30", Play.Get<GUIText>("CoinsText").text);
		Assert.Equal(1, Manager.LCStars.Count(s => s.gameObject.activeSelf));
		UnityHost.Run(1f);
		Assert.Equal(1, Play.Count("ad: LEVEL_FAIL"));
		// A time-up after completion must show no fail panel and bank nothing a second time.
		TimeManager.guiTime = 0.01f;
		UnityHost.Run(1f);
		Assert.False(Play.Obj("LFParent").activeSelf);
		Assert.Equal(130, PlayerPrefs.GetInt("TotalMoney"));
		Play.Tap("LCContinueBtn");
		Assert.Equal("VehicleSel", Play.Scene);
	}

	[Fact]
	public void TimeUpShowsTheFailPanelBanksTheMoneyOnceAndBlocksTheComplete()
	{
		Play.Open("Level2");
		UnityHost.Frame();
		PlayerPrefs.SetInt("TodaySale", 20);
		TimeManager.guiTime = 0.05f;
		UnityHost.Run(0.1f);
		Assert.True(Play.Obj("LFParent").activeSelf);
		Assert.False(Play.Obj("Ingame").activeSelf);
		Assert.False(Play.Obj("LeftBtn").activeSelf);
		Assert.Equal(" 20", Play.Get<GUIText>("CoinsTextLF").text);
		Assert.Equal(20, PlayerPrefs.GetInt("TotalMoney"));
		// Meeting the target after the time-up must bring no complete panel and bank nothing more.
		Reach();
		UnityHost.Run(2.5f);
		Assert.False(Play.Obj("LCParent").activeSelf);
		Assert.Equal(20, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal(1, Play.Count("ad: LEVEL_FAIL"));
		Play.Tap("LFHomeBtn");
		Assert.Equal("Menu", Play.Scene);
	}

	[Theory]
	[InlineData(2, 42f, 0)]
	[InlineData(2, 37f, 1)]
	[InlineData(2, 39.5f, 2)]
	[InlineData(15, 210f, 0)]
	[InlineData(1, 5f, 0)]
	[InlineData(16, 5f, 0)]
	public void StarsFollowTheTimeLeftInTheLevelsBands(int level, float timeLeft, int star)
	{
		Play.Open(level == 16 ? "Level15" : "Level" + level);
		UnityHost.Frame();
		// Level is set after the scene opens, so the band used is the one for this number; 16 is
		// checked on Level15's scene. With HelpShowing true, the timer keeps guiTime fixed during
		// the 2.1-second wait.
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetString("HelpShowing", "true");
		TimeManager.guiTime = timeLeft;
		Reach();
		UnityHost.Run(2.1f);
		// Exactly one star and one wording are shown, both at the same index.
		Assert.Equal(new[] { star }, Enumerable.Range(0, 3).Where(i => Manager.LCStars[i].gameObject.activeSelf));
		Assert.Equal(new[] { star }, Enumerable.Range(0, 3).Where(i => Manager.LCWordings[i].gameObject.activeSelf));
	}

	[Theory]
	[InlineData("Level1", 120f)]
	[InlineData("Level15", 245f)]
	public void TimerTakesTheLevelsLimitAndShowsMinutesAndSeconds(string scene, float limit)
	{
		Play.Open(scene);
		UnityHost.Frame();
		// After one frame, guiTime has dropped by exactly one frame step from the level's limit.
		Assert.Equal(limit - UnityHost.FrameStep, TimeManager.guiTime, 3);
		UnityHost.Press(new Vector2(640, 400));
		UnityHost.Frame();
		UnityHost.Release();
		UnityHost.Frame();
		// The press and the release take two more frames, three in all, so touching the screen
		// must not stop the timer.
		Assert.Equal(limit - 3 * UnityHost.FrameStep, TimeManager.guiTime, 3);
		TimeManager.guiTime = 75.52f;
		UnityHost.Frame();
		// 75.52 seconds is 1 minute 15 seconds, and the fraction is dropped from the text.
		Assert.Equal("01:15", Play.Get<GUIText>("TimerText").text);
	}

	[Fact]
	public void TimerGivesLevelsPastFifteenThreeHundredTwentySeconds()
	{
		PlayerPrefs.SetInt("Level", 16);
		// ResetTimer reads Level with no scene open, and any level past 15 gets 320 seconds.
		TimeManager.ResetTimer();
		Assert.Equal(320f, TimeManager.guiTime);
	}

	[Fact]
	public void TimerStopsAtZeroSetsAttackToZeroAndStandsStillDuringHelp()
	{
		Play.Open("Level4");
		UnityHost.Frame();
		PlayerPrefs.SetString("HelpShowing", "true");
		float left = TimeManager.guiTime;
		UnityHost.Run(1f);
		Assert.Equal(left, TimeManager.guiTime);
		PlayerPrefs.SetString("HelpShowing", "false");
		PlayerPrefs.SetInt("Attack", 5);
		TimeManager.guiTime = 0.05f;
		UnityHost.Run(1f);
		// Running out of time must leave the timer at 0, not below it, and set Attack to 0.
		Assert.Equal(0f, TimeManager.guiTime);
		Assert.Equal(0, PlayerPrefs.GetInt("Attack"));
	}
}
