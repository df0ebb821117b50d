/*
 * Turns a speedometer needle from CurrentSpeed and rolls a set of odometer digit dials from
 * TotalDistance.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour {
	
	public JCar car;
	public Transform[] dials;
	
	public float factor = 1.2f;
	
	void Start() {
		
	}
	
	void Update() {
		transform.localRotation = Quaternion.Euler(0, car.CurrentSpeed * factor, 0);
		int tot = (int)car.TotalDistance;
		if (tot < 0) {
			tot = 100000000 + tot;
		}
		// For a total of 12345, subtot is 45 and the first dial shows 3.45 × 36 = 124.2 degrees.
		// Only a 9 passes its fraction on, so the next dial turns with it.
		int subtot = tot%100;
		tot /= 100;
		for(int i = 0; i < dials.Length; i++) {
			int bit = tot%10;
			float rot = (bit+0.01f*subtot)*36.0f;
			if(bit < 9) {
				subtot = 0;
			}
			tot /= 10;
			dials[i].localRotation = Quaternion.Euler(-rot, 0, 0);
		}
	}
}
