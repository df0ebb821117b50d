/*
 * Sets a shared flag when a front wheel enters the trigger named "front".
 */
using UnityEngine;

public class frontcheck : MonoBehaviour {

	public static bool isfront;

	void Start () {
		isfront = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "front") {
			isfront = true;
		}
	}
}
