/*
 * Runs the settings screen. Start scales the GUI to the screen and slides each element in, with
 * staggered times. Each mouse press is hit-tested against the Home button, which returns to the
 * menu, and the more-games button, which opens a store search link.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
	public GUITexture BG ;
	public GUITexture Home ;
	public GUITexture mGames ;
	public GUITexture Sound ;
	public GUITexture copyRight ;
	public GUITexture settingTitle ;
	bool increment ;
	float alpha ;
	float DivideX,DivideY,DivideWidth,DivideHeight;
	public float ScreenWidth,ScreenHeight;
	public GUITexture[] allTextures ;
	// Use this for initialization
	void Start () {
		allTextures = transform.GetComponentsInChildren<GUITexture>();
		SetUIResolution();
		// Must run after SetUIResolution, because the tweens move the transforms that the scaled
		// insets are drawn from.
		SettingTween();
	}
	
	/// <summary>
	/// Uses the same proportional mapping from ScreenWidth by ScreenHeight to the real screen as
	/// the other menu screens.
	/// </summary>
	void SetUIResolution()
	{
		foreach(GUITexture child in allTextures)
		{
			DivideX = ScreenWidth/child.pixelInset.x;
			DivideY = ScreenHeight/child.pixelInset.y;
			DivideWidth = ScreenWidth/child.pixelInset.width;
			DivideHeight = ScreenHeight/child.pixelInset.height;
			
			child.pixelInset=new Rect(Screen.width/DivideX, Screen.height/DivideY, Screen.width/DivideWidth, Screen.height/DivideHeight);
		}
	}

	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			if(Home.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("Menu");
			}
			// Application.OpenURL passes the market link to the device, which opens its store app
			// where one is present.
			if(mGames.GetScreenRect().Contains(Input.mousePosition))
			{     
					Debug.Log("Mg");
				Application.OpenURL("market://search?q=pub:Sample Studio Games");
			}
			
		}
	}
	/// <summary>
	/// Targets are viewport fractions, and durations step from 1 to 2 seconds so the elements
	/// arrive one after another. Home, Sound and the more-games button line up at x 0.375, 0.5 and
	/// 0.625.
	/// </summary>
	void SettingTween()
	{
	iTween.MoveTo(BG.gameObject,iTween.Hash("y",0.5,"time",1,"easetype",iTween.EaseType.spring));
        iTween.MoveTo(settingTitle.gameObject, iTween.Hash("y", 0.865, "time", 1.2, "easetype",iTween.EaseType.spring));
        iTween.MoveTo(copyRight.gameObject, iTween.Hash("x", 0.5, "time", 1.4, "easetype", iTween.EaseType.spring));
		iTween.MoveTo(Home.gameObject,iTween.Hash("x",0.375,"time",1.6,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(Sound.gameObject,iTween.Hash("x",0.5,"time",1.8,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(mGames.gameObject,iTween.Hash("x",0.625,"time",2,"easetype",iTween.EaseType.spring));
	}
}
