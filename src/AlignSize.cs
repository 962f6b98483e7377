using System;
using UnityEngine;

// Token: 0x0200000A RID: 10
[Serializable]
public class AlignSize : MonoBehaviour
{
	// Token: 0x04000015 RID: 21
	public GameObject insideWall;

	// Token: 0x0600002A RID: 42 RVA: 0x00002747 File Offset: 0x00002747
	public void Start()
	{
	}

	// Token: 0x06000035 RID: 53 RVA: 0x000029D0 File Offset: 0x000029D0
	public void Update()
	{
		// Follows only the inside wall's z each frame; x and y stay put.
		float vz = insideWall.transform.position.z;
		Vector3 vc = transform.position;
		vc.z = vz;
		transform.position = vc;
	}
}
