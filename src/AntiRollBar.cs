/*
 * Counters body roll by comparing how far each wheel's suspension is extended every physics step,
 * then pushing the body in opposite directions at each grounded wheel.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour {


	
	
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0F;
	
	void FixedUpdate () {
		WheelHit hit;
		// An airborne wheel counts as fully extended (1).
		float travelL = 1.0F;
		float travelR = 1.0F;
		
		bool groundedL = WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		
		bool groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		
		// Example: travelL 0.2, travelR 0.6 and AntiRoll 5000 give -2000, so the left wheel is
		// pushed up by 2000 and the right down by 2000.
		float antiRollForce = (travelL - travelR) * AntiRoll;
		
		if (groundedL)
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,
			                             WheelL.transform.position);
		if (groundedR)
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce,
			                             WheelR.transform.position);
	}
}
