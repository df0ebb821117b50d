/*
 * Each DoSpawn call marks the current recording position. From the second call on, it spawns a
 * ghost that replays from the previous mark to this one.
 */
using UnityEngine;

public class JSpawnGhosts : MonoBehaviour {
	
	public JGhostCar original;
	public JRecordRoute record;
		
	int lastSaved = -1;
	
	void Spawn(int startStamp, int endStamp) {
		JGhostCar ghost = (JGhostCar)Instantiate(original);
		ghost.Activate(startStamp, endStamp);
	}
	
	public void DoSpawn() {
		int pos = record.GetPos();
		if (lastSaved >= 0) {
			Spawn (lastSaved, pos);
		}
		lastSaved = pos;
	}
}
