/*
 * Builds every scene of the game in code and registers each builder in UnityHost.Scenes, whose
 * Open runs it while Awake is held back and then wakes the active objects. A builder makes objects
 * with Obj and lays out GUITextures and GUITexts from "Name x y width height; ..." strings. It
 * then calls Bind to fill a script's empty public GameObject, GUITexture and GUIText fields from
 * objects of the same name, and assigns the rest directly or with Set. Bind and Enable search the
 * whole scene by name and take the first match, so layouts have to exist before Bind, and an
 * earlier object of a name shadows a later one. The fifteen level scenes share one builder and
 * differ by level number and by which HUD script it creates.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code because the engine's scene files can't be written here. Each
/// builds the objects, components and inspector values its scripts look up or read. Positions of
/// GUI elements are in screen units (0..1); sizes in pixels of the 1280 x 800 design screen.
/// </summary>
public static class Scenes
{
	/// <summary>Fills the host's scene table; with gameManagerHud the levels use GameManager's HUD
	/// instead of NewGameMangerScript's.</summary>
	public static void Register(bool gameManagerHud)
	{
		UnityHost.Scenes["Menu"] = Menu;
		UnityHost.Scenes["Settings"] = SettingsScene;
		UnityHost.Scenes["Store"] = Store;
		UnityHost.Scenes["Loading"] = LoadingScene;
		UnityHost.Scenes["VehicleSel"] = VehicleSel;
		// Each level gets its own copy of i: the for variable is a single variable shared by all
		// the delegates, so capturing it directly would make every scene build level 16.
		for (int i = 1; i <= 15; i++)
		{
			int level = i;
			// The host's table ignores case, so "level3" opens Level3 as well.
			UnityHost.Scenes["Level" + level] = delegate { Level(level, gameManagerHud); };
		}
	}

	static void Menu()
	{
		GameObject camera = Camera();
		camera.transform.position = new Vector3(224.817f, 32.092f, 311.635f);
		MainMenu menu = Obj("MainMenu", null).AddComponent<MainMenu>();
		// Entries whose x or y lies outside 0..1, such as the titles and buttons here, start off
		// the screen, and Tap refuses them while they stay there.
		Textures(menu.gameObject, "WhiteBG .5 .5 1280 800; delivery_Title -.5 .72 400 90; girl_Title 1.5 .6 300 90;"
			+ "iceCream_Title .5 1.3 500 110; PlayButton .5 -.5 200 90; Settings .3 -.5 150 80; Store .7 -.5 150 80");
		GameObject.Find("WhiteBG").guiTexture.color = Color.white;
		Bind(menu);
		menu.originalCamera = camera;
		Obj("MovieSplash", null).AddComponent<MovieSplashRenlatia>().isMillionGames = true;
	}

	static void SettingsScene()
	{
		Camera();
		Settings settings = Obj("Settings", null).AddComponent<Settings>();
		Textures(settings.gameObject, "BG .5 -.5 1280 800; settingTitle .5 1.5 400 100; copyRight -.5 .1 500 40;"
			+ "Home -.5 .5 120 120; Sound -.5 .5 120 120; mGames -.5 .5 120 120");
		Bind(settings);
		// Sound is filled by Bind from the object named Sound, so this call has to come after
		// Bind.
		SoundButton(settings.Sound);
	}

	static void Store()
	{
		Camera();
		JStore store = Obj("JStore", null).AddComponent<JStore>();
		Textures(store.gameObject, "StoreBG .5 .5 1280 800; btn1 .25 .6 200 120; btn2 .5 .6 200 120; btn3 .75 .6 200 120;"
			+ "btn4 .25 .3 200 120; btn5 .5 .3 200 120; btn6 .75 .3 200 120");
		Bind(store);
		// No object is named storeObj, so Bind leaves this field empty and it is set here to the
		// store's own object.
		store.storeObj = store.gameObject;
		// Six product ids, one for each of btn1 to btn6.
		Obj("IGamesInApps", null).AddComponent<IGamesInApps>().allSkus = new[] {
			"coins_small", "coins_medium", "coins_large", "coins_huge", "remove_ads", "unlock_all_levels" };
	}

	static void LoadingScene()
	{
		Camera();
		Loading loading = Obj("Loading", null).AddComponent<Loading>();
		Textures(loading.gameObject, "BG .5 .5 1280 800; Loader .5 .3 128 128");
		Texts(loading.gameObject, "TaskText .5 .6; taskTitle .5 .7");
		Bind(loading);
		loading.LoaderImg = Enumerable.Range(1, 4).Select(i => Image("Loader" + i, 128, 128)).ToArray();
		// Loader was filled by Bind, so it starts by showing the first of the four frames, Loader1
		// to Loader4.
		loading.Loader.texture = loading.LoaderImg[0];
	}

	static void VehicleSel()
	{
		Camera();
		LevelSelection selection = Obj("LevelSelection", null).AddComponent<LevelSelection>();
		Textures(selection.gameObject, "BG .5 -.5 1280 800; title .5 1.3 500 100; HomeBtn .06 1.2 80 80");
		// Textures returns the last texture it makes, so a one-entry layout yields exactly that
		// texture: fifteen Level buttons, and fourteen locks numbered 2 to 15, which leaves Level1
		// without a lock.
		selection.Level = Enumerable.Range(1, 15).Select(i => Textures(selection.gameObject, "Level" + i + " -.5 .5 120 100")).ToArray();
		selection.LevelLock = Enumerable.Range(2, 14).Select(i => Textures(selection.gameObject, "LevelLock" + i + " -.5 .5 50 60")).ToArray();
		selection.stars = new GUITexture[0];
		Bind(selection);
	}

	/// <summary>A delivery level: the player, its HUD, the timer, stops, props, track and AI cars.</summary>
	static void Level(int level, bool gameManagerHud)
	{
		Camera();
		GameObject player = Obj("tricycle_brub_modified", null);
		player.transform.position = new Vector3(0, 0.5f, 0);
		player.AddComponent<Rigidbody>();
		AntiRollBar bar = player.AddComponent<AntiRollBar>();
		bar.WheelL = Wheel("WheelL", player, -0.4f, 0.4f);
		bar.WheelR = Wheel("WheelR", player, 0.4f, 0.45f);
		// Each part gets a renderer whose material is named after it, such as JackDress1.
		foreach (string part in new[] { "JackDress", "JackCap", "CycleTex" })
			Obj(part, player).AddComponent<Renderer>().material = new Material { name = part + "1" };
		GameObject[] front = Enumerable.Range(1, 5).Select(i => Obj("Front" + i, player)).ToArray();
		GameObject[] body = Enumerable.Range(1, 5).Select(i => Obj("Body" + i, player)).ToArray();
		GameObject controls = Obj("Controls", null);
		Textures(controls, "LeftBtn .08 .12 100 100; RightBtn .2 .12 100 100; BrakeBtn .8 .12 100 100; AccelBtn .92 .12 100 100");
		GUITexture[] buttons = controls.GetComponentsInChildren<GUITexture>();
		player.AddComponent<DrivingControls>().MobileButtons = buttons;
		GameObject gameM = Obj("GameM", null);

		// With GameManager's HUD, the manager sits on the player and its HUD lives under GameM;
		// otherwise NewHud hides GameM and builds a separate GameManager object.
		MonoBehaviour hud = gameManagerHud ? (MonoBehaviour)GameManagerHud(level, player, gameM) : NewHud(level, gameM, buttons);
		// GameObject.Find sees only active objects; the player's parts are active, so the HUD gets
		// the renderer of each part.
		foreach (string field in new[] { "JackDress", "JackCap", "CycleTex" })
			Set(hud, field, GameObject.Find(field).renderer);
		// The two HUD scripts spell this field differently, and Set looks fields up by their exact
		// name.
		Set(hud, gameManagerHud ? "JacKDressMat" : "JackDressMat", Materials("Dress"));
		Set(hud, "JackCapMat", Materials("Cap"));
		Set(hud, "CycleTexMat", Materials("Cycle"));
		Set(hud, "FrontParts", front);
		Set(hud, "BodyParts", body);
		// The sales target grows with the level: Level5 asks for 7.
		Set(hud, "TargetSale", level + 2);
		// Only the first level gets the help screen and its Start button.
		if (level == 1)
			Textures(null, "Help .5 .5 1280 800; Start .5 .2 192 80");

		Texts(null, "TimerText .84 .953");
		TimeManager timer = Obj("TimeManager", null).AddComponent<TimeManager>();
		timer.TimeSkin = new GUISkin { name = "TimeSkin" };
		timer.GameM = gameM;

		Stop("Stop1", new Vector3(0, 0, 15));
		Stop("Stop2", new Vector3(60, 0, 40));
		Obj("Windmill", null).AddComponent<Rotation>();
		Obj("SwarmCenter", null).AddComponent<SwarmCenter>().speed = 45;
		Obj("Tree", null).AddComponent<Tree>();
		Obj("TextureOverlay", null).AddComponent<TextureOverlay>().OverlayTexture = Image("Vignette", 256, 128);
		GameObject track = Obj("Track", null);
		Color[] colours = { Color.red, Color.yellow, Color.green, Color.blue };
		// Four markers lie on a line at z 30 and x 0, 20, 40 and 60, coloured red, yellow, green
		// and blue; only the first has show set.
		for (int i = 0; i < colours.Length; i++)
		{
			GameObject marker = Obj("Track_" + (i + 1), track);
			marker.transform.position = new Vector3(20 * i, 0, 30);
			marker.AddComponent<Renderer>().sharedMaterial = new Material { name = "Track" + (i + 1), color = colours[i] };
			marker.AddComponent<DrawLineToNext>().show = i == 0;
		}
		Obj("AICar", null).AddComponent<AIDriver>().useObstacleAvoidance = true;
		// Find works right after creation because AICar is active; each view point is made a child
		// of its car.
		Obj("ViewPoint1", GameObject.Find("AICar")).transform.position = new Vector3(5, 1, 50);
		Obj("AICar2", null).AddComponent<AIDriverController>().useObstacleAvoidance = true;
		Obj("ViewPoint2", GameObject.Find("AICar2")).transform.position = new Vector3(-5, 1, 70);
		foreach (string viewPoint in new[] { "ViewPoint1", "ViewPoint2" })
			GameObject.Find(viewPoint).AddComponent<ViewPointBehaviour>();
	}

	static NewGameMangerScript NewHud(int level, GameObject gameM, GUITexture[] buttons)
	{
		// In this HUD, GameM stays inactive; Level still hands it to the timer.
		gameM.SetActive(false);
		NewGameMangerScript manager = Obj("GameManager", null).AddComponent<NewGameMangerScript>();
		// There are four groups: the in-game HUD, the pause screen, level complete and level fail.
		GameObject ingame = Obj("Ingame", manager.gameObject), pause = Obj("PParent", manager.gameObject);
		GameObject complete = Obj("LCParent", manager.gameObject), fail = Obj("LFParent", manager.gameObject);
		Textures(ingame, "PauseBtn .95 .9 80 80; Choco .04 .92 60 60; Choco_shadow .04 .915 60 60; CoolBarFrame .16 .92 220 40;"
			+ "CoolBar .16 .92 200 30; PinkClock .78 .92 60 60; ClockShadow .78 .915 60 60; TimerFrame .84 .92 140 50;"
			+ "Targeticecream .58 .92 60 60; TargetFrame .64 .92 120 50; CoinsBag .38 .92 60 60; CoinsFrame .44 .92 120 50;"
			+ "taskFrame .5 .6 544 72; FreezNow .5 .75 568 52; CoolingDown .5 .75 412 90; helpBox .5 .45 600 160;"
			+ "hand_top_left .12 .8 60 60; hand_top_right .62 .8 60 60; hand_bottom_left .12 .25 60 60; hand_bottom_right .86 .25 60 60");
		Texts(ingame, "TargetText .64 .92; TaskText .5 .6; AlertText .5 .7; InGameCoinText .44 .92; helpText .5 .45;"
			+ "ColdLevelText .2 .92; SalesText .66 .92");
		// Pause items start at x 1.5 and the complete and fail screens at y -1, all off the
		// screen.
		Textures(pause, "PCloseBtn 1.5 .7 70 70; PRetryBtn 1.5 .7 160 80; PHomeBtn 1.5 .7 160 80; PSoundOnBtn 1.5 .7 100 100;"
			+ "PMoreGameBtn 1.5 .7 100 100; PPauseTitle 1.5 .7 300 80; PPauseBox 1.5 .7 600 560; PIceCreamShine 1.5 .7 200 200;"
			+ "PRadialShine 1.5 .7 400 400");
		Textures(complete, "LCBG .5 -1 1280 800; LCHomeBtn .5 -1 90 90; LCContinueBtn .5 -1 180 80; LCRetryBtn .5 -1 180 80;"
			+ "LCShareBtn .5 -1 160 70; LCnoofsales .5 -1 200 50; LCcoinsEarned .5 -1 200 50; LCRadialshine .5 -1 400 400;"
			+ "LCBasicCoin .5 -1 60 60; LCSpecialsparcles .5 -1 100 100; LCheadline .5 -1 400 80");
		Texts(complete, "salesText .45 .475; CoinsText .45 .4");
		manager.LCStars = Enumerable.Range(1, 3).Select(i => Textures(complete, "LCStars" + i + " .5 -1 300 90")).ToArray();
		manager.LCWordings = Enumerable.Range(1, 3).Select(i => Textures(complete, "LCWordings" + i + " .5 -1 300 60")).ToArray();
		// Stars and wordings start inactive, so GameObject.Find no longer sees them, though Bind
		// and Enable, which search all scene objects, still do.
		foreach (GUITexture mark in manager.LCStars.Concat(manager.LCWordings))
			mark.gameObject.SetActive(false);
		Textures(fail, "LFBG .5 -1 1280 800; LFHomeBtn .5 -1 90 90; LFRetryBtn .5 -1 180 80; LFRadialShine .5 -1 400 400;"
			+ "LFTimeUP .5 -1 300 80; LFPinkClock .5 -1 80 80; LFnoofSales .5 -1 200 50; LFCoinsEarned .5 -1 200 50;"
			+ "LFCSpecialSparcles .5 -1 100 100; LFBasicCoin .5 -1 60 60");
		Texts(fail, "SalesTextLF .45 .475; CoinsTextLF .45 .4");
		// Bind runs after every layout above so that all same-named objects exist; it skips
		// arrays, which are set by hand.
		Bind(manager);
		// Image returns a Texture, so each one is cast to Texture2D for this array.
		manager.RadialTextures = Enumerable.Range(1, 4).Select(i => (Texture2D)Image("Radial" + i, 400, 400)).ToArray();
		manager.MobileButtons = buttons;
		// Enable searches all scene objects, inactive ones included, and its First throws if no
		// object has the name.
		foreach (string hidden in new[] { "taskFrame", "TaskText", "FreezNow", "CoolingDown", "AlertText" })
			Enable(hidden, false);
		// The help box, its text and the four hands are shown only on level 1.
		foreach (string help in new[] { "helpBox", "helpText", "hand_top_left", "hand_top_right", "hand_bottom_left", "hand_bottom_right" })
			Enable(help, level == 1);
		SoundButton(manager.PSoundOnBtn);
		return manager;
	}

	/// <summary>GameManager sits on the player's body and finds its HUD by name under GameM.</summary>
	static GameManager GameManagerHud(int level, GameObject player, GameObject gameM)
	{
		GameManager manager = player.AddComponent<GameManager>();
		manager.GameManger = gameM;
		manager.LCAudio = new AudioClip { name = "LevelComplete" };
		GameObject ingame = Obj("inGame", gameM), pause = Obj("PParent", gameM);
		GameObject complete = Obj("LCParent", gameM), fail = Obj("LFParent", gameM);
		Textures(ingame, "TimerBG .79 .896 168 56; DollerBG .67 .887 144 76; FreezNow .3 .75 568 52; CoolingDown .34 .7 412 90;"
			+ "TaskBG .29 .6 544 72; PauseHUD .93 .87 72 76; CoolBar .06 .882 360 68; CoolBarFrame .01 .89 416 68");
		Texts(ingame, "CooldLevel .02 .88; SalesText .714 .954; TaskText .5 .645; AlertText .5 .55");
		// Entries at 0 0 sit centred on the bottom-left corner of the screen.
		Textures(pause, "PBG .24 -1.4 694 580; PHome 0 0 218 84; PResume 0 0 43 43; PStore .3 .25 150 84; PSettings .3 .4 150 84;"
			+ "PRestart 0 0 218 84; PMgames 0 0 218 84; PSound 0 0 218 84");
		Textures(complete, "LCNext 0 0 192 80; LCFb 0 0 82 87; LCFMsg 0 0 82 87; LCWapp 0 0 82 87; LCTwtr 0 0 82 87;"
			+ "LCBG 0 0 1280 800; LCHome 0 0 82 87; LCStore 0 0 82 87; LCLdb 0 0 82 87; LCmGames 0 0 82 87; LCAcheive 0 0 82 87");
		Texts(complete, "LCMoney .5 .6; LCTotalSales .5 .68");
		Textures(fail, "LFRetry 0 0 252 108; LFBG 0 0 1280 800; LFHome 0 0 82 87; LFStore 0 0 64 64; LFmGames 0 0 82 87;"
			+ "LFAcheive 0 0 64 64; LFShare 0 0 64 64");
		Texts(fail, "LFMoney .5 .6; LFTotalSales .5 .68");
		foreach (string hidden in new[] { "FreezNow", "CoolingDown", "AlertText" })
			Enable(hidden, false);
		// This is found with GameObject.Find, which needs PSound to be active; GameM is active in
		// this HUD.
		SoundButton(GameObject.Find("PSound").guiTexture);
		return manager;
	}

	static void Stop(string name, Vector3 position)
	{
		GameObject stop = Obj(name, null);
		stop.transform.position = position;
		Deliver deliver = stop.AddComponent<Deliver>();
		// Each stop gets two customers, each placed 2 units along x from it, with four named clips
		// of the given lengths.
		deliver.Customers = Enumerable.Range(1, 2).Select(i => Obj(name + "_Customer" + i, stop)).ToArray();
		foreach (GameObject customer in deliver.Customers)
		{
			customer.transform.position = position + new Vector3(2, 0, 0);
			Animation clips = customer.AddComponent<Animation>();
			clips.AddClip("Call", 1f);
			clips.AddClip("Appreciate", 1.5f);
			clips.AddClip("CycleHit", 1.2f);
			clips.AddClip("Reject", 1f);
		}
	}

	static GameObject Camera()
	{
		GameObject camera = Obj("Main Camera", null);
		// The tag lets FindWithTag("MainCamera") find this camera; every scene builder starts by
		// making it.
		camera.tag = "MainCamera";
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static GameObject Obj(string name, GameObject parent)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	static WheelCollider Wheel(string name, GameObject player, float x, float y)
	{
		WheelCollider wheel = Obj(name, player).AddComponent<WheelCollider>();
		wheel.transform.position = new Vector3(x, y, 0);
		wheel.radius = 0.3f;
		wheel.suspensionDistance = 0.2f;
		return wheel;
	}

	static Texture Image(string name, int width, int height) { return new Texture2D(width, height) { name = name }; }

	static Material[] Materials(string prefix)
	{
		Color[] colours = { Color.red, Color.blue, Color.green, Color.yellow, Color.cyan };
		// Five materials: Materials("Cap") gives Cap1 red, Cap2 blue, Cap3 green, Cap4 yellow and
		// Cap5 cyan.
		return colours.Select((c, i) => new Material { name = prefix + (i + 1), color = c }).ToArray();
	}

	/// <summary>"Name x y width height; ..." makes centred GUITextures; returns the last one.</summary>
	static GUITexture Textures(GameObject parent, string layout)
	{
		GUITexture texture = null;
		foreach (string[] w in Entries(layout))
		{
			texture = Obj(w[0], parent).AddComponent<GUITexture>();
			// For example, "PlayButton .5 -.5 200 90" gives position (.5, -.5) and pixelInset
			// (-100, -45, 200, 90), which centres a 200 x 90 texture on that point.
			texture.transform.position = new Vector3(Number(w[1]), Number(w[2]), 0);
			texture.pixelInset = new Rect(-Number(w[3]) / 2, -Number(w[4]) / 2, Number(w[3]), Number(w[4]));
			texture.texture = Image(w[0], (int)Number(w[3]), (int)Number(w[4]));
		}
		// Returns null for a layout with no entries.
		return texture;
	}

	/// <summary>"Name x y; ..." makes GUITexts.</summary>
	static void Texts(GameObject parent, string layout)
	{
		foreach (string[] w in Entries(layout))
			Obj(w[0], parent).AddComponent<GUIText>().transform.position = new Vector3(Number(w[1]), Number(w[2]), 0);
	}

	static string[][] Entries(string layout)
	{
		// Empty pieces are dropped, so a trailing ";" or doubled spaces do no harm; layouts joined
		// from several literals still need a ";" at each join, as the ones here have.
		return layout.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
			.Select(e => e.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
	}

	/// <summary>
	/// Invariant culture makes "." the decimal point whatever the system locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Enable(string name, bool enabled)
	{
		GameObject o = UnityHost.SceneObjects.First(g => g.name == name);
		// A GUITexture is preferred; an object with neither component throws on guiText.
		if (o.guiTexture != null)
			o.guiTexture.enabled = enabled;
		else
			o.guiText.enabled = enabled;
	}

	static void SoundButton(GUITexture button)
	{
		SoundOnOff sound = button.gameObject.AddComponent<SoundOnOff>();
		sound.onTexture = Image("SoundOn", 120, 120);
		sound.OffTexture = Image("SoundOff", 120, 120);
	}

	/// <summary>Wires the script's GUI and object fields to the scene's objects of the same name,
	/// as the inspector does.</summary>
	static void Bind(MonoBehaviour script)
	{
		// Only public instance fields are filled, and only those still null, so values set before
		// Bind survive; a field whose name matches no object is skipped.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			GameObject o = UnityHost.SceneObjects.FirstOrDefault(g => g.name == field.Name);
			if (o == null || field.GetValue(script) != null)
				continue;
			// GUITexture and GUIText are fetched by type name through GetComponent(string); fields
			// of other types, arrays included, are left alone.
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, o);
			else if (field.FieldType == typeof(GUITexture) || field.FieldType == typeof(GUIText))
				field.SetValue(script, o.GetComponent(field.FieldType.Name));
		}
		// Scripts with a ScreenWidth field get the 1280 x 800 design size; such a script must also
		// have ScreenHeight, or the next line throws.
		FieldInfo width = script.GetType().GetField("ScreenWidth");
		if (width != null)
		{
			width.SetValue(script, 1280f);
			script.GetType().GetField("ScreenHeight").SetValue(script, 800f);
		}
	}

	static void Set(object script, string field, object value)
	{
		// GetField finds only public fields here, and a missing name leaves it null, so SetValue
		// throws a NullReferenceException.
		script.GetType().GetField(field).SetValue(script, value);
	}
}
