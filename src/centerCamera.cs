using System;
using UnityEngine;

// Token: 0x02000022 RID: 34
[Serializable]
public class centerCamera : MonoBehaviour
{
	// Token: 0x0400003D RID: 61
	public GameObject centerPoint;

	// Token: 0x06000100 RID: 256 RVA: 0x00007251 File Offset: 0x00007251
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
