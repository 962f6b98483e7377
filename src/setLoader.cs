using UnityEngine;

//Used for the spinning loader in the splash screen while the plan is being loaded
//and the screen transition is occuring
[System.Serializable]
public class setLoader : MonoBehaviour {
	
	//Set static attribute to allow the rotation off the screen transition
	public virtual void Start (){
		
		// Stores this object in a shared static so the screen transition can reach the loader.
		data.LoadingBar = gameObject;
		
	}
	
	public virtual void Update (){
		
	}
	
	
}
