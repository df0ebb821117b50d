/*
 * Marks the parking spot; Target returns its world position.
 */
using UnityEngine;

public class JFinish : MonoBehaviour {

	public Vector3 Target() {
		return transform.position;
	}
}
