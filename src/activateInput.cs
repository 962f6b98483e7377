using System;
using UnityEngine;

// Token: 0x02000002 RID: 2
[Serializable]
public class activateInput : MonoBehaviour
{
	// Token: 0x04000001 RID: 1
	public UIInput input;

	// Token: 0x06000004 RID: 4 RVA: 0x0000003E File Offset: 0x0000003E
	public void OnEnable()
	{
		// Takes focus each time this object is enabled, so typing starts at once.
		input.selected = true;
	}
}
