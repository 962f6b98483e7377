/*
 * On start, reports itemWidth to controller through its addWidth method.
 */
using UnityEngine;

[System.Serializable]
public class item : MonoBehaviour {
	public GameObject controller;
	public int itemWidth;
	
	public void Start () {
		controller.SendMessage("addWidth", itemWidth);
	}
}
