using UnityEngine;

/// <summary>
/// The on-screen driving buttons, held by the player's body. GameManager hides them with
/// SendMessage("HideControlls") when the level ends.
/// </summary>
public class DrivingControls : MonoBehaviour {

	public GUITexture[] MobileButtons;

	void HideControlls () {
		for(int i=0;i<MobileButtons.Length;i++){MobileButtons[i].gameObject.SetActive(false);}
	}
}
