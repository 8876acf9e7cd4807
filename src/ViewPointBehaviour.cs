/*
 * In edit mode only, draws a small wire sphere at this point when the parent's driver component
 * has obstacle avoidance on: green for AIDriver, cyan for AIDriverController.
 */
using UnityEngine;

public class ViewPointBehaviour: MonoBehaviour {

	AIDriver aiDriver;
	AIDriverController aiDriverController;

	public void OnDrawGizmos()
	{
		if (!Application.isPlaying )	
		{
			AIDriver aidriver = gameObject.transform.parent.GetComponent<AIDriver>();
			if(aidriver != null) 
			{
				if(aidriver.useObstacleAvoidance)
				{
					Gizmos.color = Color.green;
					Gizmos.DrawWireSphere(gameObject.transform.position, 0.1f);
				}
			}
			else 
			{
				// The controller is checked only when the parent has no AIDriver, even if that
				// driver's avoidance is off.
				AIDriverController aidrivercontroller = gameObject.transform.parent.GetComponent<AIDriverController>();
				if(aidrivercontroller != null &&  aidrivercontroller.useObstacleAvoidance)
				{
					Gizmos.color = Color.cyan;
					Gizmos.DrawWireSphere(gameObject.transform.position, 0.1f);
				}
			}
		}
	}
}
