using System;
using UnityEngine;

// Token: 0x0200005F RID: 95
[Serializable]
public class closeMenu : MonoBehaviour
{
	// Token: 0x0400011B RID: 283
	public GameObject helpSystem;

	// Token: 0x0400011C RID: 284
	public int menuInt;

	// Token: 0x0600026F RID: 623 RVA: 0x0003969A File Offset: 0x0003969A
	public void OnClick()
	{
		helpSystem.SendMessage("closeHelp", menuInt);
	}

	// Token: 0x06000270 RID: 624 RVA: 0x000396B2 File Offset: 0x000396B2
	public void Update()
	{
		// Any left click anywhere closes the help menu, not only a click on this object.
		if (Input.GetMouseButtonDown(0))
		{
			Debug.Log("Pressed left click.");
			helpSystem.SendMessage("closeHelp", menuInt);
		}
	}
}
