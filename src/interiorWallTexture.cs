using System;
using UnityEngine;

/// <summary>
/// This stretches along x to span from start to end and sits at their midpoint, nudged 0.03 back
/// from its forward face.
/// </summary>
[Serializable]
public class interiorWallTexture : MonoBehaviour
{
	public GameObject start;

	public GameObject end;

	public Vector3 midPoint;

	public float distance;

	public new string name;

	public bool x;

	public virtual void Update()
	{
		bool value = true;
		midPoint = (start.transform.position + end.transform.position) / 2f;
		distance = Vector3.Distance(start.transform.position, end.transform.position);
		float num = distance;
		Vector3 localScale = transform.localScale;
		float x2;
		localScale.x = x2 = num;
		Vector3 vector;
		transform.localScale = vector = localScale;
		// Both branches set the same position, so x has no effect here.
		if (x == value)
		{
			float x3 = midPoint.x;
			Vector3 position = transform.position;
			float x4;
			position.x = x4 = x3;
			Vector3 vector2;
			transform.position = vector2 = position;
			float z = midPoint.z;
			Vector3 position2 = transform.position;
			float z2;
			position2.z = z2 = z;
			Vector3 vector3;
			transform.position = vector3 = position2;
			// The 0.03 pull along -forward puts this just in front of the wall surface.
			transform.position = transform.position + transform.forward * -0.03f;
		}
		if (!x)
		{
			float x5 = midPoint.x;
			Vector3 position3 = transform.position;
			float x6;
			position3.x = x6 = x5;
			Vector3 vector4;
			transform.position = vector4 = position3;
			float z3 = midPoint.z;
			Vector3 position4 = transform.position;
			float z4;
			position4.z = z4 = z3;
			Vector3 vector5;
			transform.position = vector5 = position4;
			transform.position = transform.position + transform.forward * -0.03f;
		}
	}

	public virtual void Main()
	{
	}

	public interiorWallTexture()
	{
	}
}
