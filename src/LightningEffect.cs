using UnityEngine;

public class LightningEffect : MonoBehaviour {

	float LightningStrike=3;
	
	// Use this for initialization
	void Start () {
		gameObject.light.intensity = 0;
	}
	
	// Update is called once per frame
	void Update () {
	// Every 3 seconds the light flashes at 0.25 for a single frame, then goes dark.
	LightningStrike -= Time.deltaTime;
		if (LightningStrike <= 0)
		{
		gameObject.light.intensity = 0.25f;
		ResetLightning();
		}
		else
		{
		gameObject.light.intensity=0;
		}
	}
	void ResetLightning()
	{
	LightningStrike = 3;
	}
}
