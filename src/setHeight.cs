using UnityEngine;

//Intended to set the roof to a specific height
[System.Serializable]
public class setHeight : MonoBehaviour {
	
	//base height to set
	public float height;
	
	public virtual void Start (){
		
		//Gets the current height and adds the height to it 
		var placedY = gameObject.transform.localPosition.y + height;
		
		//Sets the new position
		var newplace = gameObject.transform.localPosition;
		newplace.y = placedY;
		gameObject.transform.localPosition = newplace;
		
	}
	
}
