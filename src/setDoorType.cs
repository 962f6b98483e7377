using UnityEngine;


//Intended to set the door type depending on the selections from the 
//door calculater byte script
[System.Serializable]
public class setDoorType : MonoBehaviour {
	
	
 
}
