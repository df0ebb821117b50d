using UnityEngine;

public class AIvehicleDeactivate : MonoBehaviour {
	

	public GameObject AI_BUS;



	public AIvehicleDeactivate () {}

	void OnTriggerEnter (Collider PlayerImpact){
		if (PlayerImpact.gameObject.tag == "PlayerPlane") {
			AI_BUS.SetActive(false);
		}
	}
}
