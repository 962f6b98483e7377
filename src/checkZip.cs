using System;
using UnityEngine;

// Token: 0x0200005D RID: 93
[Serializable]
public class checkZip : MonoBehaviour
{
	// Token: 0x04000114 RID: 276
	public GameObject window;

	// Token: 0x060001D5 RID: 469 RVA: 0x000271B8 File Offset: 0x000271B8
	public void Start()
	{
		// Hidden whenever a sales tax is already stored; a value of zero leaves it showing.
		if (data.sSalesTax != 0)
		{
			window.SetActive(false);
		}
	}

	// Token: 0x060001D9 RID: 473 RVA: 0x00002B48 File Offset: 0x00002B48
	public void Update()
	{
	}
}
