/*
 * Each frame sets the bar's x scale to screen width over baseWidth times 1.25, e.g. 800 pixels
 * gives 0.625.
 */
using UnityEngine;

[System.Serializable]
public class MenuBarSizing : MonoBehaviour {
	public float baseWidth = 1600;
	public float screenWidth;
	public float barWidth;
	public Transform bar;
	
	public void Start () {

	}
	
	public void Update () {
		screenWidth = Screen.width;
		barWidth = screenWidth/baseWidth;
		
		var barSize = barWidth * 1.25f;
		
		var barScale = bar.localScale;
		
		barScale.x = barSize;
		
		bar.localScale = barScale;
	}
}
