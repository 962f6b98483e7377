using UnityEngine;

//Attach to UIButton
//Sends a message to object given message
[System.Serializable]
public class sendArgument : MonoBehaviour {
	
	//Recieving object
	public GameObject item;
	
	//Method
	public string message;
	public string message2;
	
	//Float message
	public float arg;
	
	//Int message
	public int arg2;
	
	/// <summary>
	/// Both messages are sent on every click, so message2 must name a receiver on item or
	/// SendMessage logs an error.
	/// </summary>
	public virtual void OnClick (){
		item.SendMessage (message, arg);
		item.SendMessage(message2, arg2);	
	}
	
	
}
