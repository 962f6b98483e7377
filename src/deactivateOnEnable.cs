/*
 * Hides every object in itemsToDeactivate each time this one becomes active.
 */
using UnityEngine;

[System.Serializable]
public class deactivateOnEnable : MonoBehaviour {
	
	public GameObject[] itemsToDeactivate;
		

    public void OnEnable(){
	
	foreach (var item in itemsToDeactivate){
		item.SetActive(false);
		
	}
	
	
	}
	
	
}
