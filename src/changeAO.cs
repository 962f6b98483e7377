using System;
using UnityEngine;

// Token: 0x02000041 RID: 65
[Serializable]
public class changeAO : MonoBehaviour
{
	// Token: 0x040000FD RID: 253
	public GameObject doorToChange;

	// Token: 0x040000FE RID: 254
	public GameObject doorPanel;

	// Token: 0x0600013C RID: 316 RVA: 0x00018EDE File Offset: 0x00018EDE
	public void Start()
	{
		doorPanel = GameObject.Find("DoorPanelHolder");
	}

	// Token: 0x0600013E RID: 318 RVA: 0x00018EFA File Offset: 0x00018EFA
	public void OnClick()
	{
		// Asks the door panel to open its menu for this particular door object.
		doorPanel.SendMessage("openMenu", doorToChange);
	}
}
