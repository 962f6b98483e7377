using System;
using UnityEngine;

// Token: 0x02000046 RID: 70
[Serializable]
public class changeDoor : MonoBehaviour
{
	// Token: 0x04000102 RID: 258
	public int doorInt;

	// Token: 0x04000103 RID: 259
	public GameObject doorPanel;

	// Token: 0x04000104 RID: 260
	public doorPanelData doorPanelScript;

	// Token: 0x04000105 RID: 261
	public string messageName;

	// Token: 0x06000169 RID: 361 RVA: 0x00021489 File Offset: 0x00021489
	public void Start()
	{
		doorPanel = GameObject.Find("DoorPanelHolder");
	}

	// Token: 0x0600016B RID: 363 RVA: 0x000214A5 File Offset: 0x000214A5
	public void OnClick()
	{
		// The message name comes from the Inspector, so one script can trigger several door panel
		// actions, passing doorInt.
		doorPanel.SendMessage(messageName, doorInt);
	}
}
