using System;
using UnityEngine;

// Token: 0x0200005C RID: 92
[Serializable]
public class checkShedType : MonoBehaviour
{
	// Token: 0x04000112 RID: 274
	public string Name;

	// Token: 0x04000113 RID: 275
	public bool activate;

	// Token: 0x060001D2 RID: 466 RVA: 0x000270FC File Offset: 0x000270FC
	public void Start()
	{
		bool val = true;
		
		if (activate == val)
		{
			// The net effect is that when activate is set and the name differs, the object ends up
			// inactive.
			if (data.ShedName != Name)
			{
				gameObject.SetActive(true);
			}
			
			if (activate && data.ShedName != Name)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
