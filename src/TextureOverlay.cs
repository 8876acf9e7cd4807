using UnityEngine;

public class TextureOverlay : MonoBehaviour {

public Texture OverlayTexture;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// The rect places the texture's top-left corner at the screen midpoint, drawn at native
		// size.
		GUI.DrawTexture(new Rect (Screen.width/2,Screen.height/2,OverlayTexture.width,OverlayTexture.height),OverlayTexture);
	}
}
