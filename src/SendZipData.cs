using UnityEngine;
using System.Collections;

//Intended for when URL address has a data packet sent to it from another website.
//This means link the client sent containted building name so that once at our site we can 
//automatically tell them to start building
[System.Serializable]
public class SendZipData : MonoBehaviour {
	
	//Get the text from the field to know whether to activate button (has 5 chars or not)
	public UILabel zipText;
	
	public UIButton Continue;
	
	public GameObject ZipData;
	public GameObject zipWindow;
	
	//Uses this to access text on splash button to changed it to loading
	public getWWW zipCode;
	public UILabel buttonText;
	
	//More customization components
	public UILabel helpText;
	public GameObject buttonHolder;
	public GameObject help;
	
	//Popup boxes
	public bool ifPopup;
	public UILabel popupText;
	
	//Set these by array order in editor
	//These are the plans and the name they are called
	public GameObject[] buttons;
	public string[] nameList;
	
	//String to store URL at start
	public string url;
	
	//if found in the nameList[] below
	public bool found;
	
	//For loop int x
	public int x;
	
	//Name loaded from url
	public string buildingName;
	
	//Background to stop players from futzing
	public GameObject Background;
	
	public virtual IEnumerator Start (){
		
		//Get current site and log it
		url = Application.absoluteURL;
		print (url);
		
		//Gets the building name part of the data packet
		string[] arg = url.Split("?"[0]);
		print (arg.Length);
		// Everything after the first "?" is taken as the plan name; without one the name stays as
		// set.
		if(arg.Length > 1)
			buildingName =arg[1];
		
		
		//Starts modifying the webpage to notify user that their entered plans are being loaded
		if(buildingName != string.Empty){
			Background.SetActive(true);
			print (arg[0]);
			
			//Changed building name to not have _ between words because of URL rule. 
			//I thought it looked better though.
			buildingName = buildingName.Replace("_", " ");
			helpText.text = "Please enter your zipcode to build your " + buildingName;
		}
		
		
		//These functions delay to prevent errors from occuring
		//WWW is finicky
		yield return typeof(WaitForEndOfFrame);
		// A nonzero tax means the zip lookup already finished, so the window closes straight away.
		if(data.sSalesTax != 0){
			closeWindow();
		}
	}
	//Same code
	public virtual void OnEnable (){
		// Restarts the same routine each time the object is enabled, so the URL check and close
		// run again.
		StartCoroutine (Start());
	}

	
	//Checks to make sure there are 5 chars in the field
	//then enabled the button. Reads from the input box
	public virtual void Update (){
		// Only an exact 5 character entry enables Continue; digits are not checked.
		if(zipText.text.Length != 5){
			Continue.isEnabled = false;
		}
		
		if(zipText.text.Length == 5){
			Continue.isEnabled = true;
		}
	}

	//Activates when button and 5 chars are in 
	public virtual void OnClick (){ 
		
		if (zipText.text.Length == 5 ){
			
			string savezip = zipText.text;
			
			//Sending the zip code along
			ZipData.SendMessage("runIt", savezip);
			
			print(savezip + " zipcode");
			
			buttonText.text = "loading...";
			
		}
	}
	
	//Searches through nameList and if found the plan, calls the function
	//to direct users
	//A link ending in ?plan_name will load directToShed at the start
	//so the visitor can begin with that plan
	public virtual void closeWindow (){
		
		found = false;
		
		//Done loading!
		buttonText.text = "Continue";
		
		// Toggle is broadcast before the plan search, so the splash buttons change either way.
		buttonHolder.BroadcastMessage ("Toggle");
		
		//for all in the platform list
		for( x=0; x < nameList.Length; x ++){
			
			print (nameList[x]);
			
			//if building name matches, directs to the plan
			if(nameList[x] == buildingName){
				found= true;
				directToShed(x);
			}
		}
		
		//if no plan is found, closes the window and leaves them at the splash buttons
		if(!found){
			print ("Closing");
			closing();
		}
	}
	
	//Closes zip data window any time
	public virtual void closing (){
		
		zipWindow.active = false;
		help.active = true;

	}
	
	//This is called when website finds a data packet call to it and a plan matches it
	//y refers to the array location in the list above
	public virtual void directToShed (int y ){
		
		//Same thing, loading and such
		print ("direct");
		helpText.text = "loading your " +buildingName;
		//Simple again, uses send message to tell the plan button to do it's onClick thing
		//animations and form changing and all that
		buttons[y].SendMessage("OnClick");
	
	}
	
	
}
