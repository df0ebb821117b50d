/*
 * Stretches this object to fill the camera view: Start measures the view's width and height in
 * world units at the near clip plane, and Resize scales the transform from them.
 */
using UnityEngine;

public class BackGround : MonoBehaviour {
	
	
	public Vector3 LeftCorner,RightCorner,Height;
	
	public  float ResWidth;
	public  float ResHeight;
	
	

	void Start () {
		
		LeftCorner = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, Camera.main.nearClipPlane));
		RightCorner = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0, Camera.main.nearClipPlane));
		Height = Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, Camera.main.nearClipPlane));
		
		ResWidth = (RightCorner - LeftCorner).magnitude;
		ResHeight = (Height - RightCorner).magnitude;
		
		Resize ();
	}
	
	void Update () {
		
		
		
	}
	
	
	void Resize () {        
		
		
		// For example, a view 25 units wide and 16 high gives a scale of (2, 2).
		transform.localScale = new Vector2 (ResWidth / 12.5f, ResHeight / 8f);
		
		
		
	}
}
