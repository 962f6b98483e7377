/*
 * When created, attaches this object to the scene object "NorthWall" and copies that wall's local
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class flipperWin : MonoBehaviour
{
	public virtual void Awake()
	{
		GameObject northWall = GameObject.Find("NorthWall");
		// Find returns null when no "NorthWall" exists, so this line needs that object present at
		// Awake.
		transform.parent = northWall.transform;
		transform.localRotation = northWall.transform.localRotation;
		Debug.Log(transform.parent);
	}
}
