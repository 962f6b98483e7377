/*
 * Each frame, moves this object to the target's x and z while keeping its own y.
 */
using UnityEngine;

[System.Serializable]
public class moveToObject : MonoBehaviour {
public Transform moveTo;
public string moveToName;


	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	// The target is looked up by `moveToName` whenever the reference is missing, including after
	// the target is destroyed.
	if(moveTo == null)
	moveTo = GameObject.Find(moveToName).transform;

	transform.position = new Vector3(moveTo.position.x, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, transform.position.y, moveTo.position.z);
	}
}
