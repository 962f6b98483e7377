using System;
using UnityEngine;

// Token: 0x02000062 RID: 98
[Serializable]
public class closeWindow : MonoBehaviour
{
	// Token: 0x04000120 RID: 288
	public GameObject mainWindow;

	// Token: 0x060001F3 RID: 499 RVA: 0x00029BF4 File Offset: 0x00029BF4
	public void OnClick()
	{
		// Only hides the window, so reactivating it shows it again.
		mainWindow.SetActive(false);
	}
}
