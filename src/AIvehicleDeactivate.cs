/*
 * Turns off the assigned AI_BUS object when an object tagged "PlayerPlane" enters this trigger.
 */
using UnityEngine;

public class AIvehicleDeactivate : MonoBehaviour {
	

	public GameObject AI_BUS;




	void OnTriggerEnter (Collider PlayerImpact){
		if (PlayerImpact.gameObject.tag == "PlayerPlane") {
			AI_BUS.SetActive(false);
		}
	}
}
