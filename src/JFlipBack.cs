using UnityEngine;

public class JFlipBack : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// R levels the car. It clears velocity, zeroes pitch and roll, turns yaw by up to 5
		// degrees with the steering axis, kept within 0–360, and lifts the car one unit.
		if(Input.GetKeyDown("r")) {
			rigidbody.velocity = new Vector3(0, 0, 0);
			Vector3 eulers = transform.localRotation.eulerAngles;
			eulers.x = 0;
			eulers.y = Mathf.Repeat(eulers.y + Input.GetAxis("Horizontal") * 5, 360);
			eulers.z = 0;
			transform.localRotation = Quaternion.Euler(eulers);
			transform.localPosition = transform.localPosition + Vector3.up;
		}
	}
}
