/*
 * Sets a shared flag when a back wheel enters the trigger named "Back".
 */
using UnityEngine;

public class backcheck : MonoBehaviour {

	public static bool isback;

	void Start () {
		isback = false;
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Back") {
			isback = true;
		}
	}
}
