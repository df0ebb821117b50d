using UnityEngine;

public class waypoints : MonoBehaviour {

	public static bool islanded;
	public float speed = 20;
	public float reach = 0.5f;

	Transform[] points = new Transform[4];
	int current;

	void Start () {
		islanded = false;
		for (int i = 0; i < 4; i++) {
			points[i] = GameObject.Find("w" + (i + 1)).transform;
		}
	}

	// w4 is checked every frame, so a skip that puts the plane on it lands it at once.
	void Update () {
		if (islanded) {
			return;
		}
		// The plane lands level: it keeps its heading and loses the pitch of the approach.
		if (Vector3.Distance(transform.position, points[3].position) <= reach) {
			transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
			islanded = true;
			print("landed");
			return;
		}
		if (Vector3.Distance(transform.position, points[current].position) <= reach) {
			current++;
		}
		Vector3 target = points[current].position;
		transform.rotation = Quaternion.LookRotation(target - transform.position);
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
	}
}
