/*
 * Each frame, reads the held pointer into two shared flags: accelG while it is over the accelerate
 * texture, and deAccelG while it is over the brake; Awake clears both flags and hides its own
 * object.
 */
using UnityEngine;

public class multitouch : MonoBehaviour {

	public static GameObject controls;
	public static bool accelG;
	public static bool deAccelG;

	public GUITexture accelerate;
	public GUITexture brake;

	// Hidden until the plane lands; JControlledCar shows it again.
	void Awake () {
		controls = gameObject;
		accelG = false;
		deAccelG = false;
		controls.SetActive(false);
	}

	void Update () {
		bool held = Input.GetMouseButton(0);
		accelG = held && accelerate.GetScreenRect().Contains(Input.mousePosition);
		deAccelG = held && brake.GetScreenRect().Contains(Input.mousePosition);
	}
}
