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
		// Follows only the inside wall's z each frame; x and y stay put.
		float vz = insideWall.transform.position.z;
		Vector3 vc = transform.position;
		vc.z = vz;
		transform.position = vc;
	}
}
