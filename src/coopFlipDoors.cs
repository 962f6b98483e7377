/*
 * Each click mirrors the chick and man doors along local z and records the state in
 * data.isFlipped. It alternates between flipped (z scale -1) and normal (z scale 1). clicked
 * starts false, so the first click flips, and coopFlippableOption reads data.isFlipped to choose
 * its side.
 */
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
		if (clicked)
		{
			Vector3 chickScale = chickDoor.transform.localScale;
			chickScale.z = 1;
			chickDoor.transform.localScale = chickScale;
			Vector3 manScale = manDoor.transform.localScale;
			manScale.z = 1;
			manDoor.transform.localScale = manScale;
			data.isFlipped = false;
		}
		
		if (!clicked)
		{
			Vector3 chickScale = chickDoor.transform.localScale;
			chickScale.z = -1;
			chickDoor.transform.localScale = chickScale;
			Vector3 manScale = manDoor.transform.localScale;
			manScale.z = -1;
			manDoor.transform.localScale = manScale;
			data.isFlipped = true;
		}
		
		// Toggled only after both checks, so exactly one branch runs per click.
		clicked = !clicked;
	}
}
