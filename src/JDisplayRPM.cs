/*
 * Turns a tachometer needle about Y toward MotorRPM times factor, or zero with the motor off. For
 * example, 2700 RPM aims at about 100 degrees.
 */
using UnityEngine;

public class JDisplayRPM : MonoBehaviour {
	public JCar car;
	
	float reading;
	public float factor = 0.0372f;
	
	void Start() {
		
	}
	
	void Update() {
		reading = 0.8f * reading + 0.2f * (car.MotorRunning ? car.MotorRPM * factor : 0.0f);
		transform.localRotation = Quaternion.Euler(0, reading, 0);
	}
}
