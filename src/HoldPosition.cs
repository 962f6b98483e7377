/*
 * Keeps the object's world x and y fixed at the values it had at Start, so only z can change.
 */
using System;
using UnityEngine;

[Serializable]
public class HoldPosition : MonoBehaviour
{
	public float x;
	public float y;
	public float z;

	public virtual void Start()
	{
		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;
	}
	
	/// <summary>
	/// LateUpdate runs after all Update calls, so any x or y movement made during this frame is
	/// undone before rendering.
	/// </summary>
	public virtual void LateUpdate()
	{
		
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		position = transform.position;
		position.y = y;
		transform.position = position;
	}
}
