/*
 * Holds a URL string and an array of GameObjects, with empty methods.
 */
using UnityEngine;

[System.Serializable]
public class StoreBuildingData : MonoBehaviour {
	public string sizeURL;
	public GameObject[] shedSizes;
	
	public void Start () {

	}
	
	public void Update () {
	}
}
