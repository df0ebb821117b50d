using UnityEngine;

public class LoadingFinal : MonoBehaviour {

	public static bool GoToPlaneSelection;
	public static string levelName;

	// Level selection passes through here twice: first to plane selection, then to the level.
	void Start () {
		if (GoToPlaneSelection) {
			GoToPlaneSelection = false;
			Application.LoadLevel("PlaneSelection");
		} else {
			Application.LoadLevel(levelName);
		}
	}
}
