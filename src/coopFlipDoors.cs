using System;
using UnityEngine;

// Token: 0x0200006A RID: 106
[Serializable]
public class coopFlipDoors : MonoBehaviour
{
	// Token: 0x0400012A RID: 298
	public GameObject chickDoor;

	// Token: 0x0400012B RID: 299
	public GameObject manDoor;

	// Token: 0x0400012C RID: 300
	public bool clicked;

	// Token: 0x0600022A RID: 554 RVA: 0x00031C0C File Offset: 0x00031C0C
	public void OnClick()
	{
		// When clicked is false, z scale goes to -1 and isFlipped is set; when true, z scale goes
		// back to 1.
		if (clicked)
		{
			int vz = 1;
			Vector3 vc = chickDoor.transform.localScale;
			vc.z = vz;
			chickDoor.transform.localScale = vc;
			int vz2 = 1;
			Vector3 vc2 = manDoor.transform.localScale;
			vc2.z = vz2;
			manDoor.transform.localScale = vc2;
			data.isFlipped = false;
		}
		
		if (!clicked)
		{
			int vz3 = -1;
			Vector3 vc3 = chickDoor.transform.localScale;
			vc3.z = vz3;
			chickDoor.transform.localScale = vc3;
			int vz4 = -1;
			Vector3 vc4 = manDoor.transform.localScale;
			vc4.z = vz4;
			manDoor.transform.localScale = vc4;
			data.isFlipped = true;
		}
		
		// Toggled after both checks, so only one branch runs per click.
		clicked = !clicked;
	}
}
