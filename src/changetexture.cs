/*
 * The gear lever: releasing the pointer over it toggles the shared swipegear flag and shows the
 * reverse or forward texture to match; Start resets both flags.
 */
using UnityEngine;

public class changetexture : MonoBehaviour {

	public static bool swipegear;
	public static bool park;

	public Texture forward;
	public Texture reverse;

	void Start () {
		swipegear = false;
		park = false;
		guiTexture.texture = forward;
	}

	// A tap on the lever flips between forward and reverse.
	void Update () {
		if (Input.GetMouseButtonUp(0) && guiTexture.GetScreenRect().Contains(Input.mousePosition)) {
			swipegear = !swipegear;
			guiTexture.texture = swipegear ? reverse : forward;
			print("reverse " + swipegear);
		}
	}
}
