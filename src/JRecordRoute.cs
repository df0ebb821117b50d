using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Records the car beside it every physics step, for the ghost cars to replay.
/// </summary>
public class JRecordRoute : MonoBehaviour {

	JCar car;
	List<JCarPoint> history = new List<JCarPoint>();

	void Awake () {
		car = GetComponent<JCar>();
	}

	void FixedUpdate () {
		JCarPoint pt = new JCarPoint();
		pt.pos = transform.localPosition;
		pt.rot = transform.localRotation;
		pt.vel = rigidbody.velocity;
		pt.steer = car.CurrentSteer;
		pt.accel = car.CurrentAccel;
		pt.gear = car.CurrentGear;
		history.Add(pt);
	}

	public int GetPos () {
		return history.Count;
	}

	public bool IsValid (int i) {
		return i >= 0 && i < history.Count;
	}

	public JCarPoint GetHistory (int i) {
		return history[i];
	}
}
