using UnityEngine;
using System;
using HutongGames.PlayMaker;

[System.Serializable]
public class doorColorButton : MonoBehaviour {
	public GameObject trimHolder;
	public GameObject checkMark;
	public bool isDoor;

    //changing the color to trim or door based off the bool
    public void OnClick() {
		if (isDoor == false){
			trimHolder.BroadcastMessage("setDoor");
			checkMark.SetActive(true);
			isDoor = true;
		} else {
			trimHolder.BroadcastMessage("setTrim");
			checkMark.SetActive(false);
			isDoor = false;
		}
	}
	
	//resetting evereything in case of moved
    public void OnEnable(){
		checkMark.SetActive(false);
		isDoor = false;
	}
	
    //resetting if not active
    public void setDoor(bool Switch){
		isDoor = Switch;
	}
}
