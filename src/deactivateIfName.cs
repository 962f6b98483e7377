/*
 * Hides its own object at start when the chosen building is stock.
 */
using UnityEngine;

[System.Serializable]
public class deactivateIfName : MonoBehaviour {

    void Start()
	{
        if (data.isStock)
        {
			gameObject.SetActive(false);
		}
	}
	
	
}
