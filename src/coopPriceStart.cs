using System;
using System.Collections;
using UnityEngine;

// Token: 0x0200006E RID: 110
[Serializable]
public class coopPriceStart : MonoBehaviour
{
	// Token: 0x04000132 RID: 306
	public GameObject optionHolder;

	// Token: 0x04000133 RID: 307
	public _pricesOption optionList;

	// Token: 0x04000134 RID: 308
	public string itemName;

	// Token: 0x0600024A RID: 586 RVA: 0x00004056 File Offset: 0x00004056
	public IEnumerator Start()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		// The item is added once, five frames after Start; nothing here removes it.
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		optionHolder.SendMessage("addOptionAmount", itemName);
	}
}
