/*
 * A component whose Start and Update methods have empty bodies.
 */
using UnityEngine;
using System;
using HutongGames.PlayMaker;

[System.Serializable]
public class disableDoors : MonoBehaviour {

    
    void Start () {
			
	}
	
	void Update () {
	
	}
}
