// Stand-in for the AI-driving package's components (AIDriver, AIDriverController): only the flag
// the game's gizmos read; no car is driven.
using UnityEngine;

public class AIDriver : MonoBehaviour
{
	public bool useObstacleAvoidance;
}

public class AIDriverController : MonoBehaviour
{
	public bool useObstacleAvoidance;
}
