/*
 * Moves this object to the first door found in doorListForRamps, checking door_3, then door_5,
 * then door_6. It copies that door's rotation and x/z position, holds the height at offsetY, and
 * places icon using the offset pair that matches the list.
 */
using System;
using UnityEngine;

[Serializable]
public class findDoor : MonoBehaviour
{
	public doorListForRamps lists;

	public Transform tempItem;

	public float[] offsetX;

	public float[] offsetZ;

	public float offsetY;

	public GameObject icon;

	/// <summary>
	/// Running in LateUpdate lets it read door transforms after the Update calls of that frame. If
	/// all three lists are empty, the object stays where it was.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (lists.door_3.Count != 0)
		{
			tempItem = lists.door_3[0].transform;
			transform.rotation = tempItem.rotation;
			transform.position = new Vector3(tempItem.position.x, offsetY, tempItem.position.z);
			// Index 0 of offsetX/offsetZ belongs to door_3, index 1 to door_5 and index 2 to
			// door_6. Each array needs three entries.
			icon.transform.localPosition = new Vector3(offsetX[0], 0, offsetZ[0]);
		}
		else if (lists.door_5.Count != 0)
		{
			tempItem = lists.door_5[0].transform;
			transform.rotation = tempItem.rotation;
			transform.position = new Vector3(tempItem.position.x, offsetY, tempItem.position.z);
			icon.transform.localPosition = new Vector3(offsetX[1], 0, offsetZ[1]);
		}
		else if (lists.door_6.Count != 0)
		{
			tempItem = lists.door_6[0].transform;
			transform.rotation = tempItem.rotation;
			transform.position = new Vector3(tempItem.position.x, offsetY, tempItem.position.z);
			icon.transform.localPosition = new Vector3(offsetX[2], 0, offsetZ[2]);
		}
	}
}
