/*
 * Drives a car through its WheelColliders. HandleMotor stores the steer and accel inputs, sets
 * steer angles and motor torque from the current gear's ratio, then updates the motor rpm and the
 * distance covered. ShiftUp and ShiftDown move the gear index within the gears array.
 */
using UnityEngine;

/// <summary>
/// Motor, gearbox and wheels shared by the player's car and the ghost cars.
/// </summary>
public class JCar : MonoBehaviour {

	[System.Serializable]
	public class WheelData {
		public WheelCollider col;
		public bool steer;
	}

	public JWheelType wheelDrive = JWheelType.Back;
	public WheelData[] wheels;
	// Gear 0 is reverse.
	public float[] gears = { -3.5f, 3.5f, 2.2f, 1.5f, 1.1f, 0.9f };
	public float maxSteer = 30;
	public float motorTorque = 50;
	public float idleRPM = 800;
	public GameObject checkForActive;

	int gear = 1;
	float steer;
	float accel;
	float rpm;
	float distance;

	public int CurrentGear { get { return gear; } }
	public float CurrentSteer { get { return steer; } }
	public float CurrentAccel { get { return accel; } }
	public float MotorRPM { get { return rpm; } }
	public bool MotorRunning { get { return accel != 0; } }
	public float CurrentSpeed { get { return rigidbody.velocity.magnitude * 3.6f; } }
	public float TotalDistance { get { return distance; } }

	public void ShiftUp () {
		if (gear < gears.Length - 1) {
			gear++;
		}
	}

	public void ShiftDown () {
		if (gear > 0) {
			gear--;
		}
	}

	// Steering goes to the steering (front) wheels; torque to the wheels wheelDrive names.
	public void HandleMotor (float steer, float accel) {
		this.steer = steer;
		this.accel = accel;
		float ratio = gears[gear];
		float rpmSum = 0;
		int driven = 0;
		foreach (WheelData wd in wheels) {
			if (wd.steer) {
				wd.col.steerAngle = steer * maxSteer;
			}
			// With All, every wheel is driven; otherwise a wheel is driven when its steer flag
			// matches Front, so Back drives only the non-steering wheels.
			if (wheelDrive == JWheelType.All || wd.steer == (wheelDrive == JWheelType.Front)) {
				wd.col.motorTorque = accel * ratio * motorTorque;
				rpmSum += wd.col.rpm;
				driven++;
			} else {
				wd.col.motorTorque = 0;
			}
		}
		// The average rpm of the driven wheels times the ratio, never below idleRPM: two wheels at
		// 100 and 120 rpm in gear 1 give 385, which becomes 800.
		rpm = Mathf.Max(idleRPM, rpmSum / driven * ratio);
		distance += rigidbody.velocity.magnitude * Time.deltaTime;
	}
}
