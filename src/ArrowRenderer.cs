/*
 * Blinks this renderer's material between a plain diffuse and a self-illuminated shader, holding
 * each for about one second.
 */
using UnityEngine;

public class ArrowRenderer : MonoBehaviour {

	private Renderer rend;
	private Shader lightOff;
	private Shader lightOn;
	private float LightTimer=1.0f;
	void Start () {
	
		rend= GetComponent<Renderer> ();
		lightOff = Shader.Find("Diffuse");
		lightOn = Shader.Find("Self-Illumin/Diffuse");
	
	}
	
	// Update is called once per frame
	void Update () {
		LightTimer-=Time.deltaTime;
		// Any shader other than lightOff takes the else branch.
		if (rend.material.shader == lightOff && LightTimer<=0.0f)
		{
			rend.material.shader = lightOn;	
			LightTimer=1.0f;
		}
		else if (LightTimer<=0.0f)
		{
			rend.material.shader = lightOff;
			LightTimer=1.0f;
		}

	}
}
