using System;
using UnityEngine;

// Token: 0x0200005E RID: 94
[Serializable]
public class chooseDoor : MonoBehaviour
{
	// Token: 0x04000115 RID: 277
	public string name12;

	// Token: 0x04000116 RID: 278
	public string name14;

	// Token: 0x04000117 RID: 279
	public GameObject door12;

	// Token: 0x04000118 RID: 280
	public GameObject door14;

	// Token: 0x04000119 RID: 281
	public GameObject priceHolder;

	// Token: 0x0400011A RID: 282
	public float oldWidth;

	// Token: 0x060001DF RID: 479 RVA: 0x00027235 File Offset: 0x00027235
	public void OnEnable()
	{
		// Looked up on every enable because Update sends to it each frame.
		priceHolder = GameObject.Find("Options");
		oldWidth = data.Width;
	}

	// Token: 0x060001E0 RID: 480 RVA: 0x00027298 File Offset: 0x00027298
	public void Update()
	{
		// Runs every frame: width 14 shows door14 and sets name12 to 0, any other width does the
		// reverse, also once a placed door of the other width has taken itself off.
		if (data.Width != 14)
		{
			door12.SetActive(true);
			door14.SetActive(false);
			priceHolder.SendMessage("setOptionAmount", name14 + "|0");
		}

		if (data.Width == 14)
		{
			door12.SetActive(false);
			door14.SetActive(true);
			priceHolder.SendMessage("setOptionAmount", name12 + "|0");
		}
	}
}
