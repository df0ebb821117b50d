/*
 * Holds an AI vehicle frozen until waypoints.islanded turns true, then plays its siren and, two
 * seconds later, lets physics move it. An "AIStop" trigger freezes it and stops the siren, while
 * "PlayerPlane" only freezes it.
 */
using UnityEngine;
using System.Collections;

public class AIStopper : MonoBehaviour {
	private bool GameStarted;
	private AudioSource Siren;




	void Start () {
		gameObject.rigidbody.isKinematic = true;
		GameStarted = false;
		Siren = gameObject.GetComponent<AudioSource> ();
	}

	void Update () {
		if (waypoints.islanded && !GameStarted) {
			Siren.Play();
			// Set before starting the coroutine so the siren and engine start happen once.
			GameStarted=true;
			StartCoroutine(StartEngine (2.0f));
		}
	}
	void OnTriggerEnter (Collider AIvehicleStopper){
		if (AIvehicleStopper.gameObject.tag== "AIStop")
		{
			print("entered trigger AIStop");
			gameObject.rigidbody.isKinematic=true;
			Siren.Stop();
		}
		if (AIvehicleStopper.gameObject.tag== "PlayerPlane")
		{
			print("entered trigger AIStop");
			gameObject.rigidbody.isKinematic=true;		
		}
	}
	
	IEnumerator StartEngine (float delay){
		yield return new WaitForSeconds(delay);
		gameObject.rigidbody.isKinematic=false;
	}
}
