using UnityEngine;

public class FulScreen : MonoBehaviour {


	void Start () {
	
		// Set once at start, so a later resolution change is not followed.
		gameObject.guiTexture.pixelInset =new Rect(0,0,Screen.width, Screen.height);

	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
