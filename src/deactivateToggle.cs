/*
 * A click waits a frame, then sends RemoteClick to otherOptionObject if otherOption's togVal is
 * still set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class deactivateToggle : MonoBehaviour {
	
	public CoopOption otherOption;
	public GameObject otherOptionObject;

    public IEnumerator OnClick() {
		yield return null;
		if (otherOption.togVal)
        {
            otherOptionObject.SendMessage("RemoteClick");
        }
		
		
       
    }
	
	
}
