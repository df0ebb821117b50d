using UnityEngine;

public class StopAIVehicle : MonoBehaviour {

	public GameObject AIVehicle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision HitPlane){
		
		print("COLLISION");
		
		if(HitPlane.gameObject.tag == "PlayerPlane"){
			
			print("PlaneHit");
			
			// A kinematic body is no longer moved by physics, so the vehicle stays put once the
			// player plane hits it.
			AIVehicle.rigidbody.isKinematic = true;
			
		}
		
	}
}
