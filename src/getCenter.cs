/*
 * Keeps this object at the midpoint of the two vents every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class getCenter : MonoBehaviour
{
	public GameObject vent1;

	public GameObject vent2;

	public virtual void Update()
	{
		transform.position = 0.5f * (vent1.transform.position + vent2.transform.position);
	}
}
