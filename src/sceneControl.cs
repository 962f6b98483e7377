/*
 * Each frame copies the shared static selectedOption into selectedViewer, an instance field the
 * Inspector can show.
 */
using UnityEngine;

[System.Serializable]
public class sceneControl : MonoBehaviour
{
    [System.NonSerialized]
    public static GameObject selectedOption;
    public GameObject selectedViewer;
    
	
	
	
	public void  Update (){
  
	  selectedViewer = selectedOption;
	}
}
