/*
 * Toggles full screen on each F5 press, or whenever OnClick is called.
 */
using UnityEngine;

[System.Serializable]
public class GoFullScreen : MonoBehaviour {
	public void Update () {
		if (Input.GetKeyDown("f5")) {
			Screen.fullScreen = !Screen.fullScreen;
			Debug.Log("full");
		}
	}
	
	public void OnClick () {
		Screen.fullScreen = !Screen.fullScreen;
	}
}
