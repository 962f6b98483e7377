using System;
using UnityEngine;

// Token: 0x0200006A RID: 106
[Serializable]
public class controlTip : MonoBehaviour
{
	// Token: 0x04000129 RID: 297
	public GameObject tipWindow;

	// Token: 0x0600021F RID: 543 RVA: 0x00030604 File Offset: 0x00030604
	public void OnEnable()
	{
		// Shows the tip each time this object is enabled; a click hides it.
		tipWindow.SetActive(true);
	}

	// Token: 0x06000221 RID: 545 RVA: 0x00030629 File Offset: 0x00030629
	public void OnClick()
	{
		tipWindow.SetActive(false);
	}
}
