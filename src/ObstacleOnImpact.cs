/*
 * When a collider tagged PlayerPlane enters this trigger, disables wpobstacle on the
 * ObstacleMovement object.
 */
using UnityEngine;

public class ObstacleOnImpact : MonoBehaviour {

	public GameObject ObstacleMovement;

	void OnTriggerEnter(Collider Impact){

		print ("triggerEntered");
		if(Impact.gameObject.tag == "PlayerPlane"){
			print ("PLANE COLLIDED");
			ObstacleMovement.GetComponent<wpobstacle>().enabled = false;
		}
	}
}
