using System;
using UnityEngine;

// Token: 0x0200006E RID: 110
[Serializable]
public class CoopOption : MonoBehaviour
{
	// Token: 0x04000132 RID: 306
	public GameObject optionHolder;

	// Token: 0x04000133 RID: 307
	public _pricesOption optionList;

	// Token: 0x04000134 RID: 308
	public string itemName;

	// Token: 0x04000135 RID: 309
	public infoHolder controller;

	// Token: 0x04000136 RID: 310
	public GameObject quoteBar;

	// Token: 0x04000137 RID: 311
	public UIToggle toggle;

	// Token: 0x04000138 RID: 312
	public bool togVal;

	// Token: 0x0600024A RID: 586 RVA: 0x00004056 File Offset: 0x00004056
	public void Start()
	{
	}

	// Token: 0x0600024B RID: 587 RVA: 0x00034074 File Offset: 0x00034074
	public void OnClick()
	{
		// Looked up on each click, since Start leaves optionHolder unset.
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		bool val = true;
		togVal = toggle.value;
		
		// Checked adds one unit of itemName, unchecked removes one, and the quote is redone either
		// way.
		if (togVal == val)
		{
			optionHolder.SendMessage("addOptionAmount", itemName);
		}
		
		if (togVal != val)
		{
			optionHolder.SendMessage("removeOptionAmount", itemName);
		}
		
		quoteBar.SendMessage("redo");
	}

	// Token: 0x0600024D RID: 589 RVA: 0x0003411C File Offset: 0x0003411C
	public void Update()
	{
		// Catches a toggle switched off without a click and removes the item once; togVal then
		// matches, so it does not repeat.
		if (!toggle.value && toggle.value != togVal)
		{
			optionHolder.SendMessage("removeOptionAmount", itemName);
			MonoBehaviour.print("Quick Change");
			togVal = toggle.value;
		}
	}

	// Token: 0x0600024F RID: 591 RVA: 0x000341D3 File Offset: 0x000341D3
	public void RemoteClick()
	{
		bool val = true;
		optionHolder = GameObject.Find("Options");
		optionList = (_pricesOption)optionHolder.GetComponent(typeof(_pricesOption));
		// Flips the toggle in code, then adds or removes the item the same way a click does.
		toggle.value = !toggle.value;
		togVal = toggle.value;
		
		if (togVal == val)
		{
			optionHolder.SendMessage("addOptionAmount", itemName);
		}
		
		if (togVal != val)
		{
			optionHolder.SendMessage("removeOptionAmount", itemName);
		}
		
		quoteBar.SendMessage("redo");
	}
}
