/*
 * Shows one door from the doors array: changeDoor hides every entry, then activates the one at
 * doorInt.
 */
using UnityEngine;
using System;
using HutongGames.PlayMaker;

[System.Serializable]
public class doorChanger : MonoBehaviour {
	public GameObject[] doors;
	
	void Start () {
			
	}
	
	//three door change
    public void changeDoor(int doorInt) {
		print("door active" + doorInt);
		
		for (var x = 0; x < doors.Length; x++){
			doors[x].SetActive(false);	
		}
		doors[doorInt].SetActive(true);
		
	}
   
}
