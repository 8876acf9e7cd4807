/*
 * Shows a cycling loader image and, one second after start, loads the scene whose name is in the
 * static LevelToGo, which the main menu and level-select screens set before opening this scene.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public GUITexture BG ;
    public GUITexture Loader ;
	public Texture[] LoaderImg;
	int LoaderIndex ;
	int TextIndex;
	public Color LoaderColor ;
	public float alpha ;
	public bool increment ;
	public static bool intoGame;
	public GUIText TaskText ;
	public GUIText taskTitle ;
	string TaskRef;
	string TypeText;
	float TimeGap;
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
	
	// Use this for initialization
	public static string LevelToGo = string.Empty ;
	void Start () {
	
		allTextures = transform.GetComponentsInChildren<GUITexture>();
		SetUIResolution();
		alpha = 0.5f ;
		// UpdateLoader increments before it reads, so the frames shown are LoaderImg[1], [2], [3],
		// then [0], and LoaderImg needs at least four entries.
		LoaderIndex = 1 ;
		
		// Advances the loader every 0.4 seconds, starting at once.
		InvokeRepeating("UpdateLoader", 0 ,0.4f);
		TimeGap = 0 ;
		TextIndex = 0 ;
		
		Debug.Log(LevelToGo);
		
		intoGame = true ;
		// The scene switch happens after one second, so the loader gets about three frames.
		Invoke("NextLevel",1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void UpdateLoader()
	{
		LoaderIndex++;
		// Wraps the 1-based index from 4 back to 1.
		if(LoaderIndex >4)
			LoaderIndex = 1 ;
	
	Loader.texture = LoaderImg[LoaderIndex-1] ;
	}
	
	void GoToLevel()
	{
		intoGame = false;
		Application.LoadLevel(LevelToGo);
	}
	void NextLevel()
	{
		Application.LoadLevel(LevelToGo);
	}
}
