/*
 * Replays a recorded drive. Activate places the car at the start stamp, or destroys it if the
 * stamp is invalid. Each FixedUpdate then applies the next recorded position, rotation, velocity,
 * gear and inputs until playbackPos passes endPos.
 */
using UnityEngine;

public class JGhostCar : JCar {
	
	public JRecordRoute playback;
	public int playbackPos;
	public int endPos;
	
	public void Activate(int startStamp, int endStamp) {
		playbackPos = startStamp;
		endPos = endStamp;
		if(playback.IsValid(playbackPos)) {
			JCarPoint pt = playback.GetHistory(playbackPos);
			transform.localPosition = pt.pos;
			transform.localRotation = pt.rot;
			gameObject.SetActiveRecursively(true);
		} else {
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (playback == null) {
			return;
		}
		
		float steering = 0;
		float accelerate = 0;
		int gear = this.CurrentGear;
				
		if (playbackPos > endPos) {
			Destroy(gameObject);
			return;
		}
		
		JCarPoint point = playback.GetHistory (playbackPos++);
			
		steering = point.steer;
		accelerate = point.accel;
		gear = point.gear;
		transform.localPosition = point.pos;
		transform.localRotation = point.rot;
		rigidbody.velocity = point.vel;
		
		// Only one gear step is taken per physics step, so a gap of several gears takes several
		// steps to close.
		if (gear > CurrentGear) {
			ShiftUp();
		} else if (gear < CurrentGear) {
			ShiftDown();
		}
		
		HandleMotor(steering, accelerate);
	}
}
