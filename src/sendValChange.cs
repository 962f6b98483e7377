using UnityEngine;

//Works from the UIFSM system
//A much older system that was never taken advantage of.
//Any new implementation should happen through PlayMakerFSM
//See sendEventFSM.cs

//Loads different windows but know warehouse problems
[System.Serializable]
public class sendValChange : MonoBehaviour {
	
	public GameObject sendToObj;
	
	/// <summary>
	/// The target must have a changeVal method or SendMessage logs an error.
	/// </summary>
	public virtual void OnClick (){
		
		sendToObj.SendMessage("changeVal");
		
	}
}
