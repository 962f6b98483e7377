/*
 * While the left mouse button is held, moves the object to where a mouse ray meets a collider
 * tagged terrain within 1000 units.
 */
using UnityEngine;

[System.Serializable]
public class optionDrag : MonoBehaviour {
	public void Update () {
	     if(Input.GetMouseButton(0)){
	         Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	         RaycastHit hitRay;
	         if(Physics.Raycast(ray, out hitRay, 1000)) {
	           if(hitRay.collider.gameObject.CompareTag("terrain")){
	                   transform.position = hitRay.point;
	           }
	         }
	     }
	}
}
