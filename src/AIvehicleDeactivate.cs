using UnityEngine;

public class AIvehicleDeactivate : MonoBehaviour {
	

	public GameObject AI_BUS;



	public AIvehicleDeactivate () {}

	/// <summary>
	/// Unity tag comparison is exact and case-sensitive.
	/// </summary>
	void OnTriggerEnter (Collider PlayerImpact){
		if (PlayerImpact.gameObject.tag == "PLayerPlane") {
		}
	}
}
