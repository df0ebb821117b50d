using UnityEngine;

public class wpobstacle : MonoBehaviour {

	public Transform[] points;
	public float speed = 5;

	int current;

	// Runs only while enabled: ObstacleTrigger starts it, ObstacleOnImpact stops it.
	void Update () {
		Vector3 target = points[current].position;
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, target) == 0 && current < points.Length - 1) {
			current++;
		}
	}
}
