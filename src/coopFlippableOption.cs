using System;
using UnityEngine;

// Token: 0x0200006A RID: 107
[Serializable]
public class coopFlippableOption : MonoBehaviour
{
	// Token: 0x0400012D RID: 301
	public GameObject optionLeft;

	// Token: 0x0400012E RID: 302
	public GameObject optionRight;

	// Token: 0x0400012F RID: 303
	public bool Enabled;
	
	// Token: 0x0400012F RID: 303
	public bool checkFlip;

	// Token: 0x06000230 RID: 560 RVA: 0x0003214E File Offset: 0x0003214E
	public void OnClick()
	{
		if (!Enabled)
		{
			// The broadcast also reaches this object and sets Enabled false, so the toggle below
			// turns it on with every sibling off.
			transform.parent.BroadcastMessage("disableCoop");
		}
		
		Enabled = !Enabled;
		changeActive();
	}

	// Token: 0x06000231 RID: 561 RVA: 0x000321A4 File Offset: 0x000321A4
	public void changeActive()
	{
		bool val = true;
		
		// Flipped shows optionLeft and unflipped shows optionRight; checkFlip remembers which flip
		// was applied.
		if (Enabled == val)
		{
			MonoBehaviour.print("enabled");
			
			if (data.isFlipped == val)
			{
				optionLeft.SetActive(true);
				optionRight.SetActive(false);
			}
			
			if (!data.isFlipped)
			{
				optionLeft.SetActive(false);
				optionRight.SetActive(true);
			}
			
			checkFlip = data.isFlipped;
		}
		
		if (!Enabled)
		{
			MonoBehaviour.print("enabled false");
			optionLeft.SetActive(false);
			optionRight.SetActive(false);
		}
	}

	// Token: 0x06000233 RID: 563 RVA: 0x00032274 File Offset: 0x00032274
	public void disableCoop()
	{
		Enabled = false;
		optionLeft.SetActive(false);
		optionRight.SetActive(false);
	}

	// Token: 0x06000235 RID: 565 RVA: 0x000322E0 File Offset: 0x000322E0
	public void Update()
	{
		bool val = true;
		
		// While enabled, follows later flips and swaps sides only when isFlipped has changed.
		if (Enabled == val && checkFlip != data.isFlipped)
		{
			if (data.isFlipped == val)
			{
				optionLeft.SetActive(true);
				optionRight.SetActive(false);
			}
			
			if (!data.isFlipped)
			{
				optionLeft.SetActive(false);
				optionRight.SetActive(true);
			}
			
			checkFlip = data.isFlipped;
		}
	}
}
