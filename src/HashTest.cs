/*
 * Holds a public Hashtable field, while Start and Update do nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HashTest : MonoBehaviour {
	public Hashtable tester;

	public void Start () {
	}
	
	public void Update () {
	}
}
