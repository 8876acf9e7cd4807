/*
 * Runs one level of a sales game. Start builds the level from PlayerPrefs: it dresses the rider
 * for the selected cycle, finds, sizes and places the HUD, pause, level-complete and level-fail
 * GUI pieces, and starts a repeating timer that drains ColdLevel. Update redraws the cool bar and
 * sales counter, tests each mouse press against the GUITexture buttons, and checks for time
 * running out or the sales target being met. The LevelCompleted and LevelFailed flags make sure
 * only the first end condition opens its screen. FixedUpdate pulses the alpha of the alert
 * graphics.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public int ColdLevel;
	public GameObject LCParent;
	public GameObject LFParent;
	public GameObject PParent;
	public GameObject inGameHUD;
	public GameObject GameManger;
	/// <summary>
	/// Seconds between one-point drops of ColdLevel, one entry per cycle selection 1 to 5; larger
	/// values make the cold last longer.
	/// </summary>
	public float[] CoolingFactor = new float[5]{0.4f,0.5f,0.6f,0.6f,0.7f};
	/// <summary>
	/// Design resolution that GuiTextureSizer scales every pixel size from, so layouts keep their
	/// proportions on any screen.
	/// </summary>
	private float buildTexPageWidth= 1280f;
	private float buildTexPageHeight= 800f;
	///////////////////////////////////////////////
	public GUITexture TaskBG;
	public GUITexture PauseHUD;
	public GUITexture CoolBar;
	public GUITexture CoolBarFrame;
	public GUITexture DollerBG;
	public GUITexture TimerBG; 
	public GUITexture FreezNow; 
	public GUITexture CoolingDown; 
	/////////////////////////////////////////////////////
	//LEVElCOMPLETE
	public GUITexture LCBG; 
	public GUITexture LCNext; 
	public GUITexture LCHome; 
	public GUITexture LCStore; 
	public GUITexture LCmGames; 
	public GUITexture LCAcheive; 
	public GUITexture LCShare; 
	public GUITexture LCLdb; 
	public GUITexture LCFb; 
	public GUITexture LCWapp; 
	public GUITexture LCFMsg; 
	public GUITexture LCTwtr; 
	//LEVELFAIL
	public GUITexture LFBG; 
	public GUITexture LFRetry; 
	public GUITexture LFHome; 
	public GUITexture LFStore; 
	public GUITexture LFmGames; 
	public GUITexture LFAcheive; 
	public GUITexture LFShare; 
	//PAUSE
	public GUITexture PBG;
	public GUITexture PResume;
	public GUITexture PHome;
	public GUITexture PStore;
	public GUITexture PSettings;
	public GUITexture PRestart;
	public GUITexture PMgames;
	public GUITexture PSound;
	/////////////////////////////////////////////////////////
	public GUIText ColdLevelText;
	public GUIText SalesText;
	public GUIText TaskText;
	public GUIText AlertText;
	public int CurrentLevel;
	public int TargetSale;
	public int SalesFinihed;
	/// <summary>
	/// Set once an end condition fires; Update, the pause test and LevelFail all check these so a
	/// level cannot both complete and fail.
	/// </summary>
	private bool LevelCompleted;
	private bool LevelFailed;
	/// <summary>
	/// Full cool bar width in screen pixels, captured in Start after sizing; Update scales it by
	/// ColdLevel.
	/// </summary>
	private float ColdBarMaxWidth;
	public GUIText LCMoney;
	public GUIText LCTotalSales;
	public GUIText LFMoney;
	public GUIText LFTotalSales;
	//RENDERER FOR MATERIAL
	public Renderer JackDress;
	public Renderer JackCap;
	public Renderer CycleTex;
	public Material[] JacKDressMat;
	public Material[] JackCapMat;
	public Material[] CycleTexMat;
	public GameObject[] FrontParts;
	public GameObject[] BodyParts;
	//LEVEL COMPLETE MUSIC AND BACKGROUND
	public AudioClip LCAudio;
	public AudioSource BgSource;
	//////ALPHA FOR ALERT TEXT
	private bool increment;
	private float alpha;
	//////////////////////////////////////
	public GUITexture HelpBG;
	public GUITexture StartBtn;
	//////////////////////////////////////

	void Start () {

		////////TURN OFF AD BUTTON
		if (GameObject.Find ("AdsFreebutton"))
			GameObject.Find ("AdsFreebutton").SetActive (false);
		///////////////////////////
		AssignCurrentLevel ();
		// An unset key reads as 0, which would index -1 below, so the first selection is stored as
		// the default.
		if (PlayerPrefs.GetInt ("SelectedCycle") == 0) {
			PlayerPrefs.SetInt("SelectedCycle",1);		
		}
		// Every array here is indexed by selection minus one; selection 1 uses element 0.
		JackDress.material=JacKDressMat[PlayerPrefs.GetInt("SelectedCycle")-1];
		JackCap.material=JackCapMat[PlayerPrefs.GetInt("SelectedCycle")-1];
		// Every variant is switched off first so only the selected cycle's front and body stay
		// visible.
		foreach (GameObject obj in BodyParts) {

			obj.SetActive(false);
		}
		foreach (GameObject obj in FrontParts) {
			
			obj.SetActive(false);
		}
		FrontParts[PlayerPrefs.GetInt("SelectedCycle")-1].SetActive(true);
		BodyParts[PlayerPrefs.GetInt("SelectedCycle")-1].SetActive(true);

		// Reset at level start, so the money shown on the end screens and added to TotalMoney
		// begins from 0 for this run.
		PlayerPrefs.SetInt ("TodaySale", 0);
		BgSource = GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource>();
		TimerBG = GameObject.Find ("TimerBG").guiTexture;
		DollerBG = GameObject.Find ("DollerBG").guiTexture;
		// The timer and money backgrounds are repositioned only when the GameManger object is
		// active in the hierarchy.
		if (GameManger.activeInHierarchy) {
			TimerBG.transform.position=new Vector2(0.79f,0.896f);		
			DollerBG.transform.position=new Vector2(0.67f,0.887f);		
		}
		GuiTextureSizer(TimerBG,168f,56f);
		GuiTextureSizer(DollerBG,144f,76f);
		inGameHUD = GameObject.Find ("inGame");
		FreezNow = GameObject.Find ("FreezNow").guiTexture;
		CoolingDown = GameObject.Find ("CoolingDown").guiTexture;
		PParent = GameObject.Find ("PParent");
		PBG = GameObject.Find ("PBG").guiTexture;
		PHome = GameObject.Find ("PHome").guiTexture;
		// GUITexture positions are in viewport units from 0 to 1, so y -0.4 parks the pause
		// buttons below the screen until Update slides them in.
		PHome.transform.position=new Vector3(0.43f,-0.40f,-205.6f);
		PResume = GameObject.Find ("PResume").guiTexture;
		PResume.transform.position=new Vector3(0.74f,-0.76f,-205.6f);
		PStore = GameObject.Find ("PStore").guiTexture;
		PSettings = GameObject.Find ("PSettings").guiTexture;
		PRestart = GameObject.Find ("PRestart").guiTexture;
		PRestart.transform.position=new Vector3(0.43f,-0.40f,-205.6f);
		PMgames = GameObject.Find ("PMgames").guiTexture;
		PMgames.transform.position=new Vector3(0.43f,-0.4f,-205.6f);
		PSound = GameObject.Find ("PSound").guiTexture;
		PSound.transform.position=new Vector3(0.43f,-0.4f,-205.6f);

		GuiTextureSizer(PHome,218f,84f);
		GuiTextureSizer(PBG,694f,580f);
		GuiTextureSizer(PResume,43.2f,43.2f);
		GuiTextureSizer(PRestart,218f,84f);
		GuiTextureSizer(PMgames,218f,84f);
		GuiTextureSizer (PSound, 218f, 84f);

		LCParent = GameObject.Find ("LCParent");
		LCNext = GameObject.Find ("LCNext").guiTexture;
		LCNext.transform.position=new Vector3(0.43f,-0.51f,-202.6f);
		LCFb=GameObject.Find ("LCFb").guiTexture;
		LCFb.transform.position=new Vector3(-0.20f,0.07f,-202.6f);
		LCFMsg=GameObject.Find ("LCFMsg").guiTexture;
		LCFMsg.transform.position=new Vector3(-0.20f,0.07f,-202.6f);
		LCWapp=GameObject.Find ("LCWapp").guiTexture;
		LCWapp.transform.position=new Vector3(1.20f,-0.07f,-202.6f);
		LCTwtr=GameObject.Find ("LCTwtr").guiTexture;
		LCTwtr.transform.position=new Vector3(1.20f,-0.07f,-202.6f);
		LCBG = GameObject.Find ("LCBG").guiTexture;
		// z orders GUI elements, so the background at -300.6 sits behind the buttons at -205.6 and
		// -202.6.
		LCBG.transform.position=new Vector3(0f,0f,-300.6f);
		LCHome = GameObject.Find ("LCHome").guiTexture;
		LCHome.transform.position=new Vector3(-0.20f,0.2f,-205.6f);
		LCStore = GameObject.Find ("LCStore").guiTexture;
		LCStore.transform.position=new Vector3(-0.2f,0.07f,-205.6f);
		LCLdb = GameObject.Find ("LCLdb").guiTexture;
		LCLdb.transform.position=new Vector3(0.92f,1.2f,-205.6f);
		LCmGames = GameObject.Find ("LCmGames").guiTexture;
		LCmGames.transform.position=new Vector3(1.2f,0.07f,-205.6f);
		LCAcheive	 = GameObject.Find ("LCAcheive").guiTexture;
		LCAcheive.transform.position=new Vector3(0.85f,1.2f,-205.6f);
		LCMoney = GameObject.Find ("LCMoney").guiText;
		LCTotalSales = GameObject.Find ("LCTotalSales").guiText;
		GuiTextureSizer(LCNext,192f,80f);
		GuiTextureSizer(LCBG,buildTexPageWidth,buildTexPageHeight);
		GuiTextureSizer(LCHome,82f,87f);
		GuiTextureSizer(LCStore,82f,87f);
		GuiTextureSizer(LCmGames,82f,87f);
		GuiTextureSizer(LCAcheive,82f,87f);
		GuiTextureSizer(LCLdb,82f,87f);
		GuiTextureSizer(LCFb,82f,87f);
		GuiTextureSizer(LCWapp,82f,87f);
		GuiTextureSizer(LCFMsg,82f,87f);
		GuiTextureSizer(LCTwtr,82f,87f);

		LFParent = GameObject.Find ("LFParent");
		LFRetry = GameObject.Find ("LFRetry").guiTexture;
		LFRetry.transform.position=new Vector3(0.4f,-0.40f,-205.6f);
		LFBG = GameObject.Find ("LFBG").guiTexture;
		LFBG.transform.position=new Vector3(0f,0f,-203.6f);
		LFHome = GameObject.Find ("LFHome").guiTexture;
		LFHome.transform.position=new Vector3(-0.40f,0.18f,-205.6f);
		LFStore = GameObject.Find ("LFStore").guiTexture;
		LFStore.transform.position=new Vector3(0.34f,-0.69f,-205.6f);
		LFmGames = GameObject.Find ("LFmGames").guiTexture;
		LFmGames.transform.position=new Vector3(1.4f,0.18f,-205.6f);
		LFAcheive	 = GameObject.Find ("LFAcheive").guiTexture;
		LFAcheive.transform.position=new Vector3(0.64f,-0.67f,-205.6f);
		LFShare = GameObject.Find ("LFShare").guiTexture;
		LFShare.transform.position=new Vector3(0.64f,-0.67f,-205.6f);
		LFMoney = GameObject.Find ("LFMoney").guiText;
		LFTotalSales = GameObject.Find ("LFTotalSales").guiText;

		GuiTextureSizer(LFRetry,252f,108f);
		GuiTextureSizer(LFBG,buildTexPageWidth,buildTexPageHeight);
		GuiTextureSizer(LFHome,82f,87f);
		GuiTextureSizer(LFStore,64f,64f);
		GuiTextureSizer(LFmGames,82f,87f);
		GuiTextureSizer(LFAcheive,64f,64f);
		GuiTextureSizer(LFShare,64f,64f);
		////////////Task/////////////
			TaskBG = GameObject.Find ("TaskBG").guiTexture;
		    GuiTextureSizer(TaskBG,544f,72f);
		///////////////////////////

		PauseHUD = GameObject.Find ("PauseHUD").guiTexture;
		GuiTextureSizer(PauseHUD,72f,76f);
		PauseHUD.transform.position=new Vector2(0.93f,0.87f);

		CoolBar = GameObject.Find ("CoolBar").guiTexture;
		CoolBarFrame = GameObject.Find ("CoolBarFrame").guiTexture;
		if (GameManger.activeInHierarchy) {
			CoolBar.transform.position=new Vector3(0.06f,0.882f,1f);		
			CoolBarFrame.transform.position=new Vector3(0.01f,0.89f,2f);		
		}
		Time.timeScale=1f;
		LevelCompleted=false;
		LevelFailed=false;

		ColdLevelText=GameObject.Find ("CooldLevel").guiText;
		SalesText=GameObject.Find ("SalesText").guiText;
		TaskText=GameObject.Find ("TaskText").guiText;
		AlertText=GameObject.Find ("AlertText").guiText;
		SalesText.transform.position=new Vector3(0.714f,0.954f,2f);
		ColdLevelText.transform.position=new Vector3(0.02f,0.88f,2f);
		ColdLevel=100;
		// HeatEffect first runs after 1 s, then every CoolingFactor seconds; selection 1 gives 0.4
		// s per point, about 40 s from 100 to 0, and selection 5 about 70 s. Invoke timing follows
		// timeScale, so pausing stops the drain.
		InvokeRepeating("HeatEffect",1,CoolingFactor[PlayerPrefs.GetInt("SelectedCycle")-1]);
		if (CurrentLevel==1)
			TaskText.text="Sell " + TargetSale+" Tea";
		else
			TaskText.text="Sell " + TargetSale+" Teas";
		// The task banner stays for 5 s, then HideTask turns it off.
		Invoke("HideTask",5);
		GuiTextureSizer(CoolBar,360f,68f);
		// Must follow the CoolBar sizing just above; on a 1920 pixel wide screen this is 1920 *
		// 360 / 1280 = 540 px.
		ColdBarMaxWidth=CoolBar.pixelInset.width;
		GuiTextureSizer(CoolBarFrame,416f,68f);
		GuiTextureSizer(FreezNow,568f,52f);
		GuiTextureSizer(CoolingDown,412.8f,89.6f);
		// This later call replaces the LFRetry size set earlier in Start.
		GuiTextureSizer(LFRetry, 204.8f, 67.2f);


		// The three overlay screens are found while active and only then hidden, since
		// GameObject.Find does not return inactive objects.
		PParent.SetActive (false);
		LCParent.SetActive (false);
		LFParent.SetActive (false);
		// Font sizes follow screen width; 1280 px wide gives round(51.2) = 51.
		LCMoney.fontSize=Mathf.RoundToInt(Screen.width * 0.04f);
		LCTotalSales.fontSize=Mathf.RoundToInt(Screen.width * 0.04f);
		LFMoney.fontSize=Mathf.RoundToInt(Screen.width * 0.04f);
		LFTotalSales.fontSize=Mathf.RoundToInt(Screen.width * 0.04f);
		SalesText.fontSize=Mathf.RoundToInt(Screen.width * 0.03f);
		ColdLevelText.fontSize=Mathf.RoundToInt(Screen.width * 0.03f);
		TaskText.fontSize=Mathf.RoundToInt(Screen.width * 0.03f);
		AlertText.fontSize=Mathf.RoundToInt(Screen.width * 0.025f);
		// Only level 1 has the help screen; Update hides it on the first press.
		if (CurrentLevel == 1) {
			HelpBG = GameObject.Find("Help").guiTexture;
			StartBtn = GameObject.Find("Start").guiTexture;
			GuiTextureSizer(HelpBG,buildTexPageWidth,buildTexPageHeight);
			GuiTextureSizer(StartBtn,192,80);
		}
	}


	void Update () {	
		Rect inset =	CoolBar.pixelInset;		
		// With the 540 px example and ColdLevel 50 the bar becomes 270 px wide.
		inset.width= ColdBarMaxWidth * ColdLevel/100;
		CoolBar.pixelInset=inset;
		ColdLevelText.text = ColdLevel + "%";
		SalesText.text = SalesFinihed.ToString ()+"/"+TargetSale.ToString();
		// At exactly 50 neither rule fires, so FreezNow keeps whatever state it had.
		if (ColdLevel < 50 && CoolingDown.enabled==false)
			FreezNow.enabled=true;
		if (ColdLevel >50 || CoolingDown.enabled==true)
			FreezNow.enabled=false; 
		if(Input.GetMouseButtonDown(0))
		{
			//HIDE THE HELP 
			if(CurrentLevel==1)HelpBG.enabled=false;
			// Pausing needs the game running and no end screen shown; the pause buttons slide in
			// with staggered times from 0.01 to 0.9 s.
			if (PauseHUD.GetScreenRect().Contains(Input.mousePosition) && PauseHUD.gameObject.activeInHierarchy&& Time.timeScale >0f && !LevelCompleted && !LevelFailed)
			{			
				inGameHUD.SetActive(false);
				PParent.SetActive(true);
				iTween.MoveTo(PBG.gameObject,iTween.Hash("x",0.24f,"y",0.13f,"time",0.01f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PResume.gameObject,iTween.Hash("x",0.74f,"y",0.76f,"time",0.01f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PHome.gameObject,iTween.Hash("x",0.43f,"y",0.61f,"time",0.30f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PRestart.gameObject,iTween.Hash("x",0.43f,"y",0.47f,"time",0.50f,"easetype",iTween.EaseType.spring));			
				iTween.MoveTo(PSound.gameObject,iTween.Hash("x",0.43f,"y",0.33f,"time",0.70f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PMgames.gameObject,iTween.Hash("x",0.43f,"y",0.19f,"time",0.90f,"easetype",iTween.EaseType.spring));
				// Time stops 0.9 s later, matching the slowest slide so the buttons can arrive
				// first.
				Invoke("CallThePause",0.9f);
			}			
			// Each button is a separate if rather than an else-if, so a press is tested against
			// every button, and most branches also require their screen's parent to be active.
			if(PRestart.GetScreenRect().Contains(Input.mousePosition) )
			{
				// timeScale carries over into the next scene, so it is restored to 1 before every
				// scene load here.
				Time.timeScale=1;
				Application.LoadLevel (Application.loadedLevelName);
			}
			if (PResume.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy)
			{
				// A resume within the 0.9 s slide also drops the freeze still due.
				CancelInvoke("CallThePause");
				Time.timeScale=1f;
				inGameHUD.SetActive(true);
				iTween.MoveTo(PHome.gameObject,iTween.Hash("x",0.43f,"y",-0.4f,"time",0.10f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PRestart.gameObject,iTween.Hash("x",0.43f,"y",-0.4f,"time",0.10f,"easetype",iTween.EaseType.spring));			
				iTween.MoveTo(PSound.gameObject,iTween.Hash("x",0.43f,"y",-0.4f,"time",0.10f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PMgames.gameObject,iTween.Hash("x",0.43f,"y",-0.4f,"time",0.10f,"easetype",iTween.EaseType.spring));
				// The background and resume button go to y -1.4, well below the visible area.
				iTween.MoveTo(PBG.gameObject,iTween.Hash("x",0.24f,"y",-1.4f,"time",0.01f,"easetype",iTween.EaseType.spring));
				iTween.MoveTo(PResume.gameObject,iTween.Hash("x",0.74f,"y",-1.4f,"time",0.01f,"easetype",iTween.EaseType.spring));
			}			
			if (PHome.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("Menu");
			}
			if (LFHome.GetScreenRect().Contains(Input.mousePosition) && LFParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("Menu");
			}			
			if (LCHome.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("Menu");
			}
			if (PSettings.GetScreenRect().Contains(Input.mousePosition) && PParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("Settings");
			}
			if (LCStore.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("Store");
			}			
			if (PMgames.GetScreenRect().Contains(Input.mousePosition) )
			{
				//MORE GAMES LINK
				print("MG");
				// Opens the platform store search for the publisher's other games.
				Application.OpenURL("market://search?q=pub:Sample Studio");
			}		
			//LEVEL FAIL>>>>>
			if (LFRetry.GetScreenRect().Contains(Input.mousePosition) && LFParent.activeInHierarchy)
			{
				print("Retry");
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (LFmGames.GetScreenRect().Contains(Input.mousePosition) && LFParent.activeInHierarchy)
			{
				//MORE GAMES LINK
				print("MG");
				Application.OpenURL("market://search?q=pub:Sample Studio");
			}
			if (LFShare.GetScreenRect().Contains(Input.mousePosition) && LFParent.activeInHierarchy)
			{
				print("shr");
				// Sharing is handed to the shared ads manager instance.
				DaldaLorAdsManager.Instance.Share();
			}			
			if (LFAcheive.GetScreenRect().Contains(Input.mousePosition) && LFParent.activeInHierarchy)
			{
				print("ach");
			}
			///////////////<<<<<<<LEVEL   FAIL >>>>>>>>>>>
			//LEVEL COMPLETE>>>>>
			if (LCNext.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("VehicleSel");
			}
			if (LCHome.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				Time.timeScale=1f;
				Application.LoadLevel("Menu");
			}
			if (LCmGames.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				//MORE GAMES LINK
				print("MG");
				Application.OpenURL("market://search?q=pub:Sample Studio");
			}
			if (LCFb.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				DaldaLorAdsManager.Instance.Share();
			}
			if (LCFMsg.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				DaldaLorAdsManager.Instance.Share();
			}
			if (LCWapp.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				DaldaLorAdsManager.Instance.Share();
			}
			if (LCTwtr.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				DaldaLorAdsManager.Instance.Share();
			}
			if (LCLdb.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				print("leader");
			}			
			if (LCAcheive.GetScreenRect().Contains(Input.mousePosition) && LCParent.activeInHierarchy)
			{
				print("ach");
			}
		} 

		// Time up starts the fail screen, as in NewGameMangerScript; LevelFail's flags make only the
		// first call count.
		if (TimeManager.guiTime <= 0)
			LevelFail();
		//JOB DONE
		if (SalesFinihed >= TargetSale && LevelCompleted==false) 
		{			
			LCTotalSales.text="Total Sale  : "+SalesFinihed;
			LCMoney.text="Money Earned  : "+PlayerPrefs.GetInt("TodaySale");
			// TodaySale is added to the saved TotalMoney here; the end screen itself opens 2 s
			// later through LevelComplet.
			PlayerPrefs.SetInt("TotalMoney",PlayerPrefs.GetInt("TotalMoney")+PlayerPrefs.GetInt("TodaySale"));								
			LevelCompleted=true;
			gameObject.SendMessage("HideControlls");
			// The player's Rigidbody is stopped so it does not roll on during that 2 s wait.
			rigidbody.velocity=new Vector3(0f,0f,0f);
			Invoke("LevelComplet",2f);
			// Unlocks one more level only when this is the highest unlocked one; with
			// TotalUnlockedlevels 3, finishing level 3 makes it 4, while replaying level 2 leaves
			// it at 3.
			if (CurrentLevel>=PlayerPrefs.GetInt("TotalUnlockedlevels"))
			{
				PlayerPrefs.SetInt("TotalUnlockedlevels",PlayerPrefs.GetInt("TotalUnlockedlevels")+1);
			}
		}
	}

	/// <summary>
	/// Each pulse moves alpha by 0.5 per second; inside FixedUpdate Time.deltaTime is the fixed
	/// step, so with 0.02 s steps that is 0.01 per step. FixedUpdate does not run while timeScale
	/// is 0, so the pulsing stops during pause.
	/// </summary>
	void FixedUpdate () {
		/////////////////ALERT TEXT ///
		if (AlertText.enabled)
		{ 
			Color alertcolor=AlertText.color;
			alertcolor.a=alpha;
			AlertText.color=alertcolor;
			if(!increment)
			{alpha -= 0.5f * Time.deltaTime;}
			else
			{alpha += 0.5f * Time.deltaTime;}
			// The alert text swings between about 0.5 and 0.8, the other two between 0.3 and 1.0.
			if (alpha > 0.8)
			{increment = false;}
			if (alpha < 0.5)
			{increment = true;}
		}
		// Because alpha and increment are shared, when several graphics are enabled alpha moves
		// once per enabled graphic each step.
		if (FreezNow.enabled) 
		{ 
			Color alertcolor=FreezNow.color;
			alertcolor.a=alpha;
			FreezNow.color=alertcolor;
			if(!increment)
			{alpha -= 0.5f * Time.deltaTime;}
			else
			{alpha += 0.5f * Time.deltaTime;}
			if (alpha > 1.0f)
			{increment = false;}
			if (alpha < 0.3)
			{increment = true;}
		}
		if (CoolingDown.enabled) 
		{ 
			Color alertcolor=CoolingDown.color;
			alertcolor.a=alpha;
			CoolingDown.color=alertcolor;
			if(!increment)
			{alpha -= 0.5f * Time.deltaTime;}
			else
			{alpha += 0.5f * Time.deltaTime;}
			if (alpha >1.0f)
			{increment = false;}
			if (alpha < 0.3)
			{increment = true;}
		}
	}

	/// <summary>
	/// Called by Invoke from the pause branch; the resume branch can cancel it.
	/// </summary>
	void CallThePause(){
		Time.timeScale=0f;
	}
	/// <summary>
	/// Drops one point per call and stops at 0, so ColdLevel stays between 0 and 100.
	/// </summary>
	void HeatEffect(){
		if (ColdLevel>0)
			ColdLevel=ColdLevel-1; }
	void HideTask() {
			TaskText.enabled=false; 
			TaskBG.enabled=false; }
	
	/// <summary>
	/// Scales a design-size width and height to the current screen with zero inset offset, so the
	/// texture's lower-left corner sits at its transform position. For 218 x 84 on a 1920 x 1080
	/// screen: 1920 * 218 / 1280 = 327 and 1080 * 84 / 800 = 113.4.
	/// </summary>
	void GuiTextureSizer (GUITexture texture,float textureWidth,float textureHeight){
		texture.pixelInset=
			new Rect(
				0,
				0,
				Screen.width  * (textureWidth / buildTexPageWidth),
				Screen.height * (textureHeight/ buildTexPageHeight)
			);
	}
	/// <summary>
	/// Opens the completion screen 2 s after the target is met: it hides controls, lifts the pause
	/// button above the screen at y 1.22, swaps the background music, and slides the buttons in
	/// from their off-screen starts.
	/// </summary>
	void LevelComplet (){
		gameObject.SendMessage("HideControlls");
		LCParent.SetActive (true);
		PauseHUD.transform.position=new Vector2(0.93f,1.22f);
		AudioSource.PlayClipAtPoint(LCAudio,GameObject.FindWithTag("MainCamera").transform.position);
		BgSource.clip = Resources.Load("LEVEL UP1_LOOP") as AudioClip;
		BgSource.Play ();		 
		// Runs 0.85 s later, while the buttons are still sliding in over 0.8 to 1 s.
		Invoke ("ShowLCAd", 0.85f);
		iTween.MoveTo(LCNext.gameObject,iTween.Hash("x",0.43,"y",0.32,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCHome.gameObject,iTween.Hash("x",0.03,"y",0.84,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCStore.gameObject,iTween.Hash("x",0.1,"y",0.07,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCmGames.gameObject,iTween.Hash("x",0.83,"y",0.07,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCFb.gameObject,iTween.Hash("x",0.246,"y",0.07,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCFMsg.gameObject,iTween.Hash("x",0.392,"y",0.07,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCWapp.gameObject,iTween.Hash("x",0.684,"y",0.07,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCTwtr.gameObject,iTween.Hash("x",0.538,"y",0.07,"time",0.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCAcheive.gameObject,iTween.Hash("x",0.85,"y",0.84,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LCLdb.gameObject,iTween.Hash("x",0.92,"y",0.84,"time",1,"easetype",iTween.EaseType.spring));
		inGameHUD.SetActive (false);
		// Keeps the game clock running so the iTween slides and the delayed ad call still advance.
		Time.timeScale = 1;

	}
	/// <summary>
	/// Called by Invoke 0.85 s after the complete screen opens.
	/// </summary>
	void ShowLCAd() {
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		DaldaLorAdsManager.Instance.HideGplus();
	}
	/// <summary>
	/// Called by Invoke 0.85 s after the fail screen opens.
	/// </summary>
	void ShowLFAd() {
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		DaldaLorAdsManager.Instance.HideGplus();
	}
	/// <summary>
	/// Update calls this every frame once the timer reaches zero; the flag check lets only the
	/// first call act and skips it after completion.
	/// </summary>
	void LevelFail(){
		if (!LevelCompleted && !LevelFailed) {
			AudioSource.PlayClipAtPoint (
				LCAudio,
				GameObject.FindWithTag ("MainCamera").transform.position
			);
			gameObject.SendMessage ("HideControlls");
			inGameHUD.SetActive (false);
			LFTotalSales.text = "Total Sale  : " + SalesFinihed;
			LFMoney.text = "Money Earned  : " + PlayerPrefs.GetInt ("TodaySale");
			// Like completion, a failed run still adds its TodaySale to TotalMoney.
			PlayerPrefs.SetInt (
				"TotalMoney", 
				PlayerPrefs.GetInt ("TotalMoney") + PlayerPrefs.GetInt ("TodaySale")
			);
			BgSource.clip = Resources.Load ("FAIL _NOLOOP") as AudioClip;
			BgSource.Play ();
			// The fail track is set to play once instead of looping like the background music.
			BgSource.loop = false;
			// Set after the screen is set up and before the slides start; any later call does
			// nothing.
			LevelFailed = true;
			LFParent.SetActive (true);
			Invoke ("ShowLFAd", 0.85f);
			iTween.MoveTo (
				LFRetry.gameObject,
				iTween.Hash (
					"x", 0.42f,
					"y", 0.34f,
					"z", 1f,
					"time", 0.8f,
					"easetype", iTween.EaseType.spring
				)
			);
			iTween.MoveTo (
				LFHome.gameObject,
				iTween.Hash (
					"x", 0.28f,
					"y", 0.1f, "z",1f,
					"time", 0.8f,
					"easetype", iTween.EaseType.spring
				)
			);
			iTween.MoveTo (
				LFmGames.gameObject,
				iTween.Hash ("x",0.65f,"y",0.1f,"z",1f,"time",0.8f,"easetype",iTween.EaseType.spring));
		}
	}
	/// <summary>
	/// The level number is the scene name after its first five characters, so a scene named Level12
	/// gives 12. int.Parse throws on a non-numeric rest, and Substring throws on names shorter than
	/// five characters.
	/// </summary>
	void AssignCurrentLevel() {
		CurrentLevel=int.Parse(Application.loadedLevelName.Substring(5));
		PlayerPrefs.SetInt("Level",CurrentLevel);
		Debug.Log("Cur Level Is _" + CurrentLevel);
	}
}
