/*
 * Each frame copies insideWall's world z position onto this object and leaves x and y unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class AlignSize : MonoBehaviour
{
	public GameObject insideWall;

	public void Start()
	{
	}

	public void Update()
	{
		float wallZ = insideWall.transform.position.z;
		Vector3 position = transform.position;
		position.z = wallZ;
		transform.position = position;
	}
}
