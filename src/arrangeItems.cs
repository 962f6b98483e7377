/*
 * On each enable, asks the components on this object to run Reposition.
 */
using UnityEngine;

[System.Serializable]
public class arrangeItems : MonoBehaviour {
	public void OnEnable () {
		SendMessage("Reposition");
	}
	public void Update () {
	}
}
