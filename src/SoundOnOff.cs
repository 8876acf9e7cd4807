/*
 * Drives a sound toggle on this object's GUITexture, storing the choice in the "Sound" pref as
 * "On" or "Off". It also sets AudioListener.volume and swaps the on or off icon. MainMenu reads
 * the same pref when it starts.
 */
using UnityEngine;

 
public class SoundOnOff : MonoBehaviour {

	// Use this for initialization
	 public  Texture  onTexture ;
	 public Texture   OffTexture ;
  
	void  Start()
	{
		// Must come before CheckSound, so that a first run stores "On" before the pref is read.
		FirstTimeSoundOn();
		CheckSound();
		  
	}

 void  Update (){
  // Toggles on a mouse press that starts inside this texture.
  if(guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
   Debug.Log("SoundClicked");
    SwitchSound();
    
  }
 }
 void  FirstTimeSoundOn (){
  // GetInt returns 0 for a missing key, so sound defaults to on only once, the first time this
  // runs.
  if(PlayerPrefs.GetInt("OneTimeSoundCheck")== 0)
  {
   Debug.Log("SoundOn");
   PlayerPrefs.SetString("Sound","On");
   PlayerPrefs.SetInt("OneTimeSoundCheck",1);
   AudioListener.volume = 1 ;
  }
 }
 void  CheckSound(){
  if(PlayerPrefs.GetString("Sound")!="On")
  {
   AudioListener.volume = 0;
   guiTexture.texture = OffTexture ;
  }
  else
  {
   AudioListener.volume = 1 ;
   guiTexture.texture = onTexture;
  }
 }
 void  SwitchSound(){
  if(PlayerPrefs.GetString("Sound")!="On")
  {
   guiTexture.texture = onTexture;
   Debug.Log("On");
   PlayerPrefs.SetString("Sound","On");
   AudioListener.volume = 1 ;
  }
  else
  {
   AudioListener.volume = 0 ;
   guiTexture.texture = OffTexture ;
   PlayerPrefs.SetString("Sound","Off");
   Debug.Log("Off");
    
  }
 }


}
