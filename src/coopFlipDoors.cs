using System;
using UnityEngine;

[Serializable]
public class coopFlipDoors : MonoBehaviour
{
	public GameObject chickDoor;

	public GameObject manDoor;

	public bool clicked;

	public void OnClick()
	{
		// When clicked is false, z scale goes to -1 and isFlipped is set; when true, z scale goes
		// back to 1.
		if (clicked)
		{
			int vz = 1;
			Vector3 vc = chickDoor.transform.localScale;
			vc.z = vz;
			chickDoor.transform.localScale = vc;
			int vz2 = 1;
			Vector3 vc2 = manDoor.transform.localScale;
			vc2.z = vz2;
			manDoor.transform.localScale = vc2;
			data.isFlipped = false;
		}
		
		if (!clicked)
		{
			int vz3 = -1;
			Vector3 vc3 = chickDoor.transform.localScale;
			vc3.z = vz3;
			chickDoor.transform.localScale = vc3;
			int vz4 = -1;
			Vector3 vc4 = manDoor.transform.localScale;
			vc4.z = vz4;
			manDoor.transform.localScale = vc4;
			data.isFlipped = true;
		}
		
		// Toggled after both checks, so only one branch runs per click.
		clicked = !clicked;
	}
}
