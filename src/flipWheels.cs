/*
 * Mirrors the wheels along z every frame to follow data.isFlipped, using -1 when flipped and 1
 * otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class flipWheels : MonoBehaviour
{
	public GameObject wheels;

	public bool clicked;

	public virtual void Update()
	{
		if (data.isFlipped)
		{
			// The vector is copied and written back, because a transform's localScale cannot be
			// changed one component at a time.
			Vector3 localScale = wheels.transform.localScale;
			localScale.z = -1;
			wheels.transform.localScale = localScale;
		}
		if (!data.isFlipped)
		{
			Vector3 localScale = wheels.transform.localScale;
			localScale.z = 1;
			wheels.transform.localScale = localScale;
		}
	}
}
