using UnityEngine;
using System.Collections;

[System.Serializable]
public class objectDragger : MonoBehaviour {
	public bool placingObject;
	public bool Draging;
	public int selectDoorInt = 50;
	public int selectWindowInt = 50;
	public GameObject currentDrag;
	
	public RaycastHit hit;
	public GameObject draggedObject;
	public float itemPositionY;
	public GameObject Parent;
	public Transform currentWall;
	public LayerMask mask;
	
	/// <summary>
	/// Waiting one frame lets the parent hierarchy settle before the holder is read and moved.
	/// </summary>
	public IEnumerator Start () {
		//Wait until everything has loaded
		yield return null;
		//Set parent as a holder
		Parent = transform.parent.gameObject;
		//Set the holder position to be floating above the wall so its not inside it on Start
		Vector3 parentPosition = Parent.transform.position;
		parentPosition.y = itemPositionY;
		Parent.transform.position = parentPosition;
		//Sets the layer to 'IgnoreRaycast' to avoid collisions
		gameObject.layer = 2;
	}
	
	public void OnDrag () {
		//If the mouse is being pressed in the callection box of this object send a ray from the camera to the mouse
		if (Input.GetMouseButton(0)){
			Draging = true;
			LayerMask.NameToLayer("Ignore Raycast");
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			//If the mouse ray is colliding with the other object(the wall)
			//set its position to be the hit position(The position where the ray touched the other collider)
			// Only X and Z follow the hit point, so the holder keeps the height set in Start.
			if (Physics.Raycast(ray, out hit, 100)){
				Debug.Log(hit.transform);
				if (hit.transform.tag == "Wall") {
					// Detaching from the wall before moving keeps the position in world space, not
					// wall space.
					Parent.transform.parent = null;
					currentWall = hit.transform;
					Vector3 parentPosition = Parent.transform.position;
					parentPosition.x = hit.point.x;
					Parent.transform.position = parentPosition;
					parentPosition = Parent.transform.position;
					parentPosition.z = hit.point.z;
					Parent.transform.position = parentPosition;
					// Turns the holder to face outward along the wall's surface normal.
					Parent.transform.rotation = Quaternion.LookRotation(hit.normal);
				}
			}
		}
	}
	
	public void OnPress(bool pressed) {
	    if (!pressed && currentWall != null) {
	    	//When the drag ends parent our item to the wall it was dragged onto (a click alone keeps its own)
	    	Parent.transform.parent = null;
	    	Parent.transform.localScale = new Vector3(1, 1, 1);
	    	Parent.transform.parent = currentWall;
		}
	}
	
	public void resetItemPos() {
		if (Physics.Raycast(transform.parent.position, -transform.forward, out hit, 50, mask)) {
		} else if (Physics.Raycast(transform.parent.position, transform.forward, out hit, 50, mask)) {
		}
		// Pushes the holder 35 units forward, then casts back toward the wall to find the surface
		// again.
		transform.parent.position += transform.forward*35;
		if ((Physics.Raycast(transform.parent.position, -transform.forward, out hit, 50, mask)) && (hit.transform.tag == "Wall")) {
			Vector3 parentPosition = Parent.transform.position;
			parentPosition.x = hit.point.x;
			Parent.transform.position = parentPosition;
			parentPosition = Parent.transform.position;
			parentPosition.z = hit.point.z;
			Parent.transform.position = parentPosition;
			// A small offset keeps the item off the wall surface.
			transform.parent.position += transform.forward*0.01f;
		}
	}
}
