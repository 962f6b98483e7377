using System;
using UnityEngine;

// Token: 0x02000076 RID: 118
[Serializable]
public class createStockShed : MonoBehaviour
{
	// Token: 0x0600026A RID: 618 RVA: 0x00045B99 File Offset: 0x00045B99
	public void Start()
	{
	}

	// Token: 0x0600026B RID: 619 RVA: 0x00045B99 File Offset: 0x00045B99
	public void Update()
	{
	}
}
