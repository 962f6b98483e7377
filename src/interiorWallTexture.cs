/*
 * Stretches this object between start and end every frame. It sets the x scale to their distance,
 * puts x and z at their midpoint while keeping y, and then shifts it 0.03 back along its forward
 * axis.
 */
using System;
using UnityEngine;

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
		midPoint = (start.transform.position + end.transform.position) / 2f;
		distance = Vector3.Distance(start.transform.position, end.transform.position);
		Vector3 localScale = transform.localScale;
		localScale.x = distance;
		transform.localScale = localScale;
		if (x)
		{
			Vector3 position = transform.position;
			position.x = midPoint.x;
			transform.position = position;
			// position is read again here because the previous line replaced the transform's
			// position.
			position = transform.position;
			position.z = midPoint.z;
			transform.position = position;
			// x and z are reset to the midpoint before this shift, so along those axes the offset
			// does not build up over frames.
			transform.position = transform.position + transform.forward * -0.03f;
		}
		if (!x)
		{
			Vector3 position = transform.position;
			position.x = midPoint.x;
			transform.position = position;
			position = transform.position;
			position.z = midPoint.z;
			transform.position = position;
			transform.position = transform.position + transform.forward * -0.03f;
		}
	}
}
