/*
 * Runs one gameplay scene of a timed selling run. It scales every GUITexture from a design
 * resolution to the real screen, reads the level number from the scene name, shows the selected
 * vehicle, and counts ColdLevel down on a repeating timer. Each frame, Update redraws the cold bar
 * and sales counter, turns held mouse input into pause, retry, home and continue actions, and
 * chooses between level complete (SalesFinihed reaches TargetSale) and level fail
 * (TimeManager.guiTime reaches zero). LevelCompleted and LevelFailed keep those two outcomes
 * exclusive and one-shot. Time.timeScale is the shared switch that pause sets to 0 and the exit
 * paths set back to 1, and results persist through PlayerPrefs keys such as TodaySale, TotalMoney,
 * TotalUnlockedlevels and Level.
 */
using UnityEngine;

public class NewGameMangerScript : MonoBehaviour {

	//ui resolution variables
	private float DivideX;
	/// <summary>
	/// Scratch ratios reused for every texture inside the two scaling loops; they hold no state
	/// between calls.
	/// </summary>
	private float DivideY;
	private float DivideWidth;
	private float DivideHeight;
	/// <summary>
	/// Design resolution the pixel insets were authored for; the scaling passes map insets from
	/// this size to Screen.width and Screen.height.
	/// </summary>
	public float ScreenWidth;
	public float ScreenHeight;
	/// <summary>
	/// Filled in Start from the active child GUITextures before scaling, so any value set in the
	/// Inspector is replaced.
	/// </summary>
	public GUITexture[] allTextures;
	
	/// <summary>
	/// Static handle set in Start, so the most recently started instance is the one other scripts
	/// reach.
	/// </summary>
	public static NewGameMangerScript ins;
	/// <summary>
	/// Percentage from 0 to 100 that Start sets to 100, HeatEffect lowers by one per tick, and
	/// Update draws as the cool bar width and the percent label.
	/// </summary>
	public int ColdLevel;
	public GameObject Ingame;
	public GameObject LCParent;
	public GameObject LFParent;
	/// <summary>
	/// Seconds between HeatEffect ticks, indexed by SelectedCycle minus one, so SelectedCycle must
	/// stay within 1 to 5 or Start throws an index error.
	/// </summary>
	public float[] CoolingFactor = {0.4f,0.5f,0.6f,0.6f,0.7f};
	
	//ingame
	public GameObject PParent;
	public GUITexture PauseBtn;
	public GUITexture Choco;
	public GUITexture Choco_shadow;
	public GUITexture CoolBarFrame;
	public GUITexture CoolBar;
	public GUITexture PinkClock;
	public GUITexture ClockShadow;
	public GUITexture TimerFrame;
	public GUITexture Targeticecream;
	public GUITexture TargetFrame;
	public GUITexture CoinsBag;
	public GUITexture CoinsFrame;
	public GUITexture taskFrame;
	public GUITexture FreezNow;
	public GUITexture CoolingDown;
	public GUITexture helpBox;
	
	//gui text
	public GUIText TargetText;
	public GUIText TaskText;
	public GUIText AlertText;
	public GUIText InGameCoinText;
	public GUIText helpText;

	public GUITexture hand_top_left;
	public GUITexture hand_top_right;
	public GUITexture hand_bottom_left;
	public GUITexture hand_bottom_right;
	
	
	/// <summary>
	/// sales variables 
	/// </summary>
	public int CurrentLevel;
	/// <summary>
	/// Sales goal compared against SalesFinihed in Update; a value of 0 would satisfy the
	/// completion test on the first frame.
	/// </summary>
	public int TargetSale;
	/// <summary>
	/// Count of finished sales; other scripts must raise it, because this script only reads it for
	/// the label, the completion test and the summary text.
	/// </summary>
	public int SalesFinihed;
	
	/// <summary>
	/// cycle seletion materials
	/// </summary>
	public Renderer JackDress;
	public Renderer JackCap;
	public Renderer CycleTex;
	/// <summary>
	/// Material arrays share the SelectedCycle minus one indexing used for FrontParts and
	/// BodyParts, so each needs an entry for every selectable cycle.
	/// </summary>
	public Material[] JackDressMat;
	public Material[] JackCapMat;
	public Material[] CycleTexMat;
	/// <summary>
	/// Only the entry at SelectedCycle minus one is left active; Start switches every other entry
	/// off first.
	/// </summary>
	public GameObject[] FrontParts;
	public GameObject[] BodyParts;
	
	//help controls
	public GUITexture HelpBG;
	/// <summary>
	/// On level 1, Start overwrites these by finding the objects named "Help" and "Start", so
	/// Inspector values only matter on other levels.
	/// </summary>
	public GUITexture StartBtn;
	
	public GUIText ColdLevelText;
	public GUIText SalesText;
	
	/// <summary>
	/// Once-only guards: LevelCompleted blocks LevelFail and any second completion, LevelFailed
	/// blocks LevelFail from running twice, and both block the pause button.
	/// </summary>
	private bool LevelCompleted;
	private bool LevelFailed;
	
	/// <summary>
	/// cool Meter 
	/// </summary>
	public float ColdBarMaxWidth;
	
	//pause screen
	public GUITexture PCloseBtn;
	public GUITexture PRetryBtn;
	public GUITexture PHomeBtn;
	public GUITexture PSoundOnBtn;
	public GUITexture PMoreGameBtn;
	public GUITexture PPauseTitle;
	public GUITexture PPauseBox;
	public GUITexture PIceCreamShine;
	public GUITexture PRadialShine;
	/// <summary>
	/// Frames cycled by rotatingRadials onto whichever result or pause panel is showing; an empty
	/// array turns that animation off.
	/// </summary>
	public Texture2D[] RadialTextures;
	
	//level complete
	public GUITexture LCBG;
	public GUITexture LCHomeBtn;
	public GUITexture LCContinueBtn;
	public GUITexture LCRetryBtn;
	public GUITexture LCShareBtn;
	public GUITexture LCnoofsales;
	public GUITexture LCcoinsEarned;
	public GUITexture LCRadialshine;
	public GUITexture LCBasicCoin;
	public GUITexture LCSpecialsparcles;
	public GUITexture LCheadline;
	public GUITexture[] LCStars;
	public GUITexture[] LCWordings;
	public GUIText salesText;
	public GUIText CoinsText;
	
	//LEVEL FAIL
	public GUITexture LFCSpecialSparcles;
	public GUITexture LFBasicCoin;
	public GUITexture LFCoinsEarned;
	public GUITexture LFHomeBtn;
	public GUITexture LFRetryBtn;
	public GUITexture LFnoofSales;
	public GUITexture LFRadialShine;
	public GUITexture LFBG;
	public GUITexture LFPinkClock;
	public GUITexture LFTimeUP;
	public GUIText SalesTextLF;
	public GUIText CoinsTextLF;

	/// <summary>
	/// One alpha and direction flag are shared by all three pulsing labels in FixedUpdate, so
	/// labels shown at the same time fade together and step the value more than once per tick.
	/// </summary>
	private float alpha;
	private bool increment;
	
	/// <summary>
	/// On-screen controls that are hidden whenever a panel covers the game and shown again when the
	/// pause panel closes.
	/// </summary>
	public GUITexture[] MobileButtons;
	
	/// <summary>
	/// Copy of TimeManager.guiTime taken each frame; a value of zero or less triggers LevelFail.
	/// </summary>
	float TimerLF;
	
	/// <summary>
	/// Rescales each inset component by the ratio of real to design size. For example, with
	/// ScreenWidth 800, inset x 100 and Screen.width 1600, DivideX is 8 and the new x is 1600/8 =
	/// 200. A component of 0 gives an infinite ratio and maps back to 0. The pass is not
	/// idempotent: a texture run through it twice is scaled twice.
	/// </summary>
	void SetUIResolution(){
	
		foreach(GUITexture gT in allTextures)
		{
			DivideX= ScreenWidth/gT.pixelInset.x;
			DivideY= ScreenHeight/gT.pixelInset.y;
			DivideWidth = ScreenWidth/gT.pixelInset.width;
			DivideHeight = ScreenHeight/gT.pixelInset.height;
			// Screen.width is an int, but dividing it by a float ratio gives a float result, so no
			// pixel fraction is lost before the Rect is built.
			gT.pixelInset = new Rect(Screen.width/DivideX,Screen.height/DivideY,Screen.width/DivideWidth,Screen.height/DivideHeight);
		}
	}
	
	/// <summary>
	/// Same scaling as SetUIResolution, applied to MobileButtons, which Start scales in a second,
	/// separate pass.
	/// </summary>
	void MobileButtonsSetUIResolution(){
	
		foreach(GUITexture gT in MobileButtons)
		{
			DivideX= ScreenWidth/gT.pixelInset.x;
			DivideY= ScreenHeight/gT.pixelInset.y;
			DivideWidth = ScreenWidth/gT.pixelInset.width;
			DivideHeight = ScreenHeight/gT.pixelInset.height;
			gT.pixelInset = new Rect(Screen.width/DivideX,Screen.height/DivideY,Screen.width/DivideWidth,Screen.height/DivideHeight);
		}
	}
	
	void Start () {
		
		// Shows the gameplay ad only when the ads manager instance exists, so the scene still
		// starts without it.
		if(DaldaLorAdsManager.Instance) DaldaLorAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
		
		ins = this;
		// GetComponentsInChildren skips inactive objects by default. The panels switched off later
		// in this method are therefore still collected here, provided they begin active.
		allTextures = GetComponentsInChildren<GUITexture>();
		SetUIResolution();
		MobileButtonsSetUIResolution();
		// This must run before the CurrentLevel checks below, because the help flow and the task
		// text depend on the parsed level.
		AssignCurrentLevel();
		
		// PlayerPrefs returns 0 for a missing key, so a first run is treated as cycle 1 and every
		// index below stays non-negative.
		if(PlayerPrefs.GetInt("SelectedCycle") == 0)
		PlayerPrefs.SetInt("SelectedCycle",1);
		
		foreach (GameObject BP in BodyParts)
		{
			BP.SetActive(false);
		}
		
		foreach (GameObject Fp in FrontParts)
		{
			Fp.SetActive(false);
		}

		// Shows only the front and body parts that match the selected cycle, using the same
		// one-based to zero-based shift as the material arrays.
		FrontParts[PlayerPrefs.GetInt("SelectedCycle")-1].SetActive(true);
		BodyParts[PlayerPrefs.GetInt("SelectedCycle")-1].SetActive(true);
		
		// Clears the per-run earnings that LevelComplete and LevelFail later add to TotalMoney.
		PlayerPrefs.SetInt("TodaySale",0);
		
		// Time.timeScale carries over between scene loads, so a scene reached from a paused state
		// would otherwise start frozen.
		Time.timeScale = 1;
		
		LevelCompleted = false;
		LevelFailed = false;
		
		ColdLevel = 100;
		// The first tick comes after 1 s, then every CoolingFactor seconds. For cycle 1 (0.4 s),
		// ColdLevel falls from 100 to 0 in about 40 s after that first second; for cycle 5 (0.7 s)
		// it takes about 70 s. Invoke timers use scaled time, so pausing stops the drain.
		InvokeRepeating("HeatEffect",1f,CoolingFactor[PlayerPrefs.GetInt("SelectedCycle")-1]);
		

		// Level 1 runs the help chain, help_1 through help_5, at 4 s steps, then shows the task
		// after 5 more seconds. That is about 21 s in all, compared with 1 s on other levels.
		if(CurrentLevel == 1){
		help_1();
		// Scales the help font with screen width; for example, a 1280-pixel-wide screen gives
		// (int)(29.44) = 29.
		helpText.fontSize = (int)(Screen.width * 0.023f);
		}else{
		Invoke("showtask",1f);
		}
		
		// Read after SetUIResolution, so the full-bar width is in real screen pixels and Update's
		// scaling of it by ColdLevel matches the drawn frame.
		ColdBarMaxWidth = CoolBar.pixelInset.width;
		print(ColdBarMaxWidth);
		
		// Panels are hidden after allTextures was collected, so their textures were scaled while
		// still active.
		PParent.SetActive(false);
		LCParent.SetActive(false);
		LFParent.SetActive(false);
		
		if(CurrentLevel == 1){
		// GameObject.Find only returns active objects, and the guiTexture shortcut is used on what
		// it returns.
		HelpBG = GameObject.Find("Help").guiTexture;
		StartBtn = GameObject.Find("Start").guiTexture;
		}
		
		// Materials are swapped only when the rider object is active in the hierarchy, using the
		// same SelectedCycle index as the vehicle parts.
		if(JackDress.gameObject.activeInHierarchy)
		{
			JackDress.material = JackDressMat[PlayerPrefs.GetInt("SelectedCycle") - 1];
			JackCap.material = JackCapMat[PlayerPrefs.GetInt("SelectedCycle") - 1];
		}
		
	}
	
	/// <summary>
	/// First help step. It ping-pongs a pointer hand in viewport space, where GUITexture positions
	/// run from 0 to 1, sets the caption, and schedules the next step.
	/// </summary>
	void help_1(){
		
        iTween.MoveTo(hand_top_left.gameObject, iTween.Hash("y", 0.7f, "time",.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		helpText.text = "Your Melting Meter";
		Invoke("help_2",4f);
	}
	
	/// <summary>
	/// Moves the same hand to a new spot; iTween replaces the earlier tween on the same property.
	/// </summary>
	void help_2(){
	
		iTween.MoveTo(hand_top_left.gameObject, iTween.Hash("x",0.2f,"y", 0.6f, "time",.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		helpText.text = "Your total Money";
		Invoke("help_3",4f);
		
	}
	
	void help_3(){
	
		// Only the renderer is disabled; the tween on the hidden hand keeps running.
		hand_top_left.enabled = false;
		
		iTween.MoveTo(hand_top_right.gameObject, iTween.Hash("y", 0.7f, "time",.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		helpText.text = "Your total Target";
		Invoke("help_4",4f);
		
	}
	
	void help_4(){
	
		hand_top_right.enabled = false;
		
		iTween.MoveTo(hand_bottom_left.gameObject, iTween.Hash("y", 0.35f, "time",.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		helpText.text = "Turn\n LeftTurn&&RightTurn";
		Invoke("help_5",4f);
	}
	
	/// <summary>
	/// Last help step. It hides the background and the previous hand, points at the lower right,
	/// and hands over to showtask, which hides this hand and the help text.
	/// </summary>
	void help_5(){
	
		HelpBG.enabled = false;
		hand_bottom_left.enabled = false;
		
		iTween.MoveTo(hand_bottom_right.gameObject, iTween.Hash("y", 0.35f, "time",.45f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		helpText.text = "Turn\n Forward&&BackWard";
		Invoke("showtask",5f);
	}

	// Update is called once per frame 
	void Update () {
		
		// Sampled before the completion test, so in the same frame a fail check can run first.
		// LevelFail still refuses to act once LevelCompleted is set.
		TimerLF = TimeManager.guiTime ;
		
		Rect CoolBarrect =  CoolBar.pixelInset;
		// The bar width is proportional to ColdLevel; for example, a 200 px maximum at ColdLevel
		// 37 gives 200*37/100 = 74 px.
		CoolBarrect.width = ColdBarMaxWidth*ColdLevel/100f; 
		CoolBar.pixelInset = CoolBarrect;
		ColdLevelText.text = ColdLevel + "%";
		SalesText.text = SalesFinihed.ToString() + "/" + TargetSale.ToString();
		
		// Below 50 the warning shows unless CoolingDown is up. Above 50, or while CoolingDown
		// shows, it hides. At exactly 50 neither rule fires and the warning keeps its last state.
		if(ColdLevel < 50)
		{
			if(!CoolingDown.enabled)
			FreezNow.enabled = true;
		}
		
		if(ColdLevel > 50 || CoolingDown.enabled)
		{
			FreezNow.enabled = false;
		}
		
		// GetMouseButton is true on every frame the button is held, so every check below repeats
		// each frame while the press lasts.
		if(Input.GetMouseButton(0) ){
		
		
			// On level 1, any press dismisses the help background early.
			if(CurrentLevel == 1)
			HelpBG.enabled = false;
		
			// Pausing needs a running game that is not yet decided; the timeScale test stops a new
			// pause once CallThePause has frozen time.
			if(PauseBtn.GetScreenRect().Contains(Input.mousePosition) && PauseBtn.gameObject.activeInHierarchy && Time.timeScale>0 && !LevelCompleted && !LevelFailed )
			{
				
				
				
			// Hides the touch controls so they cannot be pressed behind the pause panel.
			for(int i=0;i<MobileButtons.Length;i++){print("rrrr");MobileButtons[i].gameObject.SetActive(false);}
			
				Ingame.SetActive(false);
				PParent.SetActive(true);
				
				// Time is frozen only after 0.9 s, which leaves the 0.25 s slide-in tweens time to
				// finish while time still runs.
				Invoke("CallThePause",0.9f);
				
				// Slides each pause element to its viewport position, from 0 to 1 on both axes.
				iTween.MoveTo(PPauseBox.gameObject, iTween.Hash("x", 0.5f,"y",0.5f, "time",0.25f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PPauseTitle.gameObject, iTween.Hash("x", 0.5f,"y",0.88f, "time",0.25f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PIceCreamShine.gameObject, iTween.Hash("x", 0.5f,"y",0.46f, "time",0.25f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PRadialShine.gameObject, iTween.Hash("x", 0.5f,"y",0.45f, "time",0.25f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PRetryBtn.gameObject, iTween.Hash("x", 0.5f,"y",0.7f, "time",0.25f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PHomeBtn.gameObject, iTween.Hash("x", 0.5,"y",0.2f, "time",0.25f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PSoundOnBtn.gameObject, iTween.Hash("x", 0.36f,"y",0.45f, "time",0.25f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PMoreGameBtn.gameObject, iTween.Hash("x", 0.64f,"y",0.45f, "time",0.25f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PCloseBtn.gameObject, iTween.Hash("x", 0.675f,"y",0.875f, "time",0.25f, "easetype", iTween.EaseType.spring));
				
	
			}
		
			// All three handlers run on every held frame; each one tests that its own panel is
			// active, so only the visible panel's buttons respond.
			PauseScreen();
			LevelFailBtns();
			LevelComplete();
		
		
	}
		
		if(TimerLF <= 0)
		LevelFail();
		
		// Fires once: LevelCompleted blocks repeats, and the fail panel check keeps a failed run
		// from also completing.
		if(SalesFinihed >= TargetSale && !LevelCompleted && !LFParent.activeInHierarchy)
		{   
			salesText.text = "" + SalesFinihed;
			CoinsText.text = "" + PlayerPrefs.GetInt("TodaySale");
			// Adds this run's earnings to the saved total exactly once, guarded by the flag set
			// next.
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt("TotalMoney") + PlayerPrefs.GetInt("TodaySale"));
			
			LevelCompleted = true;
			// The results panel appears 2 s after the goal is reached; in the meantime
			// LevelCompleted keeps the timer from failing the level.
			Invoke("LevelComplet",2f);
			
			// Unlocks one more level only when playing the highest unlocked one. For example, with
			// 3 unlocked, finishing level 3 gives 4, while replaying level 2 leaves 3.
			if(CurrentLevel >= PlayerPrefs.GetInt("TotalUnlockedlevels"))
			PlayerPrefs.SetInt("TotalUnlockedlevels",PlayerPrefs.GetInt("TotalUnlockedlevels") + 1);
		}
		
		// Refreshed every frame, so the saved total shows the earnings added above as soon as they
		// are written.
		InGameCoinText.text = "" + PlayerPrefs.GetInt("TotalMoney");
		// With time frozen at pause, Time.deltaTime is 0, so the radial frames stop advancing
		// until time resumes.
		if(PParent.activeInHierarchy || LCParent.activeInHierarchy|| LFParent.activeInHierarchy)
		rotatingRadials();
	}
	
	/// <summary>
	/// Pulses the alpha of whichever alert labels are enabled. FixedUpdate does not run while
	/// timeScale is 0, so the pulse stops during pause. Inside FixedUpdate, Time.deltaTime is the
	/// fixed step; at 0.02 s each tick moves alpha by 0.01.
	/// </summary>
	void FixedUpdate(){
	
		// AlertText bounces between about 0.5 and 0.8. Alpha starts at 0 and falling, so the first
		// tick turns it to rising.
		if(AlertText.enabled)
		{
			Color alertColor = AlertText.color;
			alertColor.a= alpha;
			AlertText.color = alertColor;
	
			// The current alpha is applied before the step, so the label shows the value from the
			// previous tick.
			if(!increment){
				alpha -= 0.5f * Time.deltaTime;
			}
			else{
				alpha += 0.5f * Time.deltaTime;
			}
			
			if(alpha > 0.8)
				increment = false;
			
			if(alpha < 0.5)
				increment = true;
		}
		
		// FreezNow uses the wider 0.3 to 1 band; at 0.01 per tick, one fall from 1 to 0.3 takes 70
		// ticks, or 1.4 s.
		if(FreezNow.enabled)
		{
			Color alertColor = FreezNow.color;
			alertColor.a = alpha;
			FreezNow.color = alertColor;
	
			if(!increment){
				alpha -= 0.5f * Time.deltaTime;
			}
			else{
				alpha += 0.5f * Time.deltaTime;
			}
			
			if(alpha > 1)
				increment = false;
			
			if(alpha < 0.3)
				increment = true;
		}
		
		// Same 0.3 to 1 pulse as FreezNow, sharing the same alpha and direction.
		if(CoolingDown.enabled)
		{
			Color alertColor = CoolingDown.color;
			alertColor.a = alpha;
			CoolingDown.color = alertColor;
	
			if(!increment){
				alpha -= 0.5f * Time.deltaTime;
			}
			else{
				alpha += 0.5f * Time.deltaTime;
			}
			
			if(alpha > 1)
				increment = false;
			
			if(alpha < 0.3)
				increment = true;
		}
	}

	/// <summary>
	/// Handles buttons on the pause panel, and only while PParent is active. Each exit that loads a
	/// scene first sets timeScale back to 1.
	/// </summary>
	void PauseScreen(){
		
		if(PCloseBtn.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy){
		
			// Brings the touch controls back before the panel slides away.
			for(int i=0;i<MobileButtons.Length;i++){MobileButtons[i].gameObject.SetActive(true);}
			
			// Time is restored before the slide-out tweens, because iTween would not advance while
			// timeScale is 0. A close within the 0.9 s slide also drops the freeze still due.
			CancelInvoke("CallThePause");
			Time.timeScale = 1;
			Ingame.SetActive(true);
				
				// Every pause element slides to x 1.5, past the right edge of the viewport. The
				// panel object stays active.
				iTween.MoveTo(PRetryBtn.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",0.2f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PHomeBtn.gameObject, iTween.Hash("x", 1.5,"y",0.7f, "time",0.2f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PSoundOnBtn.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",0.2f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PMoreGameBtn.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",0.2f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PPauseTitle.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",.11f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PIceCreamShine.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",.12f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PRadialShine.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",0.11f, "easetype", iTween.EaseType.spring));
				
				iTween.MoveTo(PPauseBox.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",.1f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(PCloseBtn.gameObject, iTween.Hash("x", 1.5f,"y",0.7f, "time",0.12f, "easetype", iTween.EaseType.spring));
				
				
		}
		
		// Retry reloads the current scene, whose Start rebuilds all the state in this class.
		if(PRetryBtn.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy )
		{
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		// Home goes to the "Menu" scene, restoring time first.
		if(PHomeBtn.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy){
		
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
		}
		
		// Opens a store search page through the platform URL handler.
		if(PMoreGameBtn.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy){
		
			Application.OpenURL("market://search?q=pub:Sample Studio");
		}
		
	}
	
	/// <summary>
	/// Result-panel buttons for a failed run. Time is not touched here, because LevelFail leaves
	/// timeScale unchanged and the next scene's Start resets it.
	/// </summary>
	void LevelFailBtns(){
		if(LFHomeBtn.GetScreenRect().Contains(Input.mousePosition)  && LFParent.activeInHierarchy){
		     Application.LoadLevel("Menu");
		}
		
		if(LFRetryBtn.GetScreenRect().Contains(Input.mousePosition) && LFParent.activeInHierarchy ){
		
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
	
	/// <summary>
	/// Result-panel buttons for a completed run: Home, Continue to "VehicleSel", Retry, and Share.
	/// </summary>
	void LevelComplete(){
		
		if(LCHomeBtn.GetScreenRect().Contains(Input.mousePosition)  && LCParent.activeInHierarchy){
		
			Time.timeScale = 1;	
		    Application.LoadLevel("Menu");
		}
		
		// Continue loads the vehicle selection scene; TotalUnlockedlevels was already raised in
		// Update.
		if(LCContinueBtn.GetScreenRect().Contains(Input.mousePosition)  && LCParent.activeInHierarchy){
		
			Time.timeScale = 1;	
			Application.LoadLevel("VehicleSel");
		}
		
		if(LCRetryBtn.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy ){
		
			print("Share");
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		// Share is sent to the ads manager instance, which is used here without the null check
		// that Start makes.
		if(LCShareBtn.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy ){
		
			print("Share");
			DaldaLorAdsManager.Instance.Share();
		
		}

	}
	
	/// <summary>
	/// Repeating tick scheduled in Start; ColdLevel stops at 0 and never goes negative.
	/// </summary>
	void HeatEffect()
	{  
		if(ColdLevel > 0)
		ColdLevel--;	
	}
	
	/// <summary>
	/// Opens the completion panel 2 s after the goal is met. It hides the game and touch controls,
	/// sets the star award, and slides the panel parts in at staggered durations from 0.1 to 0.85
	/// s.
	/// </summary>
	void LevelComplet(){
	
		for(int i=0;i<MobileButtons.Length;i++){MobileButtons[i].gameObject.SetActive(false);}
		LCParent.SetActive(true);
		Ingame.SetActive(false);
		
		// Makes sure the panel tweens run even if a pause froze time.
		Time.timeScale = 1;
		
		// Star choice is made at this moment, so it uses the guiTime value at panel time, not at
		// the moment the goal was reached.
		LC_Marks();
		
		// The ad call waits until the longest 0.85 s slide-in has finished.
		Invoke("ShowLCAd",0.85f);
			
		iTween.MoveTo(LCHomeBtn.gameObject, iTween.Hash("x", 0.1,"y",0.9f, "time",.1f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCBG.gameObject, iTween.Hash("x", 0.5f,"y",0.5f, "time",.1f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCRadialshine.gameObject, iTween.Hash("x", 0.5f,"y",0.6f, "time",.6f, "easetype", iTween.EaseType.spring));
		
		iTween.MoveTo(LCheadline.gameObject, iTween.Hash("x", 0.5f,"y",0.645f, "time",.65f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCnoofsales.gameObject, iTween.Hash("x", 0.415f,"y",0.475f, "time",.65f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCcoinsEarned.gameObject, iTween.Hash("x", 0.43f,"y",0.4f, "time",.65f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCSpecialsparcles.gameObject, iTween.Hash("x", 0.55f,"y",0.48f, "time",.8f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCBasicCoin.gameObject, iTween.Hash("x", 0.58f,"y",0.4f, "time",.8f, "easetype", iTween.EaseType.spring));
		
		iTween.MoveTo(LCShareBtn.gameObject, iTween.Hash("x", 0.49f,"y",0.24f, "time",.85f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCRetryBtn.gameObject, iTween.Hash("x", 0.35f,"y",0.09f, "time",.85f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LCContinueBtn.gameObject, iTween.Hash("x", 0.63f,"y",0.09f, "time",.85f, "easetype", iTween.EaseType.spring));

		
	}
	
	/// <summary>
	/// Requests the ad for GameState.LEVEL_FAIL and hides the Gplus element, the same two calls as
	/// ShowLFAd.
	/// </summary>
	void ShowLCAd (){
	
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		DaldaLorAdsManager.Instance.HideGplus();
	}

	void ShowLFAd(){
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		DaldaLorAdsManager.Instance.HideGplus();
	}
	
	/// <summary>
	/// Fires from Update on every frame the timer is at zero or below, but the two flags let its
	/// body run only once and never after completion.
	/// </summary>
	void LevelFail(){
	
		if(!LevelCompleted && !LevelFailed)
		{
		 Ingame.SetActive(false);
		 SalesTextLF.text = " " + SalesFinihed;
		 CoinsTextLF.text = " " + PlayerPrefs.GetInt("TodaySale"); 
		 
		 // Earnings are banked on failure too, in the same way as on completion.
		 PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt("TotalMoney") + PlayerPrefs.GetInt("TodaySale"));
		 
		 for(int i=0;i<MobileButtons.Length;i++){MobileButtons[i].gameObject.SetActive(false);}
		 
		 // Setting this flag together with showing LFParent keeps Update's completion test from
		 // opening the other panel afterwards.
		 LevelFailed = true;
		
		 LFParent.SetActive(true);
		 LCParent.SetActive(false);
		 // The ad waits 0.85 s, while the fail panel parts slide in over 0.8 to 1.5 s.
		 Invoke("ShowLFAd",0.85f);
		
		// Durations grow element by element so the parts arrive one after another.
		iTween.MoveTo(LFHomeBtn.gameObject, iTween.Hash("x", 0.1,"y",0.9f, "time",.8f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFBG.gameObject, iTween.Hash("x", 0.5f,"y",0.5f, "time",.8f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFRadialShine.gameObject, iTween.Hash("x", 0.475f,"y",0.58f, "time",.95f, "easetype", iTween.EaseType.spring));
		
		iTween.MoveTo(LFTimeUP.gameObject, iTween.Hash("x", 0.5f,"y",0.75f, "time",.9f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFPinkClock.gameObject, iTween.Hash("x", 0.49f,"y",0.6f, "time",1f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFnoofSales.gameObject, iTween.Hash("x", 0.415f,"y",0.475f, "time",1.1f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFCoinsEarned.gameObject, iTween.Hash("x", 0.43f,"y",0.4f, "time",1.2f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFCSpecialSparcles.gameObject, iTween.Hash("x", 0.55f,"y",0.48f, "time",1.3f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(LFBasicCoin.gameObject, iTween.Hash("x", 0.58f,"y",0.4f, "time",1.4f, "easetype", iTween.EaseType.spring));
		
		iTween.MoveTo(LFRetryBtn.gameObject, iTween.Hash("x", 0.49f,"y",0.22f, "time",1.5f, "easetype", iTween.EaseType.spring));
		
		}
		
	}
	
	/// <summary>
	/// Takes the level number from the loaded scene name after its first five characters. For
	/// example, "Level12" gives "12" and then 12. A shorter name, or a non-numeric rest, throws
	/// before the rest of Start runs.
	/// </summary>
	void AssignCurrentLevel(){
	
		
		CurrentLevel = int.Parse(Application.loadedLevelName.Substring(5));
		// Saved so that LC_Marks, which switches on this key rather than on CurrentLevel, sees the
		// same number.
		PlayerPrefs.SetInt("Level",CurrentLevel);
		
		Debug.Log("Cur Level Is _" + CurrentLevel);
	}
	
	/// <summary>
	/// Shows the sales goal for 5 s. On level 1 it also closes the help overlay left by help_5.
	/// </summary>
	void showtask(){
	
		taskFrame.enabled = true;
		TaskText.enabled = true;
		
		// Level 1 uses the singular wording; every other level uses the plural.
		if(CurrentLevel == 1){
		
		hand_bottom_right.enabled = false;
		helpBox.enabled = false;
		helpText.enabled = false;
		TaskText.text = "Sell " + TargetSale + " IceCream";
		}
		else{TaskText.text = "Sell " + TargetSale + " IceCreams";}
		
		
		Invoke("HideTask",5f);
	}
	
	void HideTask(){
	
		TaskText.enabled = false;
	    taskFrame.enabled = false;
	}
	
	/// <summary>
	/// Scheduled 0.9 s after pausing. Zero timeScale also halts HeatEffect, pending Invokes,
	/// FixedUpdate and scaled-time tweens.
	/// </summary>
	void CallThePause(){
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Advances at most one frame per call on the first active panel, checked in the order pause,
	/// complete, fail. The frame period is totalanimationinseconds divided by the number of frames;
	/// for example, 3 s over 12 textures gives 0.25 s per frame.
	/// </summary>
	void rotatingRadials()
	{
		if(RadialTextures.Length>0)
		{
			float PhaseTime = totalanimationinseconds/RadialTextures.Length;
			if(passedTime>=PhaseTime)
			{
				currentnum++;
				// Wraps back to the first frame after the last one, so the sequence loops.
				if(currentnum>=RadialTextures.Length)
				{
					currentnum =0;
				}
				if(PParent.activeInHierarchy)
				PRadialShine.texture = RadialTextures[currentnum];
				else if(LCParent.activeInHierarchy)
				LCRadialshine.texture = RadialTextures[currentnum];
				else if(LFParent.activeInHierarchy)
				LFRadialShine.texture = RadialTextures[currentnum];
				
				// Subtracting the period, rather than resetting to 0, keeps the leftover time, so
				// the frame rate does not drift.
				passedTime-=PhaseTime;
			}
			passedTime+=Time.deltaTime;
		}
	}
	
	private float curframe;
	private float framesPerSecond = 23f;
	/// <summary>
	/// Length of one full loop of RadialTextures, in seconds.
	/// </summary>
	private float totalanimationinseconds = 3f;
	/// <summary>
	/// Time gathered toward the next frame change; it is only advanced while a panel is showing.
	/// </summary>
	private float passedTime; 
	/// <summary>
	/// Index of the frame shown last; it starts at 0, so the first change shows frame 1.
	/// </summary>
	private int currentnum; 
	
	/// <summary>
	/// Shows one star image and one caption for the completed level, chosen from
	/// TimeManager.guiTime. A higher band selects index 0, a middle band index 1, and anything
	/// else, including values above the top band, index 2. Each level has its own band edges, and
	/// the unused indices are switched off.
	/// </summary>
	void LC_Marks(){
		
		// Reads the level saved by AssignCurrentLevel. LCStars and LCWordings need at least three
		// entries for the branches below.
		switch(PlayerPrefs.GetInt("Level"))
		{
		// Level 1 always shows index 0 and switches nothing else off.
		case 1:
			LCStars[0].gameObject.SetActive(true);
			LCWordings[0].gameObject.SetActive(true);
			
			iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
			iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
			
			break;
			
		// Level 2: guiTime 40 to 45 gives index 0, 35 to 39 gives index 1, and any other value
		// gives index 2. For example, 42 gives 0, 37 gives 1, and 50 or 30 gives 2.
		case 2:
		
			// Every branch tweens the chosen star and caption to the same viewport spot, with z
			// 0.03 for draw order, over 0.8 s.
			if(TimeManager.guiTime <= 45 && TimeManager.guiTime >=40)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 39 && TimeManager.guiTime >=35)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 3: 65 to 75 gives index 0, 50 to 64 gives index 1, and anything else gives index
		// 2.
		case 3:
			
			if(TimeManager.guiTime <= 75 && TimeManager.guiTime >=65)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 64 && TimeManager.guiTime >=50)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 4: 55 to 65 gives index 0, 40 to 54 gives index 1, and anything else gives index
		// 2.
		case 4:
			
			if(TimeManager.guiTime <= 65 && TimeManager.guiTime >=55)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 54 && TimeManager.guiTime >=40)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
		// Level 5: 85 to 110 gives index 0, 60 to 84 gives index 1, and anything else gives index
		// 2.
		case 5:
			
			if(TimeManager.guiTime <= 110 && TimeManager.guiTime >=85)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 84 && TimeManager.guiTime >=60)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 6: 80 to 105 gives index 0, 50 to 79 gives index 1, and anything else gives index
		// 2.
		case 6:
			
			if(TimeManager.guiTime <= 105 && TimeManager.guiTime >=80)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 79  && TimeManager.guiTime >=50)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			
			break;
			
		// Level 7: 85 to 120 gives index 0, 55 to 84 gives index 1, and anything else gives index
		// 2.
		case 7:
			
			if(TimeManager.guiTime <= 120 && TimeManager.guiTime >=85)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 84 && TimeManager.guiTime >=55)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			
			break;
			
		// Level 8: 80 to 110 gives index 0, 65 to 79 gives index 1, and anything else gives index
		// 2.
		case 8:
			
			if(TimeManager.guiTime <= 110 && TimeManager.guiTime >=80)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 79 && TimeManager.guiTime >=65)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			
			break;
		// Level 9: 95 to 120 gives index 0, 60 to 94 gives index 1, and anything else gives index
		// 2.
		case 9:
			
			if(TimeManager.guiTime <= 120 && TimeManager.guiTime >=95)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 94 && TimeManager.guiTime >=60)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 10: 85 to 110 gives index 0, 65 to 84 gives index 1, and anything else gives index
		// 2.
		case 10:
			
			if(TimeManager.guiTime <= 110 && TimeManager.guiTime >=85)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 84 && TimeManager.guiTime >=65)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			
			break;
			
		// Level 11: 100 to 130 gives index 0, 70 to 99 gives index 1, and anything else gives
		// index 2.
		case 11:
			
			if(TimeManager.guiTime <= 130 && TimeManager.guiTime >=100)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 99 && TimeManager.guiTime >=70)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 12: 85 to 130 gives index 0, 65 to 84 gives index 1, and anything else gives index
		// 2.
		case 12:
			if(TimeManager.guiTime <= 130 && TimeManager.guiTime >=85)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 84 && TimeManager.guiTime >=65)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 13: 100 to 140 gives index 0, 65 to 99 gives index 1, and anything else gives
		// index 2.
		case 13:
			
			if(TimeManager.guiTime <= 140 && TimeManager.guiTime >=100)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 99  && TimeManager.guiTime >=65)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			
			break;
			
		// Level 14: 160 to 180 gives index 0, 110 to 159 gives index 1, and anything else gives
		// index 2.
		case 14:
			
			if(TimeManager.guiTime <= 180 && TimeManager.guiTime >=160)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 159 && TimeManager.guiTime >=110)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			break;
		// Level 15: 205 to 245 gives index 0, 170 to 204 gives index 1, and anything else gives
		// index 2.
		case 15:
			if(TimeManager.guiTime <= 245 && TimeManager.guiTime >=205)
			{
				LCStars[0].gameObject.SetActive(true);
				LCWordings[0].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
				
			}
			
			else if(TimeManager.guiTime <= 204 && TimeManager.guiTime >=170)
			{
				LCStars[1].gameObject.SetActive(true);
				LCWordings[1].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[1].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[1].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[0].gameObject.SetActive(false);
				LCWordings[2].gameObject.SetActive(false);
				
				LCStars[0].gameObject.SetActive(false);
				LCStars[2].gameObject.SetActive(false);
			}
			
			else
			{
				LCStars[2].gameObject.SetActive(true);
				LCWordings[2].gameObject.SetActive(true);
				
				iTween.MoveTo(LCStars[2].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				iTween.MoveTo(LCWordings[2].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
				
				LCWordings[1].gameObject.SetActive(false);
				LCWordings[0].gameObject.SetActive(false);
				
				LCStars[1].gameObject.SetActive(false);
				LCStars[0].gameObject.SetActive(false);
			}
			break;
			// Any other level number falls back to index 0, like level 1, without switching off
			// the other entries.
			default:
			
			LCStars[0].gameObject.SetActive(true);
			LCWordings[0].gameObject.SetActive(true);
			
			iTween.MoveTo(LCStars[0].gameObject, iTween.Hash("x", 0.5f,"y",0.79f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
			iTween.MoveTo(LCWordings[0].gameObject, iTween.Hash("x", 0.5f,"y",0.695f,"z",0.03f, "time",0.8f, "easetype", iTween.EaseType.spring));
			
			break;
		}
		
	}
}
