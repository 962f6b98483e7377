using UnityEngine;

//This is used for a lot of different description boards
//This activates them accordingly so that the current 
//description is the only one open, others stay closed
//Holds a array check so it only needs one check box and one object 
//All other boxes/objects are set inactive
[System.Serializable]
public class setDescription : MonoBehaviour {
	public GameObject[] desc;
	/// <summary>
	/// descInt must be within desc; all others are turned off first so only one stays open.
	/// </summary>
	public virtual void setDesc (int descInt){
		for (var i=0; i<desc.Length; i++) {
			desc [i].SetActive (false);
		}
		desc [descInt].SetActive (true);
	}
}
