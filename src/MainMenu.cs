/*
 * Runs the main menu. Awake applies the saved sound setting. Start scales the GUI to the screen,
 * animates the title and buttons in and starts an endless camera move between two points. Update
 * fades a white overlay out over two seconds and watches for clicks. A click on Play, Settings or
 * Store plays a press tween and a sound, then switches scene half a second later.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GUITexture PlayButton;
    public GUITexture Settings;
    public GUITexture iceCream_Title;
    public GUITexture delivery_Title;
    public GUITexture girl_Title;   
	
	/// <summary>
	/// Seconds left in the white fade; Update counts it down.
	/// </summary>
	float FadeTime = 2 ;
	public GUITexture WhiteBG ; 
	/// <summary>
	/// Full length of the fade, captured in Start before FadeTime counts down.
	/// </summary>
	float FadeMax ;
	public GameObject originalCamera ;
    public GUITexture Store ;
	 float DivideX,DivideY,DivideWidth,DivideHeight;
	public float ScreenWidth,ScreenHeight;
	public GUITexture[] allTextures ;
	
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
	
	void Awake()
	{
		// Runs before Start, so the volume is set before the menu's button sounds can play.
		CheckSound();
	}
    void Start()
    {
		// Invoke delays and frame-based timing scale with Time.timeScale, so a zero scale would
		// stall the camera loop and button delays.
		Time.timeScale = 1 ;
		allTextures = transform.GetComponentsInChildren<GUITexture>();
		SetUIResolution();
        Menu_Anim();
        FadeMax = FadeTime;
		// CameraMovement_ToLeft and CameraMovement_ToRight each schedule the other after 15
		// seconds, so the camera moves back and forth for as long as the menu is open.
		Invoke("CameraMovement_ToLeft",0.2f);
    }   
	void CheckSound()
	{
		// Any stored value other than "On", including none at all, mutes.
		if(PlayerPrefs.GetString("Sound")!="On")
		{
			AudioListener.volume = 0 ;
		}
		else
		{
		AudioListener.volume = 1 ;	
		}
	}

	void  CameraMovement_ToRight()
	{
		
		iTween.MoveTo(originalCamera,iTween.Hash("x",224.817,"y",32.092,"z",311.635,"speed",1.5f));
		Invoke("CameraMovement_ToLeft",15);
		
	}
	void  CameraMovement_ToLeft()
	{
		
		iTween.MoveTo(originalCamera,iTween.Hash("x",311.53,"y",28.292,"z",307.9,"speed",1.5f));
		Invoke("CameraMovement_ToRight",15);
		
		
	}
    void Update()
    {
         // Stops once alpha reaches 0, so the fade runs only once.
         if(WhiteBG.color.a > 0 && WhiteBG.gameObject.activeInHierarchy)
            {
                Color fadeColor = WhiteBG.color ;
				if(FadeTime <= 0)	
					{
					fadeColor.a = 0 ; 
					}
				else
					{
					// InverseLerp over 0 to 1 clamps the ratio to that range. For example, half a
					// second in, FadeTime is 1.5 and alpha is 1.5 / 2 = 0.75.
					fadeColor.a = Mathf.InverseLerp(0,1,FadeTime/FadeMax);
					}
                WhiteBG.color = fadeColor ;
				FadeTime -=Time.deltaTime ; 
            }
	
        // The three tests are separate ifs, so a click inside overlapping rects fires every
        // matching button.
        if(Input.GetMouseButtonDown(0))
        {
		if (PlayButton.GetScreenRect().Contains(Input.mousePosition))
            {
			// Scales the button from a slightly smaller size back up as press feedback.
			iTween.ScaleFrom(PlayButton.gameObject, iTween.Hash("x", -0.01f, "y", -0.01f, "time", 0.5f));
			AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
				// The half-second delay lets the tween and sound play before the scene changes.
				Invoke("NextPage",0.5f);
			}
		if(Settings.GetScreenRect().Contains(Input.mousePosition))
			{    
			iTween.ScaleFrom(Settings.gameObject, iTween.Hash("x", -0.01f, "y", -0.01f, "time", 0.5f));
			AudioSource.PlayClipAtPoint(Resources.Load("Button") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
				Invoke("SettingsPage",0.5f);
			}
		   if(Store.GetScreenRect().Contains(Input.mousePosition))
		   {
				iTween.ScaleFrom(Store.gameObject,iTween.Hash("x",-0.01f,"y",-0.01f,"time",0.5f));
				AudioSource.PlayClipAtPoint(Resources.Load("Button")as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			   Invoke("StorePage",0.5f);
		   }
        }
    }
    void Menu_Anim()
    {
	iTween.MoveTo(delivery_Title.gameObject,iTween.Hash("x",0.5,"time",1.8f,"easetype",iTween.EaseType.easeInBounce));
	iTween.MoveTo(girl_Title.gameObject,iTween.Hash("x",0.5,"time",1.8f,"easetype",iTween.EaseType.easeInBounce));
    iTween.MoveTo(iceCream_Title.gameObject, iTween.Hash("y", 0.85, "time", 1.9f, "easetype", iTween.EaseType.easeInBounce));
	iTween.MoveTo(PlayButton.gameObject, iTween.Hash("y", 0.3f, "time", 2.2f, "easetype", iTween.EaseType.easeInBounce));
	iTween.MoveTo(Settings.gameObject, iTween.Hash("y", 0.15f, "time", 2.2f, "easetype", iTween.EaseType.easeInBounce));
	iTween.MoveTo(Store.gameObject,iTween.Hash("y",0.15f,"time",2.2f,"easetype",iTween.EaseType.easeInBounce));
    }
	void NextPage()
	{
	// Play goes through the Loading scene, which then loads "VehicleSel".
	Loading.LevelToGo = "VehicleSel";
	Application.LoadLevel("Loading");
	}
	void SettingsPage()
	{
	Application.LoadLevel("Settings");
	}
	void StorePage()
	{
	Application.LoadLevel("Store");
	}
}
