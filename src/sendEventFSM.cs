using UnityEngine;

//Calls Activator on a FSM event
//Use FSM holder name to locate target

[System.Serializable]
public class sendEventFSM : MonoBehaviour {
	
	//GameObject holding target FSM
	//IE TalkHolder, TalkHolder2, TalkHolder3
	public string fsmHolderName;
	public PlayMakerFSM fsm;
	
	
	//Sends event to target FSM
	public virtual void Send (){
		Debug.Log("Hit IT");
		// Looked up by name on each send; throws if no object with that name or no FSM exists.
		fsm = GameObject.Find(fsmHolderName).GetComponent<PlayMakerFSM>();
		// The target FSM must have an event named Activator.
		fsm.SendEvent("Activator");
		
	}
	
	

	
}
