/*
 * Places door prefabs and links them to the walls. replaceDoor instantiates newDoor at the origin,
 * turned by angle about y, and waits through eight end-of-frame yields. It then sends "sort" to
 * the PlayMaker FSMs on SouthWall and RightWall. replaceDoorFlip instantiates newDoorFlip turned
 * 180 degrees and sets newDoor's local z scale to -1. setParent moves newDoor under NorthWall and
 * copies NorthWall's local rotation.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class bh : MonoBehaviour
{
	public GameObject newDoor;
	public GameObject newDoorFlip;
	public float angle;
	public PlayMakerFSM fsm;

	public virtual IEnumerator replaceDoor()
	{
		GameObject.Instantiate(newDoor, new Vector3(0, 0, 0), Quaternion.Euler(0, angle, 0));
		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		// Both walls must exist by this point, because the result of each Find is used directly.
		fsm = GameObject.Find("SouthWall").GetComponent<PlayMakerFSM>();
		fsm.SendEvent("sort");
		fsm = GameObject.Find("RightWall").GetComponent<PlayMakerFSM>();
		fsm.SendEvent("sort");
	}
		
	public virtual void replaceDoorFlip()
	{
		GameObject.Instantiate(newDoorFlip, new Vector3(0, 0, 0), Quaternion.Euler(0, 180, 0));

		Vector3 scale = newDoor.transform.localScale;
		scale.z = -1;
		newDoor.transform.localScale = scale;

	}

	public virtual void setParent()
	{
		GameObject nWall = GameObject.Find("NorthWall");
		newDoor.transform.parent = nWall.transform;
		newDoor.transform.localRotation = nWall.transform.localRotation;
	}

}
