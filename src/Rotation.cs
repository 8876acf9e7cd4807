/*
 * Turns the object -2 degrees about local X each frame, so speed depends on frame rate.
 */
using UnityEngine;

public class Rotation : MonoBehaviour 
{
	void Update () 
	{
		transform.Rotate (-2,0,0);
	}

}
