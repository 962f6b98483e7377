using System;
using UnityEngine;

// Token: 0x02000061 RID: 97
[Serializable]
public class closeTip : MonoBehaviour
{
	// Token: 0x0400011D RID: 285
	public float height;

	// Token: 0x0400011E RID: 286
	public float width;

	// Token: 0x0400011F RID: 287
	public float offSet;

	// Token: 0x060001E7 RID: 487 RVA: 0x000297B2 File Offset: 0x000297B2
	public closeTip()
	{
		height = 0.6f;
		width = 0.15f;
		offSet = 0.15f;
	}

	// Token: 0x060001EC RID: 492 RVA: 0x000297EC File Offset: 0x000297EC
	public void Update()
	{
		float rh = 1 - height;

		if (Input.GetMouseButtonDown(0))
		{
			// Screen 1000x800 gives x 150 to 300 and y 0 to 320 from the bottom, since
			// mousePosition starts at the bottom left.
			Rect r = new Rect(Screen.width * offSet, 0f, Screen.width * width, Screen.height * rh);
			
			if (r.Contains(Input.mousePosition))
			{
				gameObject.SetActive(false);
			}
		}
	}
}
