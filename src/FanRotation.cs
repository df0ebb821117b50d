using UnityEngine;

public class FanRotation : MonoBehaviour {
	
	

	
	// Update is called once per frame
	void Update () {
		// Turns 500 degrees per second about -Z, whatever the frame rate.
		transform.Rotate (-Vector3.forward, Time.deltaTime * 500);	
	
	}
}
