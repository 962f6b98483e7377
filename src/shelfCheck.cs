using UnityEngine;

//If sortShelves array equals true, activates the description array indexed
//equal to shelf checker. 
[System.Serializable]
public class shelfCheck : MonoBehaviour {
	
	public sortShelves sorter;
	public int myInt;
	public bool newBool;
	
	public virtual void OnEnable (){
		
	}
	
	
	public virtual void Update (){

		// Acts only when the flag changes, then records it so messages are not repeated each
		// frame.
		if(sorter.check[myInt] != newBool){
			if(sorter.check[myInt] == false)
				BroadcastMessage("activater");
			else
				BroadcastMessage("deactivate");
		}
		
		newBool = sorter.check[myInt];

	}
	
	
	
}
