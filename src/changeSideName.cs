using System;
using UnityEngine;

// Token: 0x0200004E RID: 78
[Serializable]
public class changeSideName : MonoBehaviour
{
	// Token: 0x04000107 RID: 263
	public UILabel Name;

	// Token: 0x04000108 RID: 264
	public string quakerLabel;

	// Token: 0x04000109 RID: 265
	public string quakerName;

	// Token: 0x06000195 RID: 405 RVA: 0x00022F1B File Offset: 0x00022F1B
	public void Start()
	{
		// Relabels only for the quakerName model; every other building keeps the label's text.
		if (data.ShedName == quakerName)
		{
			Name.text = quakerLabel;
		}
	}
}
