using UnityEngine;

/// <summary>
/// The store's in-app products: the one in the scene, and its product ids in the order of the
/// store buttons.
/// </summary>
public class IGamesInApps : MonoBehaviour {

	public static IGamesInApps Instance;
	public string[] allSkus;

	void Awake () {
		Instance = this;
	}
}
