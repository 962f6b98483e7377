/*
 * OnClick switches the screen to the set width and height, full screen.
 */
using UnityEngine;

[System.Serializable]
public class Resolution : MonoBehaviour {

	public int width;
	public int height;
	
	public void OnClick () {
     	Screen.SetResolution(width, height, true);
   } 
}
