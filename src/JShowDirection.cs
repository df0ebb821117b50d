/*
 * Points an arrow toward the finish on the horizontal plane, relative to the car's heading. The
 * arrow keeps its last rotation once the car is within about 0.32 units.
 */
using UnityEngine;

public class JShowDirection : MonoBehaviour {
	
	public JFinish finish;
	public JCar car;
	
	// Update is called once per frame
	void Update () {
		Vector3 direction = finish.Target() - car.transform.position;
		direction.y = 0;
		
		if (direction.sqrMagnitude < 0.1) {
			// arrived
			return;
		}
		
		transform.rotation = Quaternion.LookRotation(direction) * Quaternion.Inverse(car.transform.rotation);
	}
}
