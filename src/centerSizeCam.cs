/*
 * Each frame it centres this camera between the objects c2 and c4 and sets lineCam's orthographic
 * size from their separation.
 */
using System;
using UnityEngine;

[Serializable]
public class centerSizeCam : MonoBehaviour
{
	public GameObject c2;
	public GameObject c4;
	public float minimum;
	public float maximum;
	public float orthoSize;
	public float distance;
	public Vector3 tempVect;
	public Camera lineCam;
	public float mult;
	public float tempDist;
	public float height;
	public float offset;
	
	public virtual void Update()
	{
		// The lookup by name runs only while c2 is unset; after that the cached references are
		// reused.
		if (c2 == null)
		{
			c2 = GameObject.Find("c2");
			c4 = GameObject.Find("c4");
		}

		distance = Vector3.Distance(c2.transform.position, c4.transform.position);
		tempDist = distance;
		// Lerp clamps its factor to 0..1. With minimum 5, maximum 15 and mult 20, a distance of 10
		// gives 0.5 and size 10, and any distance of 20 or more gives 15.
		distance /= mult;
		// Halving each position and adding them gives the midpoint; z is then shifted by offset
		// and y is replaced by height.
		tempVect = c2.transform.position/2 + (c4.transform.position/2);
		tempVect.z = tempVect.z + offset;
		transform.position = tempVect;
		orthoSize = Mathf.Lerp(minimum, maximum, distance);
		Vector3 position = transform.position;
		position.y = height;
		transform.position = position;
		lineCam.orthographicSize = orthoSize;

	}
}
