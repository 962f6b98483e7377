using System;
using UnityEngine;

// Token: 0x0200000B RID: 11
[Serializable]
public class AO_Doors : MonoBehaviour
{
	// Token: 0x04000017 RID: 23
	public GameObject optionHolder;

	// Token: 0x04000018 RID: 24
	public string itemName;

	// Token: 0x0600003A RID: 58 RVA: 0x00002A7A File Offset: 0x00002A7A
	public void OnEnable()
	{
		// Each enable adds one unit of itemName to the quote and each disable removes one, so the
		// two must stay paired.
		optionHolder = GameObject.Find("Options");
		optionHolder.SendMessage("addOptionAmount", itemName);
	}

	// Token: 0x0600003C RID: 60 RVA: 0x00002B50 File Offset: 0x00002B50
	public void OnDisable()
	{
		optionHolder.SendMessage("removeOptionAmount", itemName);
	}
}
