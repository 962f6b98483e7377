/*
 * Each frame finds the object named centerPoint if it is not set yet, then matches this object's z
 * to it. The position is written only when z differs.
 */
using System;
using UnityEngine;

[Serializable]
public class centerCamera : MonoBehaviour
{
	public GameObject centerPoint;

	public void Update()
	{
		if (centerPoint == null)
		{
			centerPoint = GameObject.Find("centerPoint");
		}

		if (centerPoint != null)
		{
			if (transform.position.z != centerPoint.transform.position.z)
			{
				float centerZ = centerPoint.transform.position.z;
				Vector3 position = transform.position;
				position.z = centerZ;
				transform.position = position;
			}
		}
	}
}
