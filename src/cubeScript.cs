/*
 * Counts overlapping triggers tagged SideOne, showing the cube red while any overlap and white
 * once none do; destroyer, run as a coroutine, lifts the cube away and then destroys it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cubeScript : MonoBehaviour {
	public bool hitting;
	public int collisionCount;
	public int oldCount;
	
	public void OnTriggerEnter(Collider item){
		if (item.gameObject.tag == "SideOne") {
			collisionCount++;
			collisionChange();
		}
	}
	
	public void OnTriggerExit(Collider item){
		if (item.gameObject.tag == "SideOne") {
			collisionCount --;
			collisionChange();
		}	
	}
	
	public void collisionChange() {
		// A count rather than a flag, so leaving one of two overlapping sides keeps it red.
		if (collisionCount != 0) {
			GetComponent<Renderer>().material.color = Color.red;
			hitting = true;
		}
		else if (collisionCount == 0) {
			GetComponent<Renderer>().material.color = Color.white;
			hitting = false;
		}
	}
	
	public IEnumerator destroyer () {
		Vector3 position = transform.position;
		// The cube is moved to height 500 and kept two frames before Destroy.
		position.y = 500;
		transform.position = position;
		yield return null;
		yield return null;


		Destroy(gameObject);
	}
}
