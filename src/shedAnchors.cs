using UnityEngine;

//Used on the website for setting how the shed 
//will have to be anchored down
//Family starts at 4 call to avoid rollover errors
[System.Serializable]
public class shedAnchors : MonoBehaviour {
	
	//Finds pricelist in scene
	public GameObject optionHolder;
	public _pricesOption optionList;
	
	//Strings to add and take away anchors
	public string[] anchorNames;
	
	//Whether the anchors are already in the shed
	public bool installation;
	
	//for proper adding
	public int y = 5;
	
	//Changes the anchor family 
	//Adds to option holder
	public virtual void changeAnchor ( int x  ){

		
		print (x + " Start");

		// Clears all four anchor options first so only one is ever priced.
		optionHolder.SendMessage("setOptionZero", anchorNames[0]);
		optionHolder.SendMessage("setOptionZero", anchorNames[1]);
		optionHolder.SendMessage("setOptionZero", anchorNames[2]);
		optionHolder.SendMessage("setOptionZero", anchorNames[3]);
		
		if(installation){
			// Installed anchors sit two slots after the plain ones, e.g. 1 becomes 3; anchorNames
			// needs index x.
			x = x+2;
			print (x + " Installed");
			y = x;
		}	
		
		
		optionHolder.SendMessage("addOptionAmount", anchorNames[x]);
		
		// y records the chosen slot; 5 means none chosen.
		if(!installation)
			y = x;

		
	}
	
	//Toggles installation and resends the current anchor
	public virtual void installed(){
		print(y);
		
		// Steps back to the plain slot before flipping, since changeAnchor adds 2 again when
		// installed; 5 (none chosen) stays.
		if(installation && y != 5)
			y = y-2;
		
		installation = !installation;
		
		if(y != 5)
			changeAnchor(y);
		
	}
	
	public virtual void removeAnchor(){
		optionHolder.SendMessage("setOptionZero", anchorNames[0]);
		optionHolder.SendMessage("setOptionZero", anchorNames[1]);
		optionHolder.SendMessage("setOptionZero", anchorNames[2]);
		optionHolder.SendMessage("setOptionZero", anchorNames[3]);
		// Resets to the no-anchor marker so installed does not resend one.
		y = 5;
	}
	
}
