/*
 * On Awake, hides DirectionChange and the four arrows. When a collider tagged PlayerPlane enters,
 * enables wpobstacle on PlaneObstacle, destroys DirectionOld and BusObstacle, then shows the new
 * arrows and hides the old ones.
 */
using UnityEngine;

public class ObstacleTrigger : MonoBehaviour {
	public GameObject PlaneObstacle;
	public GameObject DirectionOld;
	public GameObject DirectionChange;

	public GameObject[] OldArrows;
	public GameObject[] arrows = new GameObject[4];
	public GameObject BusObstacle;

	void Awake(){
		DirectionChange.SetActive(false);
		for(int i=0; i<4; i++){
				arrows[i].SetActive(false);
			}
		}

	void OnTriggerEnter(Collider Obstacle){
	
		print("Triggered");
		if(Obstacle.gameObject.tag == "PlayerPlane"){
		print("player has passed the trigger");
		PlaneObstacle.GetComponent<wpobstacle>().enabled = true;
		Destroy(DirectionOld);
		Destroy(BusObstacle);
			DirectionChange.SetActive(true);
			// Both arrays need at least four entries, since the index runs from 0 to 3.
			for(int i=0; i< 4; i++ ){
				arrows[i].SetActive(true);
				OldArrows[i].SetActive(false);
			}


	}
}
}
