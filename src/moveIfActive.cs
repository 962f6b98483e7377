/*
 * Each frame, sets the local y position of `rotaterObject` to -200 if any object in `menus` is
 * active, and to -314 if none are.
 */
using UnityEngine;

[System.Serializable]
public class moveIfActive : MonoBehaviour {

public GameObject[] menus;

public GameObject rotaterObject;
public bool isOpen = false;

public virtual void Update()
{
	// Reset every frame so the result reflects only the current state of the menus. An empty
	// `menus` array counts as closed.
	isOpen = false;
	for(var i = 0 ; i < menus.Length; i++)
	{
		
		if(menus[i].active)
		isOpen = true;

	}
	
	if(isOpen)
	{
		var openPos = -200;
		rotaterObject.transform.localPosition = new Vector3(rotaterObject.transform.localPosition.x, openPos, rotaterObject.transform.localPosition.z);
	}
	
	if(!isOpen)
	{
		var closedPos = -314;
		rotaterObject.transform.localPosition = new Vector3(rotaterObject.transform.localPosition.x, closedPos, rotaterObject.transform.localPosition.z);
	}
}
}
