using UnityEngine;
using System.Collections;

public class LoadingFinal : MonoBehaviour {

	public static bool GoToPlaneSelection;
	public static string levelName;

	// Level selection passes through here twice: first to plane selection, then to the level.
	// One frame passes first, so the loading picture is seen.
	IEnumerator Start () {
		yield return null;
		if (GoToPlaneSelection) {
			GoToPlaneSelection = false;
			Application.LoadLevel("PlaneSelection");
		} else {
			Application.LoadLevel(levelName);
		}
	}
}
