using System;
using UnityEngine;


//Intended to reenable a game object or package to allow reselection of a
//menu button after a certain option is changed 
//For example, in the door menu, the option of framed doors will reenable
//the door size choices and disable itself
[System.Serializable]
public class sendRedo : MonoBehaviour {
	
	public GameObject objectToTrigger;
	
	/// <summary>
	/// Empty on purpose of this class; clicking does nothing and objectToTrigger is never used
	/// here.
	/// </summary>
	public virtual void OnClick (){
	}
	
	
	
}
