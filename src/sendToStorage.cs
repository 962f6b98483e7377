using UnityEngine;
using System.Linq;
using System;

/// <summary>
/// These scripts send the item chosen on a button chosen to the save load FSM to be stored. Intended to do away
/// with the hundreds of cloning issues that multiple UIFSMs have. Which multiple choices on one button select another
/// selection.
/// 
/// A lot of work to avoid dragging and dropping a script into a script
/// </summary>



[System.Serializable]
public class sendToStorage : MonoBehaviour {
	
	//Where all information is stored, public because UIFM editing sets in editor
	public saveLoad storage;
	
	//Bool selections for setting the location the item should be stored in
	public bool isSiding = false;
	public bool isTrim = false;
	public bool isRoof = false;
	public bool isWidth = false;
	public bool isLength = false;
	public bool isTack = false;
	
	//Logging method, can be ignored
	public string TempS;
	
	
	//Label on object, note that all the button menus are setup with a flat 3d object with label on face
	public UILabel label;
	
	//For checking a special case
	public doorColorButton doorScript;
	
	
	// Finds the storage and locks it in
	public virtual void Awake (){
		
		// Requires an object named "storage" with a saveLoad component in the scene at Awake.
		storage = (saveLoad) GameObject.Find("storage").GetComponent("saveLoad");
		
		
	}
	
	
	//Sets data
	public virtual void OnClick (){
		
		//Simple, just sets the position you choose into the storage
		if(isSiding){
			
			storage.sidingButtonName = gameObject.name;
			storage.sidingText = label.text;
			
		}
		
		//More options, since doors have two trims, checks to see if door is enabled
		//also uses a UIFM to set trims so locates door button to send to trim button
		if(isTrim){
			//Is doors, is has a special setting
			if(doorScript.isDoor == true){
				
				storage.doorButtonName = gameObject.name;
				storage.doorText = label.text;
			}
			
			//Doesn't have two sides, so puts in normal place
			else{
				storage.trimButtonName = gameObject.name;
				storage.trimText = label.text;
				
				// Only body trim updates the shared trim name; door trim does not.
				data.trimName = label.text;
			}
			
			
			
		}
		
		//Same thing
		if(isRoof){
			
			storage.roofButtonName = gameObject.name;
			storage.roofText = label.text;
		}
		
		//Special Case
		//Widths are stored as Mod8Width to work with Door END strips
		//Splits them to parse cleanly the 4' from the 12' etc
		if(isWidth){
			
			storage.widthButtonName = gameObject.name;
			
			string s = label.text;
			// Keeps the text before the first foot mark, e.g. "12' wide" stores "12".
			string[] parts = s.Split("'"[0]);
			
			storage.widthText = parts[0];
			
		}
		
		//Same thing but for length!
		if(isLength){
			
			storage.lengthButtonName = gameObject.name;
			
			string s = label.text;
			string[] parts = s.Split("'"[0]);
			
			storage.lengthText = parts[0];
		}
		
		if(isTack){
			storage.tackButtonName = gameObject.name;
			storage.tackText = label.text;
		}
	}
	
	
	
	public virtual void Update (){
		
	}
	
	
}
