using System;
using UnityEngine;

// Token: 0x02000005 RID: 5
[Serializable]
public class addAchor : MonoBehaviour
{
	// Token: 0x04000002 RID: 2
	public GameObject anchorInfo;

	// Token: 0x04000003 RID: 3
	public int x;

	// Token: 0x04000004 RID: 4
	public UIToggle toggle;

	// Token: 0x04000005 RID: 5
	public bool togVal;

	// Token: 0x0600000B RID: 11 RVA: 0x000000CC File Offset: 0x000000CC
	public void OnClick()
	{
		// Reads the toggle after the click: checked sends anchor index x, unchecked removes the
		// anchor.
		togVal = toggle.value;
		bool val = true;

		if (togVal == val)
		{
			anchorInfo.SendMessage("changeAnchor", x);
		}

		if (togVal != val)
		{
			anchorInfo.SendMessage("removeAnchor");
		}
	}
}
