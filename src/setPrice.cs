/*
 * Unity component whose Start and Update bodies are empty, so attaching it changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class setPrice : MonoBehaviour {
	
	public virtual void Start (){
		
	}
	
	public virtual void Update (){
		
	}
	
}
