/*
 * Turns a gauge needle about X to show the car's drive mode, easing toward the target angle.
 */
using UnityEngine;

public class JDisplayDrive : MonoBehaviour {
	public JCar car;
	
	float reading;
	public float factor = 51;
	
	void Start() {
		
	}
	
	void Update() {
		int val = 0;
		switch (car.wheelDrive) {
		case JWheelType.Front: val = 0; break;
		case JWheelType.Back: val = 2; break;
		case JWheelType.All: val = 1; break;
		}
		// Moves 20% of the remaining way each frame. Back aims at 102 degrees, so starting from 0
		// the first frame reads 20.4.
		reading = 0.8f * reading + 0.2f * val * factor;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
