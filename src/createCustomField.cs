using System;
using UnityEngine;

// Token: 0x02000076 RID: 118
[Serializable]
public class createCustomField : MonoBehaviour
{
	// Token: 0x0400014A RID: 330
	public UITable table;

	// Token: 0x0400014B RID: 331
	public GameObject quoteBar;

	// Token: 0x0400014C RID: 332
	public GameObject customItem;

	// Token: 0x0600026A RID: 618 RVA: 0x00045BB0 File Offset: 0x00045BB0
	public void Update()
	{
		// Ctrl+M adds a custom line under quoteBar, and Reposition lays the table out again.
		if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.M))
		{
			GameObject item = NGUITools.AddChild(quoteBar, customItem) as GameObject;
			table.Reposition();
		}
	}
}
