/*
 * Runs the level-select screen. On start it rescales every child GUITexture from the ScreenWidth
 * by ScreenHeight layout to the real screen, makes sure at least one level is unlocked in
 * PlayerPrefs, hides the locks of unlocked levels and springs the background, title, buttons and
 * locks into place with iTween. On each mouse release it hit-tests the unlocked buttons. A hit
 * stores the chosen level in Loading.LevelToGo, ClickedLevel and the "Level" pref, then opens the
 * Loading scene, which goes on to load that level.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
	
	/// <summary>
	/// Fifteen level buttons, indexed 0 to 14 for levels 1 to 15; the lock animation and the click
	/// loops index it directly.
	/// </summary>
	public GUITexture[] Level ;
	public GUITexture[] LevelLock ;
	public GUITexture[] stars ;
	public GUITexture BG ;
	
	/// <summary>
	/// 1-based number of the last level clicked, shared statically with any other script.
	/// </summary>
	public static int ClickedLevel ;
	public GUITexture title ;
	
	float DivideX,DivideY,DivideWidth,DivideHeight;
	/// <summary>
	/// Layout resolution that the authored pixelInset values refer to.
	/// </summary>
	public float ScreenWidth,ScreenHeight;
	public GUITexture[] allTextures ;
	public GUITexture HomeBtn ;
	
	/// <summary>
	/// Maps each inset proportionally from the layout size to Screen.width and Screen.height. For
	/// example, with ScreenWidth 800 and an inset x of 200, DivideX is 4, so on a 1600-wide screen
	/// x becomes 400. A second call would scale every inset again by the same ratio.
	/// </summary>
	void SetUIResolution()
	{
		foreach(GUITexture child in allTextures)
		{
			// An inset of 0 gives a float divide of infinity, and Screen.width divided by infinity
			// is 0, so zero offsets and sizes stay zero.
			DivideX = ScreenWidth/child.pixelInset.x;
			DivideY = ScreenHeight/child.pixelInset.y;
			DivideWidth = ScreenWidth/child.pixelInset.width;
			DivideHeight = ScreenHeight/child.pixelInset.height;
			
			child.pixelInset=new Rect(Screen.width/DivideX, Screen.height/DivideY, Screen.width/DivideWidth, Screen.height/DivideHeight);
		}
	}
	
	void Awake () {
	
	}
	// Use this for initialization
	void Start () {
	// Replaces any inspector value with this object's GUITextures and those of its children, so
	// scaling covers the whole screen.
	allTextures = transform.GetComponentsInChildren<GUITexture>();
	SetUIResolution();
	
		// GetInt returns 0 for a missing key, so on first run level 1 is unlocked.
		if(PlayerPrefs.GetInt("TotalUnlockedlevels") == 0)
		{
			PlayerPrefs.SetInt("TotalUnlockedlevels",1);
		}
		// Clearing level 15 raises the unlock count to 16, so it is capped at the 15 buttons.
		// Level 1 has no lock, so the lock on Level[i] is LevelLock[i-1].
		for(int i=0;i<Mathf.Min(PlayerPrefs.GetInt("TotalUnlockedlevels"),15);i++)
		{
			// Only runs for i from 1 up, because level 1 has no lock.
			if(i>0) LevelLock[i-1].enabled = false ;
			if(i>0 && LevelLock[i-1].enabled)
				{
				Level[i].color = new Color(81,81,81,128); 
				}
			else
				{
				Level[i].color = new Color(.5f,.5f,.5f,128); 
				}
		
		}
		LevelSelTween();
	}
	void ShowAd()
	{
		
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0))
		{
		// Only unlocked buttons can start a level.
		for(int i=0;i<Mathf.Min(PlayerPrefs.GetInt("TotalUnlockedlevels"),15);i++)
		{
			if(Level[i].GetScreenRect().Contains(Input.mousePosition))
			{
			// The scene name is built from the 1-based index, so index 2 gives "Level3".
			Loading.LevelToGo = "Level"+(i+1).ToString() ;
			Application.LoadLevel("Loading");
			ClickedLevel = i+1;
			
			// TimeManager.ResetTimer reads this pref to pick the level's time limit.
			PlayerPrefs.SetInt("Level" , ClickedLevel);
			}
		}
		// Buttons from the unlocked count up to 14 are locked and only print a message; with 15 or
		// more unlocked this loop does not run.
		for(int i=PlayerPrefs.GetInt("TotalUnlockedlevels");i<15;i++)
		{
			if(Level[i].GetScreenRect().Contains(Input.mousePosition))
			{
				print("store");
			}
		}
			if(HomeBtn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("Menu");
			}
		}
	}
	/// <summary>
	/// Targets are viewport fractions. The buttons form three rows of five at y 0.52, 0.32 and
	/// 0.12, with x from 0.12 to 0.72 in steps of 0.15. Times rise from 1 to 1.8 seconds across a
	/// row, so each row settles left to right.
	/// </summary>
	void LevelSelTween()
	{
		iTween.MoveTo(BG.gameObject,iTween.Hash("x",0.5,"y",0.5,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(title.gameObject,iTween.Hash("x",0.5,"y",.83,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[0].gameObject,iTween.Hash("x",0.12,"y",.52,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[1].gameObject,iTween.Hash("x",0.27,"y",.52,"time",1.2,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[2].gameObject,iTween.Hash("x",0.42,"y",.52,"time",1.4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[3].gameObject,iTween.Hash("x",0.57,"y",.52,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[4].gameObject,iTween.Hash("x",0.72,"y",.52,"time",1.8,"easetype",iTween.EaseType.spring));
		
		iTween.MoveTo(Level[5].gameObject,iTween.Hash("x",0.12,"y",.32,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[6].gameObject,iTween.Hash("x",0.27,"y",.32,"time",1.2,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[7].gameObject,iTween.Hash("x",0.42,"y",.32,"time",1.4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[8].gameObject,iTween.Hash("x",0.57,"y",.32,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[9].gameObject,iTween.Hash("x",0.72,"y",.32,"time",1.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[10].gameObject,iTween.Hash("x",0.12,"y",.12,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[11].gameObject,iTween.Hash("x",0.27,"y",.12,"time",1.2,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[12].gameObject,iTween.Hash("x",0.42,"y",.12,"time",1.4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[13].gameObject,iTween.Hash("x",0.57,"y",.12,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Level[14].gameObject,iTween.Hash("x",0.72,"y",.12,"time",1.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(HomeBtn.gameObject,iTween.Hash("y",0.93,"time",1.9,"easetype",iTween.EaseType.easeInBounce));
		//Lock Ani
		iTween.MoveTo(LevelLock[0].gameObject,iTween.Hash("x",0.38,"y",.7,"time",1.2,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[1].gameObject,iTween.Hash("x",0.53,"y",.7,"time",1.4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[2].gameObject,iTween.Hash("x",0.68,"y",.7,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[3].gameObject,iTween.Hash("x",0.83,"y",.7,"time",1.8,"easetype",iTween.EaseType.spring));
		
		iTween.MoveTo(LevelLock[4].gameObject,iTween.Hash("x",0.23,"y",.5,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[5].gameObject,iTween.Hash("x",0.38,"y",.5,"time",1.2,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[6].gameObject,iTween.Hash("x",0.53,"y",.5,"time",1.4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[7].gameObject,iTween.Hash("x",0.68,"y",.5,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[8].gameObject,iTween.Hash("x",0.83,"y",.5,"time",1.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[9].gameObject,iTween.Hash("x",0.23,"y",.3,"time",1,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[10].gameObject,iTween.Hash("x",0.38,"y",.3,"time",1.2,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[11].gameObject,iTween.Hash("x",0.53,"y",.3,"time",1.4,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[12].gameObject,iTween.Hash("x",0.68,"y",.3,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(LevelLock[13].gameObject,iTween.Hash("x",0.83,"y",.3,"time",1.8,"easetype",iTween.EaseType.spring));
	}
}
