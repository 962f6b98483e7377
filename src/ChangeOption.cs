/*
 * A component whose Start and Update both run with empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class ChangeOption : MonoBehaviour {

	public void Start () {

	}
	
	public void Update () {
		
	}
}
