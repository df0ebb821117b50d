using UnityEngine;

public class MenuCameraMovement : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 10 degrees per second about the local up axis, independent of frame rate.
        gameObject.transform.Rotate(Vector3.up * Time.deltaTime * 10);
	}
}
