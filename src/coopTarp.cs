using System;
using UnityEngine;

// Token: 0x0200006F RID: 111
[Serializable]
public class coopTarp : MonoBehaviour
{
	// Token: 0x0400013C RID: 316
	public GameObject optionHolder;

	// Token: 0x0400013D RID: 317
	public _pricesOption optionList;

	// Token: 0x0400013E RID: 318
	public string itemName;

	// Token: 0x0400013F RID: 319
	public GameObject quoteBar;

	// Token: 0x0600024F RID: 591 RVA: 0x000341D3 File Offset: 0x000341D3
	public void Start()
	{
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
	}

	// Token: 0x06000251 RID: 593 RVA: 0x000343D4 File Offset: 0x000343D4
	public void OnEnable()
	{
		// Looked up again because OnEnable can run before Start.
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		// Each enable adds one unit and each disable removes one, so the quote follows the tarp's
		// visibility.
		optionHolder.SendMessage("addOptionAmount", itemName);
		quoteBar.SendMessage("redo");
	}

	// Token: 0x06000253 RID: 595 RVA: 0x000344A3 File Offset: 0x000344A3
	public void OnDisable()
	{
		optionHolder.SendMessage("removeOptionAmount", itemName);
		quoteBar.SendMessage("redo");
	}
}
