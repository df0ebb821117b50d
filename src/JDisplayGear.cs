/*
 * Turns a gear needle about X toward CurrentGear times factor, moving 20% of the way each frame;
 * gear 2 aims at -72 degrees.
 */
using UnityEngine;

public class JDisplayGear : MonoBehaviour {
	public JCar car;
	
	float reading;
	public float factor = -36;
	
	void Start() {
		
	}
	
	void Update() {
		reading = 0.8f * reading + 0.2f * car.CurrentGear * factor;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
