/*
 * Lets one slider set the suspension distance of every listed wheel collider, rewriting it each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class SuspansionSet : MonoBehaviour {

	public Slider suspansion; 
	float maxValue = 0.3f;   
	float minValue = 0.1f; 
	public WheelCollider[] carColliders = new WheelCollider[4];
	void Start () {
		// The value is set before the range. 0.1 also fits the 0.1–0.3 range set next, so it stays
		// 0.1.
		suspansion.value = 0.1f;
		suspansion.maxValue= maxValue;
		suspansion.minValue = minValue;
	}
	

	void Update () {
		foreach (WheelCollider WC in carColliders) {

			WC.suspensionDistance = suspansion.value;
		}
	
	}
}
