using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[System.Serializable]
public class doorPanelData : MonoBehaviour {
	//the door that the menu changes
	public GameObject doorToChange;
    //the three door menu
    public GameObject Menu;
	
	
    //ports the door clicked into here
    public void openMenu(GameObject doorPos){
		
		doorToChange = doorPos;
		Menu.SetActive(true);
	}
    //turns the door number into the door of the list of variables for changer
    public IEnumerator changeDoor(int doorInt){
        //calls the door changing system
		doorToChange.SendMessage("changeDoor",doorInt);
            //delays so the change isnt weird
		yield return null;
        //closes the menu
		Menu.SetActive(false);
		
	}
	
          
}
