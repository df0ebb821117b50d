/*
 * One recorded step of a car: its pose, velocity, inputs and gear.
 */
using UnityEngine;

public class JCarPoint {
	public Vector3 pos;
	public Quaternion rot;
	public Vector3 vel;
	public float steer;
	public float accel;
	public int gear;
}
