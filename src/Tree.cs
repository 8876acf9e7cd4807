using UnityEngine;

/// <summary>
/// Behaviour with no logic; it does nothing at runtime.
/// </summary>
public class Tree : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
