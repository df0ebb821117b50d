using UnityEngine;

public class steerworking : MonoBehaviour {

	public static float wheelAngle;

	// The angle is measured clockwise from straight up around the wheel's centre.
	void Update () {
		Rect r = guiTexture.GetScreenRect();
		Vector3 mouse = Input.mousePosition;
		if (Input.GetMouseButton(0) && r.Contains(mouse)) {
			float dx = mouse.x - (r.x + r.width / 2);
			float dy = mouse.y - (r.y + r.height / 2);
			wheelAngle = Mathf.Atan2(dx, dy) * Mathf.Rad2Deg;
		} else {
			wheelAngle = 0;
		}
	}
}
