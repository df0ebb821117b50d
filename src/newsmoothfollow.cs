using UnityEngine;

/// <summary>
/// Camera on the player's plane, one view per JControlledCar.camview, and the level clock.
/// </summary>
public class newsmoothfollow : MonoBehaviour {

	public static float angle;
	public static bool showbtns;
	public static int roundedRestSeconds;

	public Transform target;
	public GUITexture timePanel;

	// Offsets in the plane's own frame: 1 landing, 2 chase, 3 wide (win / crash orbit).
	public Vector3 landView = new Vector3(0, 15, -40);
	public Vector3 chaseView = new Vector3(0, 5, -15);
	public Vector3 wideView = new Vector3(0, 10, -25);

	float clock;

	void Start () {
		angle = 0;
		showbtns = false;
		roundedRestSeconds = 0;
	}

	void LateUpdate () {
		if (waypoints.islanded) {
			showbtns = true;
		}
		// Scaled time, so the clock stops while paused.
		if (showbtns && !JControlledCar.levelcomplete && !JControlledCar.levelfail) {
			clock += Time.deltaTime;
			roundedRestSeconds = Mathf.FloorToInt(clock);
		}

		int view = JControlledCar.camview;
		if (view == 4) {
			transform.position = JControlledCar.drivepos;
			transform.rotation = JControlledCar.driverrotation;
			return;
		}
		Vector3 offset = wideView;
		if (view == 1) {
			offset = landView;
		} else if (view == 2) {
			offset = chaseView;
		}
		transform.position = target.position + target.rotation * Quaternion.Euler(0, angle, 0) * offset;
		transform.LookAt(target);
	}

	// GUI rects count y from the top, screen rects from the bottom.
	void OnGUI () {
		if (timePanel.gameObject.activeInHierarchy) {
			Rect r = timePanel.GetScreenRect();
			GUI.Label(new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height), roundedRestSeconds.ToString());
		}
	}
}
