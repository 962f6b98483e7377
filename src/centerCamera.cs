using System;
using UnityEngine;

[Serializable]
public class centerCamera : MonoBehaviour
{
	public GameObject centerPoint;

	public void Update()
	{
		// Retries the lookup each frame until centerPoint exists; only z follows it.
		if (centerPoint == null)
		{
			centerPoint = GameObject.Find("centerPoint");
		}

		if (centerPoint != null)
		{
			if (transform.position.z != centerPoint.transform.position.z)
			{
				float vz = centerPoint.transform.position.z;
				Vector3 vc = transform.position;
				vc.z = vz;
				transform.position = vc;
			}
		}
	}
}
