using UnityEngine;

[System.Serializable]
public class deactivateIfName : MonoBehaviour {

    void Start()
	{
		// Stock items don't show this object.
		var yes = true;
        if (data.isStock == yes)
        {
			gameObject.SetActive(false);
		}
	}
	
	
}
