using System;
using UnityEngine;

// Token: 0x0200000F RID: 15
[Serializable]
public class assignBuildings : MonoBehaviour
{
	// Token: 0x06000045 RID: 69 RVA: 0x00002BCB File Offset: 0x00002BCB
	public void Start()
	{
	}

	// Token: 0x06000046 RID: 70 RVA: 0x00002BCB File Offset: 0x00002BCB
	public void Update()
	{
	}
}
