/*
 * A click destroys itemToDestroy at the end of the frame.
 */
using UnityEngine;

[System.Serializable]
public class destroyThis : MonoBehaviour {

public GameObject itemToDestroy;

    public void OnClick()
    {
		Destroy(itemToDestroy);
	}
	
}
