using UnityEngine;

//Used to set the trim family of objects (corners, end strips, top strip)
//All trim objects engaged in the widthmod8 list receive this message

[System.Serializable]
public class settrim : MonoBehaviour {
	
	public virtual void OnEnable (){
		
		// Sends setTrim to this object and all children each time it is enabled.
		gameObject.BroadcastMessage ("setTrim");
	}
	
}
